/*
 * Defines an enemy whose day-scaled stats are fixed at setup and whose attacks and spells change
 * once its own current health drops below thresholds. 敌人初始化 computes the stats and sets 计时器速率 to
 * 2. 攻击时 damages the player through the shared 血条 singleton, reads the player's defence from 战斗逻辑
 * and adds mana. 施法时 compares 计时器速率 with 2.9 while health is high. Every hit spawns an effect
 * through 播放特效动画, and two of the three rewards record an achievement state and return to the start
 * screen.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;


public class 大帝 : 敌人数据
{
    public override void 敌人初始化()
    {
        // Each stat is its base value plus its day coefficient times 当前天数: base 1000, coefficient
        // 50 and day 4 give 1200 maximum health. Defence also subtracts the player's 无视防御.
        敌人最大生命 = 敌人最大生命基础值 + 敌人最大生命天数系数 * MonoSingleton<人物属性>.Instance.当前天数;
        敌人攻击 = 敌人攻击力基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人攻击力天数系数;
        敌人暴击倍率 = 敌人暴击倍率基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人暴击倍率天数系数;
        敌人防御 = 敌人防御力基础值 + 敌人防御力天数系数 * MonoSingleton<人物属性>.Instance.当前天数 - MonoSingleton<人物属性>.Instance.无视防御;
        // The ratio is 1 - D/(D+25) on the fighting enemy's defence: D = 25 gives 0.5, D = 75
        // gives 0.25 and D = 0 gives 1.
        伤害比例 = 1f - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25f);
        敌人计时器 = 0;
        当前魔力值 = 0;
        // 施法时 compares this starting rate of 2 against 2.9 to choose its spell.
        计时器速率 = 2;
    }

    public override void 攻击时()
    {
        // Above 6000 current health the attacks are normal. At or below it every hit is 1.5 times
        // stronger and gives more mana.
        if (MonoSingleton<敌人血条>.Instance.当前生命 > 6000f)
        {
            if (UnityEngine.Random.value < 敌人暴击率)
            {
                // A crit here is multi-tick at 0.4 of attack and uses the 50-point defence curve.
                // With player defence 50, each tick is 0.2 of attack.
                MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * 0.4f * (1f - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50f)), 5, 0.1f);
                MonoSingleton<声音管理组件>.Instance.PlaySound(1);
                当前魔力值 += 攻击恢复魔法 * 2;
                播放特效动画(2);
            }
            else
            {
                MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * (1f - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25f)));
                MonoSingleton<声音管理组件>.Instance.PlaySound(0);
                播放特效动画(1);
                当前魔力值 += 攻击恢复魔法;
            }
        }
        else 
        {
            if (UnityEngine.Random.value < 敌人暴击率)
            {
                // A low-health crit skips the defence factor entirely, so attack 40 deals 60
                // whatever the player's defence.
                MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * 1.5f);
                MonoSingleton<声音管理组件>.Instance.PlaySound(2);
                当前魔力值 += 攻击恢复魔法 * 2.4f;
                播放特效动画(6);
            }
            else
            {
                MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * 1.5f * (1f - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25f)));
                MonoSingleton<声音管理组件>.Instance.PlaySound(3);
                播放特效动画(8);
                当前魔力值 += 攻击恢复魔法 * 1.5f;
            }
        }
    }

    public override void 攻击时几率()
    {
        // The damage uses 防御 before it is lowered, so only later hits feel the one-point drop.
        MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * 0.2f * (1f - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50f)), 3, 0.2f);
        MonoSingleton<战斗逻辑>.Instance.防御--;
        播放特效动画(4);
        MonoSingleton<声音管理组件>.Instance.PlaySound(9);
    }
    public override void 施法时()
    {
        // At or below 4000 health every cast is the seven-tick spell numbered 7.
        if (MonoSingleton<敌人血条>.Instance.当前生命 > 4000f) 
        {
            // If 出战敌人 is this enemy, the rate rises 2, 2.2, 2.4, 2.6, 2.8 and then about 3.0. The
            // first five high-health casts are heavy hits, and later casts take the else branch.
            if (计时器速率 < 2.9)
            {
                MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * 3.0f * (1f - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50f)));
                MonoSingleton<战斗逻辑>.Instance.出战敌人.计时器速率 += 0.2f;
                播放特效动画(3);
                MonoSingleton<声音管理组件>.Instance.PlaySound(3);
            }
            else
            {
                MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * 1.2f * (1f - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50f)), 3, 0.3f);
                // Each cast past the threshold adds 5 more attack, and the additions stack.
                MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人攻击 += 5;
                播放特效动画(5);
                MonoSingleton<声音管理组件>.Instance.PlaySound(26);
            }
        }
        else
        {
            
            MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * 0.6f * (1f - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50f)), 7, 0.2f);
            播放特效动画(7);
            MonoSingleton<声音管理组件>.Instance.PlaySound(27);
        }
            
    }
    public void 播放特效动画(int 特效编号)
    {
        // Effect number n spawns 特效列表[n-1] at a hit point and parents it there; other numbers
        // spawn nothing. Only case 5 uses the enemy's hit point.
        switch (特效编号)
        {
            case 1:
                GameObject animation = Instantiate(特效列表[0], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                animation.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                animation.transform.SetAsFirstSibling();
                Destroy(animation, 0.5f); // 动画播放完后销毁游戏对象
                break;
            case 2:
                GameObject animation2 = Instantiate(特效列表[1], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                animation2.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                animation2.transform.SetAsFirstSibling();
                Destroy(animation2, 0.5f);
                break;
            case 3:
                GameObject animation3 = Instantiate(特效列表[2], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                animation3.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                animation3.transform.SetAsFirstSibling();
                Destroy(animation3, 0.5f);
                break;
            case 4:
                GameObject animation4 = Instantiate(特效列表[3], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                animation4.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                animation4.transform.SetAsFirstSibling();
                Destroy(animation4, 0.5f);
                break;
            case 5:
                GameObject animation5 = Instantiate(特效列表[4], MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置.position, Quaternion.identity);
                animation5.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
                animation5.transform.SetAsFirstSibling();
                Destroy(animation5, 0.5f);
                break;
            case 6:
                GameObject animation6 = Instantiate(特效列表[5], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                animation6.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                animation6.transform.SetAsFirstSibling();
                Destroy(animation6, 0.5f);
                break;
            case 7:
                GameObject animation7 = Instantiate(特效列表[6], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                animation7.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                animation7.transform.SetAsFirstSibling();
                Destroy(animation7, 0.5f);
                break;
            case 8:
                GameObject animation8 = Instantiate(特效列表[7], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                animation8.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                animation8.transform.SetAsFirstSibling();
                Destroy(animation8, 0.5f);
                break;
        }
    }

    public override void 敌人按钮一奖励()
    {
        MonoSingleton<人物属性>.Instance.成就通关方式3状态 = 2;
        MonoSingleton<战斗逻辑>.Instance.返回开始界面();
    }
    public override void 敌人按钮二奖励()
    {
        MonoSingleton<人物属性>.Instance.成就通关方式8状态 = 2;
        MonoSingleton<战斗逻辑>.Instance.返回开始界面();
    }
    public override void 敌人按钮三奖励()
    {
        // Only this reward adds a drop item instead of ending the run.
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第三种物品编号);
    }
}
