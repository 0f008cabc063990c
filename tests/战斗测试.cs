/*
 * Battle tests enter from the main screen with 进入战斗, start the fight with 按钮结果 and move simulated
 * time with wait commands. 打到结束 waits in one-second steps until a reward or end panel opens. 预制体
 * reads an enemy type from the prefab list 敌人列表 rather than from the spawned enemy, and 播放过的音效
 * lists the clip names the AudioSource recorded. The cases cover turns and sound, rewards, the day
 * schedule and endings, potion cooldowns, enemy choice by day, revival, money by day, and enemy
 * effects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class 战斗测试 : 游戏测试
{
    // 开始战斗,等到胜利或失败的面板出现
    static void 打到结束()
    {
        执行("click 战斗逻辑 按钮结果");
        // At most 120 one-second waits, so a fight that never ends stops the loop instead of
        // hanging the test.
        for (int i = 0; i < 120 && !战斗.战斗通常奖励面板.activeSelf && !战斗.战斗结束面板.activeSelf; i++)
        {
            执行("wait 1");
        }
    }

    /// <summary>
    /// First throws if no prefab in the list carries T.
    /// </summary>
    static T 预制体<T>() where T : 敌人数据 => 战斗.敌人列表.Select(e => e.GetComponent<T>()).First(c => c != null);

    static string[] 播放过的音效 => 声音管理组件.Instance.音效播放器.played.Select(c => c.name).ToArray();

    [Fact]
    public void 新手战斗_双方出手_施法_打到结束()
    {
        string 画面 = 执行("click 主界面 进入战斗", "show");
        Assert.IsType<史莱姆>(战斗.出战敌人);
        Assert.Contains("提示标题: 史莱姆", 画面);
        Assert.Contains("提示描述2: 史莱姆拦住了你的去路!", 画面);

        执行("click 战斗逻辑 按钮结果");
        战斗.当前魔法 = 100; // 第一次出手就施法
        执行("wait 20");
        Assert.True(敌人血条.Instance.当前生命 < 敌人血条.Instance.最大生命);
        Assert.True(血条.Instance.当前生命 < 血条.Instance.最大生命);
        // Ceiling matches how the health text is printed; 180 is the starting maximum.
        Assert.Contains("血条文本: " + System.Math.Ceiling(血条.Instance.当前生命) + "/180", 执行("show"));
        打到结束();

        // 水刃普攻0号,波澜生施法11号,史莱姆普攻6号
        Assert.Contains("音效0", 播放过的音效);
        Assert.Contains("音效11", 播放过的音效);
        Assert.Contains("音效6", 播放过的音效);
        Assert.True(战斗.战斗通常奖励面板.activeSelf || 战斗.战斗结束面板.activeSelf);
    }

    [Fact]
    public void 胜利后领奖返回主界面_钱可以买药()
    {
        执行("click 主界面 进入战斗", "click 战斗逻辑 按钮结果");
        击败敌人();
        Assert.True(战斗.战斗通常奖励面板.activeSelf);

        string 画面 = 执行("click 战斗逻辑 获取通常战斗奖励", "show");
        Assert.Contains("战斗特殊奖励描述: 一:史莱姆留下了16号物品 |  | 二:史莱姆留下了36号物品", 画面);
        Assert.Contains("奖励二描述: 选择二", 画面);

        画面 = 执行("click 战斗逻辑 按钮二奖励", "show");
        Assert.Equal(1, 玩家.新手状态);
        Assert.DoesNotContain("开始界面", 画面);
        // The tutorial fight is on day 1; back on the main screen the day reads 2 and the reward
        // has left 100 money.
        Assert.Contains("天数文本: 2", 画面);
        Assert.Contains("金钱文本: 100", 画面);

        执行("open 商店按钮", "click 商店按钮 购买一级生命药水");
        Assert.Equal(6, 玩家.生命药水数量);
    }

    [Fact]
    public void 失败后回到开始界面_开始游戏是新的一局()
    {
        Assert.Contains("开始界面: 开始游戏", 执行("show"));
        执行("click 开始界面 开始游戏");
        玩家.金钱 = 500;
        玩家.生命药水数量 = 1;
        // 0.5 health with one potion makes a quick loss; money 500 reading 0 afterwards shows that
        // 开始游戏 starts afresh.
        玩家.全局血量 = 0.5f;
        执行("click 战斗按钮 进入战斗");
        打到结束();
        Assert.True(战斗.战斗结束面板.activeSelf);

        Assert.Contains("开始界面: 开始游戏", 执行("click 战斗逻辑 返回开始界面", "show"));
        string 画面 = 执行("click 开始界面 开始游戏", "show");
        Assert.DoesNotContain("开始界面", 画面);
        foreach (string 行 in new[] { "天数文本: 0", "金钱文本: 0", "生命药水数量文本: 5", "魔法药水数量文本: 5" })
        {
            Assert.Contains(行, 画面);
        }
    }

    [Fact]
    public void 新手之后每四天一战_第100天选择结局_审判时是首领()
    {
        执行("click 开始界面 开始游戏");
        var 战斗天数 = new System.Collections.Generic.List<int>();
        while (玩家.当前天数 < 100)
        {
            执行("click 战斗按钮 进入战斗");
            战斗天数.Add(玩家.当前天数);
            // Day 1 is the tutorial slime; every later fighter must be one of the first 26 list
            // entries.
            if (玩家.当前天数 > 1)
            {
                Assert.InRange(战斗.敌人列表.IndexOf(战斗.出战的敌人), 0, 25);
            }
            执行("click 战斗逻辑 按钮结果");
            击败敌人();
            执行("click 战斗逻辑 获取通常战斗奖励", "click 战斗逻辑 按钮二奖励");
        }
        // Max(1, 4i) for i from 0 to 25 gives days 1, 4, 8 and so on up to 100, which makes 26
        // fights.
        Assert.Equal(Enumerable.Range(0, 26).Select(i => System.Math.Max(1, 4 * i)), 战斗天数);
        Assert.True(物体("结局面板").activeSelf);

        执行("click 结局按钮9 结局故事9", "click 结局按钮9 离开结局", "click 审判按钮 进入战斗");
        // 进入战斗 turns day 100 into 100 / 4 * 4 + 4 = 104.
        Assert.Equal(104, 玩家.当前天数);
        Assert.IsType<杀毒软件>(战斗.出战敌人);

        // 杀毒软件的隐藏奖励清掉迎接审判,回到主界面再选结局
        执行("click 战斗逻辑 按钮结果");
        击败敌人();
        执行("click 战斗逻辑 获取通常战斗奖励", "click 战斗逻辑 按钮三奖励");
        Assert.True(物体("结局面板").activeSelf);
        执行("click 结局按钮9 结局故事9", "click 结局按钮9 离开结局", "click 审判按钮 进入战斗");
        // 104 becomes 108 the same way.
        Assert.Equal(108, 玩家.当前天数);
        Assert.IsType<杀毒软件>(战斗.出战敌人);

        // 终极史莱姆之后(第172天起)也一样
        玩家.当前天数 = 172;
        执行("click 战斗逻辑 按钮结果");
        击败敌人();
        执行("click 战斗逻辑 获取通常战斗奖励", "click 战斗逻辑 按钮三奖励");
        Assert.True(物体("结局面板").activeSelf);
    }

    [Fact]
    public void 药水在冷却中不能再用()
    {
        玩家.生命药水恢复最大生命值比例 = 0.1f;
        执行("click 主界面 进入战斗", "click 战斗逻辑 按钮结果");
        血条.Instance.当前生命 = 50;
        执行("click 战斗逻辑 使用生命药水");
        // 50 health plus 100 plus a tenth of the maximum gives 168 when the maximum is 180, within
        // 0.5. The second drink is refused, so five potions drop only to 4.
        Assert.Equal(150 + 0.1f * 血条.Instance.最大生命, 血条.Instance.当前生命, 0.5f);
        Assert.Equal(4, 玩家.生命药水数量);
        执行("click 战斗逻辑 使用生命药水");
        Assert.Equal(4, 玩家.生命药水数量);

        float 魔法 = 战斗.当前魔法;
        执行("click 战斗逻辑 使用魔法药水");
        // One mana potion adds 10, and the second is refused while it cools down.
        Assert.Equal(魔法 + 10, 战斗.当前魔法, 0.5f);
        Assert.Equal(4, 玩家.魔法药水数量);
        执行("click 战斗逻辑 使用魔法药水");
        Assert.Equal(4, 玩家.魔法药水数量);
    }

    [Fact]
    public void 按天数选择敌人()
    {
        // Day 2 goes to 4. The fight then fixes a queue of 26 different enemies in three tiers:
        // list indices 0–7 for the first eight, 8–16 for the next nine and 17–25 for the last
        // nine. The first is fought now and the rest are kept in order.
        玩家.当前天数 = 2;
        执行("click 主界面 进入战斗");
        var 列表 = 战斗.敌人列表;
        var 出战顺序 = 玩家.储存出战敌人.Select(e => 列表.IndexOf(e)).ToList();
        Assert.Equal(26, 出战顺序.Distinct().Count());
        Assert.All(出战顺序.Take(8), i => Assert.InRange(i, 0, 7));
        Assert.All(出战顺序.Skip(8).Take(9), i => Assert.InRange(i, 8, 16));
        Assert.All(出战顺序.Skip(17), i => Assert.InRange(i, 17, 25));
        Assert.Same(列表[出战顺序[0]], 战斗.出战的敌人);
        Assert.Equal(出战顺序.Skip(1), 玩家.储存出战敌人列表);

        // 119 becomes 120 with ending 5 chosen, which gives 终结者; 161 becomes 164, which gives
        // 终极史莱姆 and marks 通关方式9状态 as 1.
        玩家.当前天数 = 119;
        玩家.通关方式5状态 = 1;
        执行("click 战斗逻辑 返回主界面", "click 主界面 进入战斗");
        Assert.IsType<终结者>(战斗.出战敌人);

        玩家.当前天数 = 161;
        执行("click 战斗逻辑 返回主界面", "click 主界面 进入战斗");
        Assert.IsType<终极史莱姆>(战斗.出战敌人);
        Assert.Equal(1, 玩家.通关方式9状态);
    }

    [Fact]
    public void 半血只触发一次_第一次死亡时复活_第二次结束战斗()
    {
        // Skill 55 goes into a third equipped slot, and 刷新界面 is clicked so the equipped skill
        // objects are rebuilt from the numbers before the fight.
        玩家.人物当前装备技能编号.Add(55);
        执行("click 主界面 刷新界面", "click 主界面 进入战斗", "click 战斗逻辑 按钮结果");
        // 80 is below half of 180, and the counter still reads 0 after each of two frames.
        血条.Instance.当前生命 = 80;
        执行("wait 0.02");
        Assert.Equal(0, 战斗.半血次数);
        执行("wait 0.02");
        Assert.Equal(0, 战斗.半血次数);

        // The first drop below zero revives the player and the fight goes on; the second drop ends
        // it.
        血条.Instance.当前生命 = -1;
        执行("wait 0.02");
        Assert.True(血条.Instance.当前生命 > 0);
        Assert.True(战斗.是否开始战斗);

        血条.Instance.当前生命 = -1;
        执行("wait 0.02");
        Assert.False(战斗.是否开始战斗);
        Assert.True(战斗.战斗结束面板.activeSelf);
    }

    [Fact]
    public void 奖励金钱按天数分段()
    {
        执行("click 主界面 进入战斗", "click 战斗逻辑 按钮结果");
        击败敌人();
        Assert.Equal(100, 玩家.金钱);
        Assert.Contains("获得金币+100", 执行("show"));

        // The day is set one short because 进入战斗 adds the step: 31 gives 32 and 79 gives 80. Day 32
        // expects 204 to 313 money and one more skill point. Day 80 expects 440 to 589 money and
        // no new point, since InRange is inclusive and the top is lowered by one.
        foreach (var (天数, 最少, 最多, 技能点) in new[] { (32, 40 + 64 + 100, 150 + 64 + 100, 2), (80, 100 + 240 + 100, 250 + 240 + 100, 1) })
        {
            玩家.金钱 = 0;
            玩家.人物技能点 = 1;
            玩家.当前天数 = 天数 - 1;
            执行("click 战斗逻辑 返回主界面", "click 主界面 进入战斗", "click 战斗逻辑 按钮结果");
            击败敌人();
            Assert.InRange(玩家.金钱, 最少, 最多 - 1);
            Assert.Equal(技能点, 玩家.人物技能点);
            Assert.Contains("获得金币+" + 玩家.金钱, 执行("show"));
        }

        // 第100天之后的胜利直接打开特殊奖励,没有金币
        玩家.金钱 = 0;
        // 103 becomes 104 with ending 9 chosen, so the win opens the special reward panel and
        // gives no money.
        玩家.当前天数 = 103;
        玩家.通关方式9状态 = 1;
        执行("click 战斗逻辑 返回主界面", "click 主界面 进入战斗", "click 战斗逻辑 按钮结果");
        击败敌人();
        Assert.Equal(0, 玩家.金钱);
        Assert.False(战斗.战斗通常奖励面板.activeSelf);
        Assert.True(战斗.战斗特殊奖励面板.activeSelf);
    }

    [Fact]
    public void 敌人暴击不再加普攻_终极史莱姆减防不低于下限()
    {
        执行("click 主界面 进入战斗");
        战斗.防御 = 0;
        // With defence 0 and attack 10, a sure crit removes 25 for 买瓜商贩 and 30 for 斗宗强者.
        foreach (var (敌人, 倍率) in new (敌人数据, float)[] { (预制体<买瓜商贩>(), 2.5f), (预制体<斗宗强者>(), 3f) })
        {
            敌人.敌人攻击 = 10;
            敌人.敌人暴击率 = 1;
            float 生命 = 血条.Instance.当前生命;
            敌人.攻击时();
            Assert.Equal(生命 - 10 * 倍率, 血条.Instance.当前生命, 0.01f);
        }

        玩家.当前天数 = 161;
        执行("click 战斗逻辑 返回主界面", "click 主界面 进入战斗");
        var 史莱姆 = (终极史莱姆)战斗.出战敌人;
        // With 变身状态 2, one cast takes defence from -20 to -24.
        史莱姆.变身状态 = 2;
        战斗.防御 = -20;
        史莱姆.施法时();
        Assert.Equal(-24, 战斗.防御);
    }

    [Fact]
    public void 敌人效果_药水不减成负数_特效在玩家身上_行动条减去而不覆盖_停止计时重叠后恢复()
    {
        执行("click 主界面 进入战斗", "click 战斗逻辑 按钮结果");
        var 杀毒 = 预制体<杀毒软件>();
        敌人血条.Instance.当前生命 = 1e6f;
        玩家.生命药水数量 = 2;
        玩家.魔法药水数量 = 2;
        // 1e6 health keeps the enemy alive through 30 casts, and both potion counts stay at 2.
        for (int i = 0; i < 30; i++)
        {
            杀毒.施法时();
        }
        Assert.Equal(2, 玩家.生命药水数量);
        Assert.Equal(2, 玩家.魔法药水数量);

        int 特效数 = 战斗.玩家受击特效位置.Cast<Transform>().Count();
        // Effect 5 adds one child under the player's hit-effect holder.
        杀毒.播放特效动画(5);
        Assert.Equal(特效数 + 1, 战斗.玩家受击特效位置.Cast<Transform>().Count());

        战斗.计时器 = -2;
        预制体<虚空行者>().攻击时几率();
        // -2 minus 0.5 gives -2.5: the action bar is reduced, not reset.
        Assert.Equal(-2.5f, 战斗.计时器, 0.01f);

        var 敌人 = 战斗.出战敌人;
        float 速率 = 敌人.计时器速率;
        // Two stops come one second apart. The rate reads 0 right after the second and is back to
        // its old value 3.1 seconds later, so the overlapping stops do not leave it stuck.
        战斗.敌人停止计时();
        执行("wait 1");
        战斗.敌人停止计时();
        Assert.Equal(0, 敌人.计时器速率);
        执行("wait 3.1");
        Assert.Equal(速率, 敌人.计时器速率, 0.01f);
    }
}
