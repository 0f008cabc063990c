/*
 * An enemy whose spell is chosen by the enemy bar's current health. 敌人初始化 scales its stats by day
 * and sets a 15-point mana gain per attack. 攻击时 deals 1× 敌人攻击, or 3× on a crit, scaled by player
 * defence; a crit also takes 2 from each of four player stats. 施法时 picks one of four health bands,
 * split at 15000, 10000 and 5000, and applies staged drains, self-buffs or player-defence loss,
 * each with an effect from 播放特效动画. The reward buttons set achievement flags and return to the
 * start screen, or add a drop item.
 */
using UnityEngine;

public class 终结者毒 : 敌人数据
{
    public Sprite 二阶段图片;

    public override void 敌人初始化()
    {
        敌人最大生命 = 敌人最大生命基础值 + 敌人最大生命天数系数 * MonoSingleton<人物属性>.Instance.当前天数;
        敌人攻击 = 敌人攻击力基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人攻击力天数系数;
        敌人暴击倍率 = 敌人暴击倍率基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人暴击倍率天数系数;
        敌人防御 = 敌人防御力基础值 + 敌人防御力天数系数 * MonoSingleton<人物属性>.Instance.当前天数-MonoSingleton<人物属性>.Instance.无视防御;
        伤害比例 = 1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25);      
        敌人计时器 = 0;
        当前魔力值 = 0;
        // 计时器速率 starts at 2.5 and 攻击恢复魔法 at 15; the first band of 施法时 can raise the latter to 25.
        计时器速率 = 2.5f;
        攻击恢复魔法 = 15;
    }

    public override void 攻击时()
    {
        if (Random.value < 敌人暴击率)
        {
            MonoSingleton<血条>.Instance.玩家血条减少((敌人攻击 * 3) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50)));
            MonoSingleton<声音管理组件>.Instance.PlaySound(5, false, 50);
            // A crit doubles the mana gain: 30 with the initial 攻击恢复魔法 of 15.
            当前魔力值 += 攻击恢复魔法*2;
            播放特效动画(3);
            MonoSingleton<战斗逻辑>.Instance.体质 -= 2;
            MonoSingleton<战斗逻辑>.Instance.力量 -= 2;
            MonoSingleton<战斗逻辑>.Instance.敏捷 -= 2;
            MonoSingleton<战斗逻辑>.Instance.精神 -= 2;
        }
        else
        {
            MonoSingleton<血条>.Instance.玩家血条减少((敌人攻击) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50)));
            MonoSingleton<声音管理组件>.Instance.PlaySound(9, false, 50);
            播放特效动画(1);
            当前魔力值 += 攻击恢复魔法;
        }
    }

    public override void 施法时()
    {
        // The bands are tested from the top, so only one runs per cast. For example, 12000 health
        // fails the first test and lands in the second band, while 5000 or less falls through to
        // the last.
        if (MonoSingleton<敌人血条>.Instance.当前生命 >15000) 
        {
            MonoSingleton<血条>.Instance.玩家血条间隔减少((敌人攻击*0.1f)*(1- MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50)), 60, 0.1f);
            // The mana gain of 战斗逻辑's 出战敌人 rises by 5 while it is under 25: 15, then 20, then 25,
            // where it stays.
            if (MonoSingleton<战斗逻辑>.Instance.出战敌人.攻击恢复魔法 < 25)
            {
                MonoSingleton<战斗逻辑>.Instance.出战敌人.攻击恢复魔法 += 5;
            }
            播放特效动画(2);
            MonoSingleton<声音管理组件>.Instance.PlaySound(9, false, 50);
        }
        else if (MonoSingleton<敌人血条>.Instance.当前生命 > 10000)
        {
            // This band's hit is 1.2 × 敌人攻击, without the defence factor the other branches apply.
            MonoSingleton<血条>.Instance.玩家血条减少((敌人攻击 * 1.2f));
            // 出战敌人's defence grows by 20 while it is under 170, so it stops somewhere from 170 to
            // 189. After that, each cast in this band adds 10 to this instance's 敌人攻击 instead.
            if (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 < 170)
            {
                MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 += 20;
            }
            else
            {
                敌人攻击 += 10;
            }
            播放特效动画(4);
            MonoSingleton<声音管理组件>.Instance.PlaySound(16, false, 50);
        }
        else if (MonoSingleton<敌人血条>.Instance.当前生命 > 5000)
        {
            MonoSingleton<血条>.Instance.玩家血条间隔减少((敌人攻击 * 1.2f) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50)), 3, 0.2f);
            // Every cast in this band lowers player defence by 6, with no floor here, and the
            // lower value feeds the 防御 term of all later defence-scaled hits.
            MonoSingleton<战斗逻辑>.Instance.防御 -= 6;
            播放特效动画(5);
            MonoSingleton<声音管理组件>.Instance.PlaySound(5, false, 50);
        }
        else
        {
            MonoSingleton<血条>.Instance.玩家血条间隔减少((敌人攻击 * 0.3f) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50)), 20, 0.1f);
            播放特效动画(6);
            MonoSingleton<声音管理组件>.Instance.PlaySound(25, false, 50);
        }
    }


    /// <summary>
    /// Effect n spawns 特效列表[n-1] for n from 1 to 8; other numbers do nothing. Only case 4 goes on
    /// the enemy hit transform, the rest on the player's. Case 2 lasts 6 s, case 5 lasts 1 s, and
    /// the others 0.5 s.
    /// </summary>
    public void 播放特效动画(int 特效编号)
    {
        switch (特效编号)
        {
            case 1:
                GameObject 自定义特效对象1 = Instantiate(特效列表[0], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象1.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象1.transform.SetAsFirstSibling();
                Destroy(自定义特效对象1, 0.5f);
                break;
            case 2:
                GameObject 自定义特效对象2 = Instantiate(特效列表[1], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象2.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象2.transform.SetAsFirstSibling();
                Destroy(自定义特效对象2, 6f);
                break;
            case 3:
                GameObject 自定义特效对象3 = Instantiate(特效列表[2], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象3.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象3.transform.SetAsFirstSibling();
                Destroy(自定义特效对象3, 0.5f);
                break;
            case 4:
                GameObject 自定义特效对象4 = Instantiate(特效列表[3], MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置.position, Quaternion.identity);
                自定义特效对象4.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
                自定义特效对象4.transform.SetAsFirstSibling();
                Destroy(自定义特效对象4, 0.5f);
                break;
            case 5:
                GameObject 自定义特效对象5 = Instantiate(特效列表[4], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象5.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象5.transform.SetAsFirstSibling();
                Destroy(自定义特效对象5, 1f);
                break;
            case 6:
                GameObject 自定义特效对象6 = Instantiate(特效列表[5], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象6.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象6.transform.SetAsFirstSibling();
                Destroy(自定义特效对象6, 0.5f);
                break;
            case 7:
                GameObject 自定义特效对象7 = Instantiate(特效列表[6], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象7.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象7.transform.SetAsFirstSibling();
                Destroy(自定义特效对象7, 0.5f);
                break;
            case 8:
                GameObject 自定义特效对象8 = Instantiate(特效列表[7], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象8.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象8.transform.SetAsFirstSibling();
                Destroy(自定义特效对象8, 0.5f);
                break;
        }
    }

    public override void 敌人按钮一奖励()
    {
        MonoSingleton<人物属性>.Instance.成就通关方式4状态 = 2;
        MonoSingleton<战斗逻辑>.Instance.返回开始界面();
    }
    public override void 敌人按钮二奖励()
    {
        MonoSingleton<人物属性>.Instance.成就通关方式5状态 = 2;
        MonoSingleton<战斗逻辑>.Instance.返回开始界面();
    }
    public override void 敌人按钮三奖励()
    {
        // Unlike the other two buttons, this one does not call 返回开始界面; it only adds 战斗胜利后掉落第三种物品编号
        // to 人物当前拥有物品编号.
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第三种物品编号);
    }
}
