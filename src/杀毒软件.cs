/*
 * An enemy type whose stats are rebuilt from the current day in 敌人初始化 and then lowered for each
 * owned item among ids 70 to 77. 攻击时, 攻击时几率 and 施法时 roll random moves that act on the player
 * through the 血条 singleton, shift shared values on 战斗逻辑 such as 防御, 计时器速率, 计时器 and 当前魔法, and buff
 * this enemy. Every move plays a sound through 声音管理组件 and calls 播放特效动画, which maps its number to
 * an entry of 特效列表. The reward methods write state on 人物属性.
 */
using UnityEngine;

public class 杀毒软件: 敌人数据
{
    public override void 敌人初始化()
    {
        // Each stat is its base plus its day coefficient times 人物属性.当前天数, so base 100, coefficient
        // 10 and day 3 give 130; defense also subtracts 无视防御 and can end up negative.
        敌人最大生命 = 敌人最大生命基础值 + 敌人最大生命天数系数 * MonoSingleton<人物属性>.Instance.当前天数;
        敌人攻击 = 敌人攻击力基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人攻击力天数系数;
        敌人暴击倍率 = 敌人暴击倍率基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人暴击倍率天数系数;
        敌人防御 = 敌人防御力基础值 + 敌人防御力天数系数 * MonoSingleton<人物属性>.Instance.当前天数 -
                 MonoSingleton<人物属性>.Instance.无视防御;
        // 伤害比例 is 1 - D/(D + 25) with D read from 战斗逻辑.出战敌人, so D = 25 gives 0.5. It is computed
        // before the item reductions below, so they are not reflected in it.
        伤害比例 = 1f - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 /
                  (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25f);
        // These fixed values are reset on every initialisation: timer rate 2.5, 10 magic per basic
        // hit and a 20% crit chance.
        敌人计时器 = 0;
        当前魔力值 = 0;
        计时器速率 = 2.5f;
        攻击恢复魔法 = 10f;
        敌人暴击率 = 0.2f;
        // Each of ids 70 to 77 that the player owns lowers attack and defense by 10, tested once
        // per id, so all eight remove 80 from each.
        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(70))
        {
            敌人攻击 -= 10;
            敌人防御 -= 10;
        }

        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(71))
        {
            敌人攻击 -= 10;
            敌人防御 -= 10;
        }

        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(72))
        {
            敌人攻击 -= 10;
            敌人防御 -= 10;
        }

        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(73))
        {
            敌人攻击 -= 10;
            敌人防御 -= 10;
        }

        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(74))
        {
            敌人攻击 -= 10;
            敌人防御 -= 10;
        }

        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(75))
        {
            敌人攻击 -= 10;
            敌人防御 -= 10;
        }

        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(76))
        {
            敌人攻击 -= 10;
            敌人防御 -= 10;
        }

        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(77))
        {
            敌人攻击 -= 10;
            敌人防御 -= 10;
        }
    }

    /// <summary>
    /// A crit is rolled first with probability 敌人暴击率, since Random.value lies in [0, 1]. Most moves
    /// scale attack by 1 - 防御/(防御 + 50) with the player-side 防御 on 战斗逻辑: 50 gives 0.5, 0 gives 1
    /// and -10 gives 1.25, so lowering 防御 raises later damage.
    /// </summary>
    public override void 攻击时()
    {
        if (Random.value < 敌人暴击率)
        {
            print("攻击7");
            // Crit: 40% of the mitigated attack goes to 玩家血条间隔减少 with 6 and 0.1f, 战斗逻辑.计时器 is set
            // to -0.75, and attack grows by one per crit.
            MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * 0.4f *
                                             (1f - MonoSingleton<战斗逻辑>.Instance.防御 /
                                                 (MonoSingleton<战斗逻辑>.Instance.防御 + 50f)), 6, 0.1f);
            MonoSingleton<声音管理组件>.Instance.PlaySound(1);
            当前魔力值 += 攻击恢复魔法 * 3;
            播放特效动画(7);
            MonoSingleton<战斗逻辑>.Instance.计时器 = -0.75f;
            敌人攻击++;
        }
        else
            switch (Random.Range(1, 7))
            {
                // Integer Random.Range excludes its upper bound, so the roll is 1 to 6 with equal
                // odds and this default is never taken.
                default:
                    return;
                case 1:
                {
                    // Move 1 also adds 99 to 敌人血条.当前生命 and three times 攻击恢复魔法 to 当前魔力值, 30 at the
                    // default of 10.
                    MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * (1 -
                                                MonoSingleton<战斗逻辑>.Instance.防御 /
                                                (MonoSingleton<战斗逻辑>.Instance.防御 + 50)));
                    MonoSingleton<声音管理组件>.Instance.PlaySound(2);
                    播放特效动画(1);
                    MonoSingleton<敌人血条>.Instance.当前生命 += 99;
                    当前魔力值 += 攻击恢复魔法 * 3;
                    print("攻击1");
                    return;
                }
                case 2:
                {
                    MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * (1 -
                                                MonoSingleton<战斗逻辑>.Instance.防御 /
                                                (MonoSingleton<战斗逻辑>.Instance.防御 + 50)));
                    MonoSingleton<声音管理组件>.Instance.PlaySound(10);
                    播放特效动画(2);
                    当前魔力值 += 攻击恢复魔法 * 2;
                    // No floor is applied to 当前魔法 in this code.
                    MonoSingleton<战斗逻辑>.Instance.当前魔法 -= 15;
                    print("攻击2");
                    return;
                }
                case 3:
                {
                    MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * (1 -
                                                MonoSingleton<战斗逻辑>.Instance.防御 /
                                                (MonoSingleton<战斗逻辑>.Instance.防御 + 50)));
                    MonoSingleton<声音管理组件>.Instance.PlaySound(9);
                    print("攻击3");
                    播放特效动画(3);
                    当前魔力值 += 攻击恢复魔法;
                    // This enemy's own 计时器速率 rises by 0.15 while below 3.5, which takes seven hits
                    // from 2.5 and ends at 3.55. Only then does each hit lower 战斗逻辑.计时器速率 by 0.02
                    // while it is above 2; the early return keeps both from happening in one call.
                    if (计时器速率 < 3.5f)
                    {
                        计时器速率 += 0.15f;
                        return;
                    }

                    if (MonoSingleton<战斗逻辑>.Instance.计时器速率 > 2f)
                        MonoSingleton<战斗逻辑>.Instance.计时器速率 -= 0.02f;
                    return;
                }
                case 4:
                {
                    // Move 4 passes the raw attack without 防御 mitigation.
                    MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击);
                    MonoSingleton<声音管理组件>.Instance.PlaySound(0);
                    print("攻击4");
                    播放特效动画(4);
                    当前魔力值 += 攻击恢复魔法;
                    // The check runs before subtracting, so -9 still steps to -11, the lowest this
                    // move reaches.
                    if (MonoSingleton<战斗逻辑>.Instance.防御 > -10)
                        MonoSingleton<战斗逻辑>.Instance.防御 -= 2f;

                    return;
                }
                case 5:
                {
                    print("攻击5");
                    MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * (1 -
                                                MonoSingleton<战斗逻辑>.Instance.防御 /
                                                (MonoSingleton<战斗逻辑>.Instance.防御 + 50)));
                    MonoSingleton<声音管理组件>.Instance.PlaySound(9);
                    播放特效动画(5);
                    当前魔力值 += 攻击恢复魔法;
                    // This second effect is sized from the player's 最大生命, not attack: 0.8%, e.g. 8
                    // for 1000, passed with 10 and 1f.
                    MonoSingleton<血条>.Instance.玩家血条间隔减少(MonoSingleton<血条>.Instance.最大生命 * 0.008f, 10, 1f);
                    return;
                }
                case 6:
                {
                    print("攻击6");
                    MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * (1 -
                                                MonoSingleton<战斗逻辑>.Instance.防御 /
                                                (MonoSingleton<战斗逻辑>.Instance.防御 + 50)));
                    MonoSingleton<声音管理组件>.Instance.PlaySound(0);
                    播放特效动画(6);
                    当前魔力值 += 攻击恢复魔法;
                    // Attack grows by 5 while below 180, so 178 becomes 183; after that each hit
                    // adds 1 defense to 战斗逻辑.出战敌人 instead.
                    if (敌人攻击 < 180)
                    {
                        敌人攻击 += 5f;
                        return;
                    }

                    MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 += 1f;
                    return;
                }
            }
    }

    public override void 攻击时几率()
    {
        // A 30% mitigated hit with 6 and 0.2f, followed by lasting buffs.
        MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * 0.3f * (1 -
                                        MonoSingleton<战斗逻辑>.Instance.防御 /
                                        (MonoSingleton<战斗逻辑>.Instance.防御 + 50)), 6, 0.2f);
        // Defense grows by 2 until it reaches 140 (139 steps to 141); crit chance grows by 0.01
        // until 0.4, about twenty calls from 0.2.
        if (敌人防御 < 140f)
        {
            敌人防御 += 2f;
        }

        敌人攻击 += 1f;
        if (敌人暴击率 < 0.4f)
        {
            敌人暴击率 += 0.01f;
        }

        播放特效动画(8);
        MonoSingleton<声音管理组件>.Instance.PlaySound(16);
    }


    public override void 施法时()
    {
        // Below 30% of 敌人最大生命, e.g. 300 of 1000, every cast takes this branch: a 40% mitigated hit
        // with 20 and 0.1f, timer rate fixed at 5, and +10 defense on each cast.
        if (MonoSingleton<敌人血条>.Instance.当前生命 < 敌人最大生命 * 0.3f)
        {
            MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * 0.4f *
                                             (1f - MonoSingleton<战斗逻辑>.Instance.防御 /
                                                 (MonoSingleton<战斗逻辑>.Instance.防御 + 50f)), 20, 0.1f);
            MonoSingleton<声音管理组件>.Instance.PlaySound(20);
            计时器速率 = 5f;
            // Every magic gain in 攻击时 multiplies this value, so from here on attacks add nothing
            // to 当前魔力值.
            攻击恢复魔法 = 0;
            MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 += 10f;
            播放特效动画(15);
        }
        else
            switch (Random.Range(1, 7))
            {
                default:
                    return;
                case 1:
                {
                    print("攻击11");
                    // Spell 1: five times the mitigated attack, plus 999 added to 敌人血条.当前生命.
                    MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * 5 * (1 -
                                                    MonoSingleton<战斗逻辑>.Instance.防御 /
                                                    (MonoSingleton<战斗逻辑>.Instance.防御 + 50)));
                    MonoSingleton<声音管理组件>.Instance.PlaySound(2);
                    播放特效动画(14);
                    MonoSingleton<敌人血条>.Instance.当前生命 += 999;
                    return;
                }
                case 2:
                {
                    print("攻击12");
                    // Spell 2 pairs an 80% mitigated effect (5, 0.2f) with a flat 10% of the
                    // player's 最大生命 that ignores 防御, e.g. 100 of 1000.
                    MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * 0.8f * (1 -
                                                    MonoSingleton<战斗逻辑>.Instance.防御 /
                                                    (MonoSingleton<战斗逻辑>.Instance.防御 + 50)), 5, 0.2f);
                    MonoSingleton<血条>.Instance.玩家血条减少(MonoSingleton<血条>.Instance.最大生命 * 0.1f);
                    MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 += 2f;
                    MonoSingleton<声音管理组件>.Instance.PlaySound(1);
                    播放特效动画(9);
                    return;
                }
                case 3:
                {
                    print("攻击13");
                    MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * 2 * (1 -
                                                MonoSingleton<战斗逻辑>.Instance.防御 /
                                                (MonoSingleton<战斗逻辑>.Instance.防御 + 50)));
                    MonoSingleton<声音管理组件>.Instance.PlaySound(11);
                    播放特效动画(10);
                    // Spell 3 removes 60 from 当前魔法 on top of double mitigated damage.
                    MonoSingleton<战斗逻辑>.Instance.当前魔法 -= 60;
                    return;
                }
                case 4:
                {
                    print("攻击14");
                    // Spell 4 uses 20% of raw attack with 10 and 0.3f; the battle timer rate drops
                    // by 0.02 only while at least 1, so 1.00 becomes 0.98 and then stops, and
                    // 战斗逻辑.计时器 restarts at 0.
                    MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * 0.2f, 10, 0.3f);
                    MonoSingleton<声音管理组件>.Instance.PlaySound(7);
                    播放特效动画(11);
                    计时器速率 += 0.02f;
                    if (MonoSingleton<战斗逻辑>.Instance.计时器速率 >= 1f)
                        MonoSingleton<战斗逻辑>.Instance.计时器速率 -= 0.02f;

                    MonoSingleton<战斗逻辑>.Instance.计时器 = 0;
                    return;
                }
                case 5:
                {
                    print("攻击15");
                    MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * (1 -
                                                MonoSingleton<战斗逻辑>.Instance.防御 /
                                                (MonoSingleton<战斗逻辑>.Instance.防御 + 50)));
                    MonoSingleton<声音管理组件>.Instance.PlaySound(3);
                    播放特效动画(12);
                    // No floor here, so repeated casts keep raising the multiplier used by later
                    // mitigated hits.
                    MonoSingleton<战斗逻辑>.Instance.防御 -= 3f;
                    敌人攻击 += 3f;
                    return;
                }
                case 6:
                {
                    print("攻击16");
                    MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * 2 * (1 -
                                                    MonoSingleton<战斗逻辑>.Instance.防御 /
                                                    (MonoSingleton<战斗逻辑>.Instance.防御 + 50)), 3, 0.5f);
                    MonoSingleton<声音管理组件>.Instance.PlaySound(5);
                    播放特效动画(13);
                    // Three of each potion are removed only when at least three are held, so 5
                    // becomes 2 and 2 stays 2; 刷新药水数量 runs after both counts may have changed.
                    if (MonoSingleton<人物属性>.Instance.生命药水数量 > 2)
                        MonoSingleton<人物属性>.Instance.生命药水数量 -= 3;

                    if (MonoSingleton<人物属性>.Instance.魔法药水数量 > 2)
                        MonoSingleton<人物属性>.Instance.魔法药水数量 -= 3;

                    MonoSingleton<战斗逻辑>.Instance.刷新药水数量();
                    return;
                }
            }
    }

    /// <summary>
    /// Number n picks 特效列表[n - 1] for n from 1 to 15, so the list needs at least 15 entries; other
    /// numbers do nothing. Each copy is parented at 玩家受击特效位置 keeping its world position, moved
    /// first among that parent's children, and destroyed after 0.5 s for 1 to 7 or 1 s for 8 to 15.
    /// </summary>
    public void 播放特效动画(int 特效编号)
    {
        switch (特效编号)
        {
            default:
                return;
            case 1:
            {
                var effect = Instantiate(特效列表[0],
                    MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                effect.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                effect.transform.SetAsFirstSibling();
                Destroy(effect, 0.5f);
                return;
            }
            case 2:
            {
                var effect = Instantiate(特效列表[1],
                    MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                effect.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                effect.transform.SetAsFirstSibling();
                Destroy(effect, 0.5f);
                return;
            }
            case 3:
            {
                var effect = Instantiate(特效列表[2],
                    MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                effect.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                effect.transform.SetAsFirstSibling();
                Destroy(effect, 0.5f);
                return;
            }
            case 4:
            {
                var effect = Instantiate(特效列表[3],
                    MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                effect.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                effect.transform.SetAsFirstSibling();
                Destroy(effect, 0.5f);
                return;
            }
            case 5:
            {
                var effect = Instantiate(特效列表[4],
                    MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                effect.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                effect.transform.SetAsFirstSibling();
                Destroy(effect, 0.5f);
                return;
            }
            case 6:
            {
                var effect = Instantiate(特效列表[5],
                    MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                effect.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                effect.transform.SetAsFirstSibling();
                Destroy(effect, 0.5f);
                return;
            }
            case 7:
            {
                var effect = Instantiate(特效列表[6],
                    MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                effect.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                effect.transform.SetAsFirstSibling();
                Destroy(effect, 0.5f);
                return;
            }
            case 8:
            {
                var effect = Instantiate(特效列表[7],
                    MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                effect.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                effect.transform.SetAsFirstSibling();
                Destroy(effect, 1.0f);
                return;
            }
            case 9:
            {
                var effect = Instantiate(特效列表[8],
                    MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                effect.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                effect.transform.SetAsFirstSibling();
                Destroy(effect, 1.0f);
                return;
            }
            case 10:
            {
                var effect = Instantiate(特效列表[9],
                    MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                effect.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                effect.transform.SetAsFirstSibling();
                Destroy(effect, 1.0f);
                return;
            }
            case 11:
            {
                var effect = Instantiate(特效列表[10],
                    MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                effect.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                effect.transform.SetAsFirstSibling();
                Destroy(effect, 1.0f);
                return;
            }
            case 12:
            {
                var effect = Instantiate(特效列表[11],
                    MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                effect.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                effect.transform.SetAsFirstSibling();
                Destroy(effect, 1.0f);
                return;
            }
            case 13:
            {
                var effect = Instantiate(特效列表[12],
                    MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                effect.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                effect.transform.SetAsFirstSibling();
                Destroy(effect, 1.0f);
                return;
            }
            case 14:
            {
                var effect = Instantiate(特效列表[13],
                    MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                effect.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                effect.transform.SetAsFirstSibling();
                Destroy(effect, 1.0f);
                return;
            }
            case 15:
            {
                var effect = Instantiate(特效列表[14],
                    MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                effect.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                effect.transform.SetAsFirstSibling();
                Destroy(effect, 1.0f);
                return;
            }
        }
    }

    /// <summary>
    /// Buttons one and two both set 成就通关方式9状态 to 2, then call 返回开始界面.
    /// </summary>
    public override void 敌人按钮一奖励()
    {
        MonoSingleton<人物属性>.Instance.成就通关方式9状态 = 2;
        MonoSingleton<战斗逻辑>.Instance.返回开始界面();
    }

    public override void 敌人按钮二奖励()
    {
        MonoSingleton<人物属性>.Instance.成就通关方式9状态 = 2;
        MonoSingleton<战斗逻辑>.Instance.返回开始界面();
    }

    public override void 敌人按钮三奖励()
    {
        // This button writes 通关方式9状态, not 成就通关方式9状态, and does not call 返回开始界面.
        MonoSingleton<人物属性>.Instance.通关方式9状态 = 0;
    }
}
