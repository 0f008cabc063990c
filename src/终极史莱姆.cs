/*
 * A three-stage boss built on 敌人数据. 敌人初始化 scales its stats by the current day and puts it in stage
 * 1. 攻击时 and 施法时 then check whether the enemy bar has fallen below 40% of its maximum; if it has,
 * they move 变身状态 up one stage, refill the bar to a fixed larger maximum and raise attack, defence
 * and timer rate. Every attack and spell branches on 变身状态, damaging the player through the 血条
 * singleton, healing the enemy bar, adding mana and draining stats on the shared 战斗逻辑 singleton.
 * 受伤时几率 adds a counter-hit only in stage 3, 播放特效动画 spawns the visual for each branch, and 敌人按钮二奖励
 * ends the run.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class 终极史莱姆 : 敌人数据
{
    public Sprite 阶段一;
    public Sprite 阶段二;
    public Sprite 阶段三;
    /// <summary>
    /// Stage number, 1 to 3. 敌人初始化 sets it to 1, and only the low-health checks in 攻击时 and 施法时
    /// change it, moving it forward one step per call; no code here moves it back from 3.
    /// </summary>
    public int 变身状态;
    public GameObject 生成点;


    // Start is called before the first frame update
    public void Start()
    {
        
    }
    /// <summary>
    /// Sets the stage-1 starting values that 攻击时 and 施法时 read, including 变身状态 and the day-scaled
    /// stats.
    /// </summary>
    public override void 敌人初始化()
    {
        敌人计时器 = 0;
        当前魔力值 = 0;
        计时器速率 = 2;
        // Each stat is its base value plus a per-day coefficient times 当前天数: base 1000,
        // coefficient 100 and day 3 give 1300. Defence also has the player's 无视防御 subtracted, so
        // it can end up below its base.
        敌人最大生命 = 敌人最大生命基础值+敌人最大生命天数系数*MonoSingleton<人物属性>.Instance.当前天数;
        敌人攻击 = 敌人攻击力基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人攻击力天数系数;
        敌人暴击倍率 = 敌人暴击倍率基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人暴击倍率天数系数;
        敌人防御 = 敌人防御力基础值 + 敌人防御力天数系数 * MonoSingleton<人物属性>.Instance.当前天数 - MonoSingleton<人物属性>.Instance.无视防御;
        // Reads 敌人防御 from 战斗逻辑's 出战敌人 rather than from this instance, so it uses the value
        // computed just above only when this object is the current 出战敌人.
        伤害比例 = 1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25);
        变身状态 = 1;
        生成点 = gameObject;
        print("初始化");
    }
    public override void 受伤时几率()
    {
        // Counter-hit only in stage 3: twice 敌人攻击, scaled by player defence with constant 50. Each
        // hit also adds 0.02 to 计时器速率 and heals the enemy bar by 200, so a long stage-3 fight
        // keeps raising this enemy's rate.
        if (变身状态 == 3)
        {
            MonoSingleton<血条>.Instance.玩家血条减少((敌人攻击 * 2) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50)));
            MonoSingleton<声音管理组件>.Instance.PlaySound(0, false, 50);
            播放特效动画(7);
            计时器速率 +=0.02f;
            当前魔力值 += 攻击恢复魔法;
            MonoSingleton<敌人血条>.Instance.当前生命 += 200;
        }
        
    }
    public override void 攻击时()
    {
        // The transformation check runs before the attack, and the stage checks below are separate
        // ifs rather than else-ifs. The attack that triggers a transformation is therefore
        // resolved in the new stage, with the raised 敌人攻击. Threshold example: with 最大生命 at 50000
        // in stage 2, the bar must fall below 20000.
        if (MonoSingleton<敌人血条>.Instance.当前生命 < MonoSingleton<敌人血条>.Instance.最大生命*0.4f)
        {
            if (变身状态 == 1)
            {
                // The new maximum is a fixed 50000, not scaled by day like 敌人最大生命, and the bar is
                // refilled to it.
                MonoSingleton<敌人血条>.Instance.最大生命 = 50000;
                MonoSingleton<敌人血条>.Instance.当前生命 = 50000;
                生成点 = gameObject;
                变身状态 = 2;
                // Stage 1 to 2 adds 0.6 to 计时器速率 (2 becomes 2.6), 40 attack and 30 defence. The
                // stage 2 to 3 step below adds the same again, reaching 3.2 before any stage-3
                // counter-hit increments.
                计时器速率 += 0.6f;
                敌人攻击 += 40;
                敌人防御 += 30;
                播放特效动画(1);
                MonoSingleton<声音管理组件>.Instance.PlaySound(20, false, 50);
            }
            else if (变身状态 == 2)
            {
                计时器速率 += 0.6f;
                // Stage 3 refills to 99999, so its 40% line is about 40000; below it, 攻击时 just
                // runs the stage-3 attack, since no later stage exists.
                MonoSingleton<敌人血条>.Instance.最大生命 = 99999;
                MonoSingleton<敌人血条>.Instance.当前生命 = 99999;
                敌人攻击 += 40;
                敌人防御 += 30;
                变身状态 = 3;
                播放特效动画(1);
                MonoSingleton<声音管理组件>.Instance.PlaySound(20, false, 50);
            }
                
        }
        //阶段1
        if (变身状态 == 1)
        {
            // Damage pattern used throughout: base damage times (1 - 防御 / (防御 + K)), with K of 25,
            // 50 or 75 depending on the branch; for the same player defence, a larger K takes less
            // off the hit.
            MonoSingleton<血条>.Instance.玩家血条减少((敌人攻击 * 2) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50)));
            MonoSingleton<声音管理组件>.Instance.PlaySound(0, false, 50);
            播放特效动画(2);
            当前魔力值 += 攻击恢复魔法;
            MonoSingleton<敌人血条>.Instance.当前生命 += 100;
        }
        //阶段2
        if (变身状态 == 2)
        {
            // Random.value lies in [0, 1], so a 敌人暴击率 of 0.3 crits about 30% of the time. A crit
            // deals twice 敌人攻击 at once, adds a staged 0.2× follow-up through 玩家血条间隔减少, and doubles
            // the mana gain.
            if (Random.value < 敌人暴击率)
            {
                MonoSingleton<血条>.Instance.玩家血条减少((敌人攻击 * 2) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25)));
                MonoSingleton<血条>.Instance.玩家血条间隔减少((敌人攻击 * 0.2f) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25)), 3, 0.2f); MonoSingleton<声音管理组件>.Instance.PlaySound(1, false, 50);
                当前魔力值 += 攻击恢复魔法*2;
                播放特效动画(4);
                MonoSingleton<敌人血条>.Instance.当前生命 += 200;

            }
            else
            {
                MonoSingleton<血条>.Instance.玩家血条减少((敌人攻击) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25)));
                MonoSingleton<声音管理组件>.Instance.PlaySound(0, false, 50);
                播放特效动画(3);
                当前魔力值 += 攻击恢复魔法;
                MonoSingleton<敌人血条>.Instance.当前生命 += 100;
            }
        }
        //阶段3
        if (变身状态 == 3)
        {
            if (Random.value < 敌人暴击率)
            {
                MonoSingleton<血条>.Instance.玩家血条减少((敌人攻击 * 2) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25)));
                MonoSingleton<血条>.Instance.玩家血条间隔减少((敌人攻击 * 0.2f) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25)), 3, 0.2f); MonoSingleton<声音管理组件>.Instance.PlaySound(3, false, 50);
                当前魔力值 += 攻击恢复魔法 * 2;
                播放特效动画(6);
                MonoSingleton<敌人血条>.Instance.当前生命 += 500;
                // In stage 3 every attack also lowers the player's maximum health on 血条: by 2 on a
                // crit, by 1 otherwise.
                MonoSingleton<血条>.Instance.最大生命 -= 2;
            }
            else
            {
                MonoSingleton<血条>.Instance.玩家血条减少((敌人攻击) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25)));
                MonoSingleton<声音管理组件>.Instance.PlaySound(10, false, 50);
                播放特效动画(5);
                当前魔力值 += 攻击恢复魔法;
                MonoSingleton<敌人血条>.Instance.当前生命 += 200;
                MonoSingleton<血条>.Instance.最大生命 -= 1;
            }
        }

    }
    
    public override void 施法时()
	{
            // Same 40% transformation as in 攻击时, but this block ends in return, so a cast that
            // transforms casts no stage spell. In stage 3, the below-40% case fires the heavy
            // spell in the else branch instead.
            if (MonoSingleton<敌人血条>.Instance.当前生命 < MonoSingleton<敌人血条>.Instance.最大生命 * 0.4f)
            {
                if (变身状态 == 1)
                {
                    MonoSingleton<敌人血条>.Instance.最大生命 = 50000;
                    MonoSingleton<敌人血条>.Instance.当前生命 = 50000;
                    变身状态 = 2;
                    计时器速率 += 0.6f;
                    敌人攻击 += 40;
                    敌人防御 += 30;
                    播放特效动画(1);
                    MonoSingleton<声音管理组件>.Instance.PlaySound(20, false, 50);
                }
                else if (变身状态 == 2)
                {
                    计时器速率 += 0.6f;
                    MonoSingleton<敌人血条>.Instance.最大生命 = 99999;
                    MonoSingleton<敌人血条>.Instance.当前生命 = 99999;
                    敌人攻击 += 40;
                    敌人防御 += 30;
                    变身状态 = 3;
                    播放特效动画(1);
                    MonoSingleton<声音管理组件>.Instance.PlaySound(20, false, 50);
                }
                else
                {
                // Heavy stage-3 spell: five times 敌人攻击 with defence constant 75, a 10000 heal to
                // the enemy bar and 100 off the player's maximum health. It repeats on every cast
                // while the bar stays under 40% of 99999.
                MonoSingleton<血条>.Instance.玩家血条减少((敌人攻击 * 5) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 75)));
                MonoSingleton<敌人血条>.Instance.当前生命 += 10000;
                MonoSingleton<血条>.Instance.最大生命 -= 100;
                播放特效动画(11);
                MonoSingleton<声音管理组件>.Instance.PlaySound(5, false, 50);
            }
                return;
            }
            //阶段一
            if (变身状态 == 1)
            {
            MonoSingleton<血条>.Instance.玩家血条间隔减少((敌人攻击 * 2) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25)),4,0.5f);
            播放特效动画(8);
                // Player 计时器速率 is lowered only while it is above 2.5, so the drops stop at a value
                // above 2.4: 2.55 becomes 2.45, and no further drop follows.
                if (MonoSingleton<战斗逻辑>.Instance.计时器速率 > 2.5)
                {
                MonoSingleton<战斗逻辑>.Instance.计时器速率 -= 0.1f;
                }
            // Each stage-1 cast takes 3 from each of the four player stats. These are the stats
            // whose sign the stage-3 spell checks, so a long stage 1 sets up the stage-3
            // penalties.
            MonoSingleton<战斗逻辑>.Instance.体质 -= 3;
            MonoSingleton<战斗逻辑>.Instance.精神 -= 3;
            MonoSingleton<战斗逻辑>.Instance.敏捷 -= 3;
            MonoSingleton<战斗逻辑>.Instance.力量 -= 3; MonoSingleton<声音管理组件>.Instance.PlaySound(16, false, 50);
            }
            //阶段2
            if (变身状态 == 2)
            {
            MonoSingleton<血条>.Instance.玩家血条减少((敌人攻击*3) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50)));
            播放特效动画(9);
                // Player defence drops by 5 per stage-2 cast but is held at -24. At -24 the +25
                // divisor in the stage 2 and 3 attack formulas equals 1, making the factor 1 -
                // (-24) = 25; one lower would make that divisor zero.
                if (MonoSingleton<战斗逻辑>.Instance.防御 - 5 > -24)
                {
                    MonoSingleton<战斗逻辑>.Instance.防御 -= 5;
                }
                else
                {
                    MonoSingleton<战斗逻辑>.Instance.防御 = -24;
                }    
            MonoSingleton<声音管理组件>.Instance.PlaySound(8, false, 50);
            }
            //阶段3
            if (变身状态 == 3)
            {
            // Applies a long staged drain, then adds a penalty for each of the four stats that is
            // already negative, and only afterwards takes 3 from all four. The checks therefore
            // see the values from before this cast's drain.
            MonoSingleton<血条>.Instance.玩家血条间隔减少((敌人攻击*0.2f)*(1- MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 75)), 30, 0.5f);
            播放特效动画(10);
                if (MonoSingleton<战斗逻辑>.Instance.计时器速率 > 2.5)
                {
                    MonoSingleton<战斗逻辑>.Instance.计时器速率 -= 0.1f;
                }
                if (MonoSingleton<战斗逻辑>.Instance.体质 < 0)
                {
                    MonoSingleton<血条>.Instance.最大生命 -= 200;
                }
                if (MonoSingleton<战斗逻辑>.Instance.力量 < 0)
                {    
                    MonoSingleton<血条>.Instance.玩家血条间隔减少((敌人攻击*0.1f) * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 75)), 20, 0.7f);
                }
                if (MonoSingleton<战斗逻辑>.Instance.精神 < 0)
                {
                    MonoSingleton<战斗逻辑>.Instance.当前魔法 -= 500;
                }
                // Can lower 计时器速率 a second time in one cast: 2.65 becomes 2.55 at the first check,
                // then 2.45 here when 敏捷 is negative.
                if (MonoSingleton<战斗逻辑>.Instance.敏捷 < 0 && MonoSingleton<战斗逻辑>.Instance.计时器速率 > 2.5)
                {
                    MonoSingleton<战斗逻辑>.Instance.计时器速率 -= 0.1f;
                }
                MonoSingleton<战斗逻辑>.Instance.体质 -= 3;
                MonoSingleton<战斗逻辑>.Instance.精神 -= 3;
                MonoSingleton<战斗逻辑>.Instance.敏捷 -= 3;
                MonoSingleton<战斗逻辑>.Instance.力量 -= 3; 
                MonoSingleton<声音管理组件>.Instance.PlaySound(3, false, 50);
            }
        
    }


    /// <summary>
    /// Effect number n spawns 特效列表[n-1], so 特效列表 must hold at least n prefabs or the index throws;
    /// numbers outside 1 to 15 spawn nothing. Each copy is parented to one of 战斗逻辑's hit-effect
    /// transforms and destroyed after 0.5 s (cases 1 to 7) or 1 s (cases 8 to 15).
    /// </summary>
    public void 播放特效动画(int 特效编号)
    {
        switch (特效编号)
        {
            case 1:
                GameObject 自定义特效对象1 = Instantiate(特效列表[0], MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置.position, Quaternion.identity);
                自定义特效对象1.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
                // SetAsFirstSibling moves the effect to the start of the parent's children, which
                // under a UI canvas draws it behind the other children.
                自定义特效对象1.transform.SetAsFirstSibling();
                Destroy(自定义特效对象1, 0.5f);
                break;
            case 2:
                GameObject 自定义特效对象2 = Instantiate(特效列表[1], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象2.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象2.transform.SetAsFirstSibling();
                Destroy(自定义特效对象2, 0.5f);
                break;
            case 3:
                GameObject 自定义特效对象3 = Instantiate(特效列表[2], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象3.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象3.transform.SetAsFirstSibling();
                Destroy(自定义特效对象3, 0.5f);
                break;
            case 4:
                GameObject 自定义特效对象4 = Instantiate(特效列表[3], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象4.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象4.transform.SetAsFirstSibling();
                Destroy(自定义特效对象4, 0.5f);
                break;

            case 5:
                GameObject 自定义特效对象5 = Instantiate(特效列表[4], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象5.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
                自定义特效对象5.transform.SetAsFirstSibling();
                Destroy(自定义特效对象5, 0.5f);
                break;

            case 6:
                GameObject 自定义特效对象6 = Instantiate(特效列表[5], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象6.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象6.transform.SetAsFirstSibling();
                Destroy(自定义特效对象6, 0.5f);
                break;
            case 7:
                GameObject 自定义特效对象7 = Instantiate(特效列表[6], MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置.position, Quaternion.identity);
                自定义特效对象7.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
                自定义特效对象7.transform.SetAsFirstSibling();
                Destroy(自定义特效对象7, 0.5f);
                break;
            case 8:
                GameObject 自定义特效对象8 = Instantiate(特效列表[7], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象8.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象8.transform.SetAsFirstSibling();
                Destroy(自定义特效对象8, 1f);
                break;
            case 9:
                GameObject 自定义特效对象9 = Instantiate(特效列表[8], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象9.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象9.transform.SetAsFirstSibling();
                Destroy(自定义特效对象9, 1f);
                break;
            case 10:
                GameObject 自定义特效对象10 = Instantiate(特效列表[9], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象10.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象10.transform.SetAsFirstSibling();
                Destroy(自定义特效对象10, 1f);
                break;
            case 11:
                GameObject 自定义特效对象11 = Instantiate(特效列表[10], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象11.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象11.transform.SetAsFirstSibling();
                Destroy(自定义特效对象11, 1f);
                break;
            case 12:
                GameObject 自定义特效对象12 = Instantiate(特效列表[11], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象12.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象12.transform.SetAsFirstSibling();
                Destroy(自定义特效对象12, 1f);
                break;
            case 13:
                GameObject 自定义特效对象13 = Instantiate(特效列表[12], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象13.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象13.transform.SetAsFirstSibling();
                Destroy(自定义特效对象13, 1f);
                break;
            case 14:
                GameObject 自定义特效对象14 = Instantiate(特效列表[13], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象14.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象14.transform.SetAsFirstSibling();
                Destroy(自定义特效对象14, 1f);
                break;
            case 15:
                GameObject 自定义特效对象15 = Instantiate(特效列表[14], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                自定义特效对象15.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                自定义特效对象15.transform.SetAsFirstSibling();
                Destroy(自定义特效对象15, 1f);
                break;
        }
    }

    public override void 敌人按钮一奖励()
    {
    }
    /// <summary>
    /// Both flags are written before 返回开始界面 is called, so anything that call reads already sees the
    /// new values.
    /// </summary>
    public override void 敌人按钮二奖励()
    {
        MonoSingleton<人物属性>.Instance.成就通关方式10状态 = 1;
        MonoSingleton<人物属性>.Instance.通关方式9状态 = 0;
        MonoSingleton<战斗逻辑>.Instance.返回开始界面();
    }
    public override void 敌人按钮三奖励()
    {
    }
}
