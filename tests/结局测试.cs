/*
 * Ending tests: which ending buttons appear for the items held, what choosing an ending sets, and
 * how achievements earned from bosses carry into the next run through the save and 开始游戏.
 */
using System.Linq;
using Xunit;

public class 结局测试 : 游戏测试
{
    /// <summary>
    /// Item numbers for endings 1 to 8, in order; the fifth set has four items, and ending 9 shows
    /// with none of them held.
    /// </summary>
    static readonly int[][] 结局物品 =
    {
        new[] { 9, 5, 39, 59, 57 }, new[] { 36, 37, 6, 11, 18 }, new[] { 31, 52, 62, 8, 63 }, new[] { 35, 61, 7, 5, 50 },
        new[] { 47, 34, 44, 48 }, new[] { 65, 68, 30, 23, 22 }, new[] { 50, 36, 12, 53, 67 }, new[] { 24, 27, 28, 29, 26 },
    };

    [Fact]
    public void 集齐物品的结局_讲述故事后离开()
    {
        玩家.人物当前拥有物品编号.AddRange(结局物品[0]);
        string 画面 = 执行("open 结局面板", "show");
        Assert.Contains("结局按钮1: 超越光速", 画面);
        Assert.Contains("结局按钮9: 迎接审判", 画面);
        Assert.DoesNotContain("结局按钮2", 画面);

        画面 = 执行("click 结局按钮1 结局故事1", "show");
        Assert.Equal(1, 玩家.通关方式1状态);
        Assert.Contains("结局说明: 超越光速 |  | 胜利的方程式已经凑齐", 画面);

        执行("click 结局按钮1 离开结局");
        Assert.False(物体("结局说明面板").activeSelf);
        Assert.False(物体("结局面板").activeSelf);
    }

    [Fact]
    public void 迎接审判后主界面换成审判按钮()
    {
        string 画面 = 执行("open 结局面板", "click 结局按钮9 结局故事9", "show", "click 结局按钮9 离开结局");
        Assert.Contains("结局说明: 迎接审判", 画面);
        画面 = 执行("show");
        Assert.Contains("审判按钮: 审判", 画面);
        Assert.DoesNotContain("战斗按钮", 画面);
        Assert.Equal(1, 玩家.通关方式9状态);

        // The hidden battle button is refused with a message, and the 审判按钮 then takes the day from
        // 0 to 1.
        Assert.Contains("没有显示中的战斗按钮", 执行("click 战斗按钮 进入战斗"));
        执行("click 审判按钮 进入战斗");
        Assert.Equal(1, 玩家.当前天数);
        Assert.NotNull(战斗逻辑.Instance);
    }

    [Fact]
    public void 每个结局按钮_物品齐时显示_缺一件时隐藏()
    {
        for (int i = 0; i < 8; i++)
        {
            string 按钮 = "结局按钮" + (i + 1);
            玩家.人物当前拥有物品编号.Clear();
            玩家.人物当前拥有物品编号.AddRange(结局物品[i]);
            执行("open 结局面板");
            Assert.True(物体(按钮).activeSelf, 按钮);
            // Each set opens exactly its own button among 1 to 8 and no other.
            Assert.Equal(1, Enumerable.Range(1, 8).Count(n => 物体("结局按钮" + n).activeSelf));

            玩家.人物当前拥有物品编号.RemoveAt(0);
            // Closing and reopening makes the panel check the items again, and with the first item
            // gone the button hides.
            执行("close 结局面板", "open 结局面板");
            Assert.False(物体(按钮).activeSelf, 按钮);
            执行("close 结局面板");
        }
    }

    [Fact]
    public void 首领奖励的成就带到下次开局()
    {
        玩家.通关方式5状态 = 1;
        // 119 becomes 120, the 终结者 fight. Reward two sets 成就通关方式5状态 to 2, and after Quit a new
        // start reads 999 money back.
        玩家.当前天数 = 119;
        执行("click 主界面 进入战斗", "click 战斗逻辑 按钮结果");
        Assert.IsType<终结者>(战斗.出战敌人);
        击败敌人();
        执行("click 战斗逻辑 获取通常战斗奖励", "click 战斗逻辑 按钮二奖励");
        Assert.Equal(2, 玩家.成就通关方式5状态);
        UnityEngine.Engine.Quit();

        宿主.启动();
        Assert.Equal(999, 玩家.金钱);
        Assert.Contains("金钱文本: 999", 执行("show"));
    }

    [Fact]
    public void 首领奖励后回到开始界面_开始游戏就有成就加成()
    {
        // Saved before the achievement exists, so 999 can only come from 开始游戏 saving the current
        // state before 初始化玩家.
        存档系统.Instance.储存游戏(); // 之前的存档里还没有这个成就
        玩家.通关方式5状态 = 1;
        玩家.当前天数 = 119;
        执行("click 主界面 进入战斗", "click 战斗逻辑 按钮结果");
        击败敌人();
        string 画面 = 执行("click 战斗逻辑 获取通常战斗奖励", "click 战斗逻辑 按钮二奖励", "show");
        Assert.Contains("开始界面: 开始游戏", 画面);

        画面 = 执行("click 开始界面 开始游戏", "show");
        Assert.Contains("金钱文本: 999", 画面);
        Assert.DoesNotContain("开始界面", 画面);
    }

    [Fact]
    public void 成就的开局加成_上一轮的通关状态清零()
    {
        // Every achievement except the second is set to 2, along with round states 3 and 8, before
        // a restart. The asserted start values follow from that, and both round states are back to
        // 0.
        玩家.成就通关方式1状态 = 玩家.成就通关方式3状态 = 玩家.成就通关方式4状态 = 玩家.成就通关方式5状态 = 2;
        玩家.成就通关方式6状态 = 玩家.成就通关方式7状态 = 玩家.成就通关方式8状态 = 玩家.成就通关方式9状态 = 2;
        玩家.通关方式3状态 = 1;
        玩家.通关方式8状态 = 2;
        存档系统.Instance.储存游戏();

        宿主.启动();
        Assert.Equal(2.7f, 玩家.攻击间隔);
        Assert.Equal(new float[] { 7, 7, 7, 7 }, new[] { 玩家.体质, 玩家.精神, 玩家.力量, 玩家.敏捷 });
        Assert.Equal(4, 玩家.人物技能点);
        Assert.Equal(999, 玩家.金钱);
        Assert.Equal(3, 玩家.幸运);
        Assert.Equal(11, 玩家.生命药水冷却);
        Assert.Equal(new[] { 8, 9, 55 }, 玩家.人物当前装备技能编号);
        Assert.IsType<龙印之血>(玩家.人物当前装备技能[2]);
        Assert.Equal(0.25f, 玩家.暴击率);
        Assert.Equal(0, 玩家.通关方式3状态);
        Assert.Equal(0, 玩家.通关方式8状态);
    }
}
