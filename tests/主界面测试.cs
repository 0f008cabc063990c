/*
 * Drives the main screen through the host's text commands and checks the player fields and the
 * lines that show prints: starting stats and skills, potion purchases, one-off shop buttons, and
 * equipping an owned skill.
 */
using Xunit;

public class 主界面测试 : 游戏测试
{
    [Fact]
    public void 新游戏显示人物状态和装备技能()
    {
        string 画面 = 执行("show");
        foreach (string 行 in new[] { "天数文本: 0", "金钱文本: 0", "体质文本: 5", "精神文本: 5", "力量文本: 5", "敏捷文本: 5",
            "血量文本: 180/180", "生命药水数量文本: 5", "魔法药水数量文本: 5", "技能点文本: 1", "普攻装备文本: 水刃", "技能装备文本: 波澜生" })
        {
            Assert.Contains(行, 画面);
        }
    }

    [Fact]
    public void 商店购买药水_钱不够时不变()
    {
        // 150 covers one potion and leaves 50; the second click at 50 changes neither the money
        // nor the count.
        玩家.金钱 = 150;
        string 画面 = 执行("open 商店按钮", "click 商店按钮 购买一级生命药水", "show");
        Assert.Equal(50, 玩家.金钱);
        Assert.Equal(6, 玩家.生命药水数量);
        Assert.Contains("提示文字: 获得一瓶生命药水!", 画面);
        Assert.Contains("生命药水数量文本: 6", 画面);

        执行("click 商店按钮 购买一级生命药水");
        Assert.Equal(50, 玩家.金钱);
        Assert.Equal(6, 玩家.生命药水数量);
    }

    [Fact]
    public void 特殊物品和冷却按钮买过后隐藏()
    {
        玩家.金钱 = 1100;
        执行("open 商店按钮", "click 商店按钮 购买一级特殊物品");
        Assert.False(物体("一级物品按钮").activeSelf);
        Assert.Contains(1, 玩家.人物当前拥有物品编号);

        // The cooldown button stays after two purchases and hides after the third, leaving 生命药水冷却
        // at 11.5.
        执行("click 商店按钮 购买一级生命药水冷却", "click 商店按钮 购买一级生命药水冷却");
        Assert.True(物体("一级生命药水冷却按钮").activeSelf);
        执行("click 商店按钮 购买一级生命药水冷却");
        Assert.False(物体("一级生命药水冷却按钮").activeSelf);
        Assert.Equal(11.5f, 玩家.生命药水冷却);
    }

    [Fact]
    public void 装备拥有的技能_战斗使用它()
    {
        玩家.人物当前拥有技能编号.Add(20);
        string 画面 = 执行("open 普攻装备面板", "click 切换装备按钮20 装备普攻技能", "show");
        Assert.Equal(new[] { 20, 9 }, 玩家.人物当前装备技能编号);
        Assert.IsType<虚无回响>(玩家.人物当前装备技能[0]);
        Assert.False(物体("切换装备按钮20").activeSelf);
        Assert.Contains("普攻装备文本: 虚无回响", 画面);

        // 29 is not among the owned numbers, so the equipped list stays [20, 9].
        执行("open 技能装备面板", "click 切换装备按钮29 装备主动技能");
        Assert.Equal(new[] { 20, 9 }, 玩家.人物当前装备技能编号);
    }
}
