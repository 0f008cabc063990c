/*
 * Sets up one enemy whose stats grow linearly with 人物属性.当前天数, then damages the player through the
 * 血条 singleton on attacks and casts, gaining mana from attacks. 攻击时 rolls a crit on each call and
 * picks the damage call, sound and effect to use. Every hit is scaled by the player's 战斗逻辑.防御 as 1
 * - D/(D+25), and each hit shows a short-lived effect through 播放特效动画. Each reward button adds one
 * drop, and buttons one and three have a side effect.
 */
using System;
using UnityEngine;

public class 无用发明家 : 敌人数据
{ 
    public override void 敌人初始化()
    {
        敌人最大生命 = 敌人最大生命基础值 + 敌人最大生命天数系数 * MonoSingleton<人物属性>.Instance.当前天数;
        敌人攻击 = 敌人攻击力基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人攻击力天数系数;
        敌人暴击倍率 = 敌人暴击倍率基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人暴击倍率天数系数;
        敌人防御 = 敌人防御力基础值 + 敌人防御力天数系数 * MonoSingleton<人物属性>.Instance.当前天数 - MonoSingleton<人物属性>.Instance.无视防御;
        // Reads the defense of 战斗逻辑.出战敌人, not this instance's field, so this needs this enemy
        // already set as 出战敌人 and 敌人防御 set above. Example: a defense of 25 gives 1 - 25/50 = 0.5.
        伤害比例 = 1f - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25f);
        敌人计时器 = 0f;
        当前魔力值 = 0f;
        计时器速率 = 1.8f;
        // Runs after the day scaling, so the +2 attack and +200 life are flat and do not grow with
        // 当前天数.
        if (MonoSingleton<人物属性>.Instance.已解锁成就编号.Contains(1))
        {
            敌人攻击 += 2f;
            敌人最大生命 += 200f;
        }
    }

    public override void 攻击时()
    {
       

        // Random.value lies in [0, 1], so a 敌人暴击率 of 0 never crits.
        if (UnityEngine.Random.value < 敌人暴击率)
        {
            MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * (1f - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25f)), 3, 0.2f);
            MonoSingleton<声音管理组件>.Instance.PlaySound(9, false, 50);
            当前魔力值 += 攻击恢复魔法 * 2f;
            播放特效动画(2);
        }
        else
        {
            MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * (1f - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25f)));
            MonoSingleton<声音管理组件>.Instance.PlaySound(13, false, 50);
            播放特效动画(1);
            当前魔力值 += 攻击恢复魔法;
        }
    }

    public override void 施法时()
    {
        // Five times 敌人攻击 after the player's defense factor: attack 20 against 防御 25 deals 20 * 5
        // * 0.5 = 50.
        MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * 5f * (1f -MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25f)));
        播放特效动画(3);
        MonoSingleton<声音管理组件>.Instance.PlaySound(6, false, 50);
    }


    public void 播放特效动画(int 特效编号)
    {
        switch (特效编号)
        {
            case 1:
                // Effect n plays 特效列表[n-1] under 玩家受击特效位置, and SetAsFirstSibling moves it to index
                // 0 among that parent's children.
                GameObject 特效1 = Instantiate(特效列表[0], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效1.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效1.transform.SetAsFirstSibling();
                Destroy(特效1, 0.5f);
                return;
            case 2:
                GameObject 特效2 = Instantiate(特效列表[1], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效2.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效2.transform.SetAsFirstSibling();
                Destroy(特效2, 0.53f);
                return;
            case 3:
                GameObject 特效3 = Instantiate(特效列表[2], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效3.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效3.transform.SetAsFirstSibling();
                Destroy(特效3, 0.53f);
                return;
            default:
                return;
        }
    }

    public override void 敌人按钮一奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第一种物品编号);


        // With 精神 under 5 nothing is taken, so this reward cannot push 精神 below zero.
        if (MonoSingleton<人物属性>.Instance.精神>=5f)
        {
            MonoSingleton<人物属性>.Instance.精神 -= 5f;
        }
    }

    public override void 敌人按钮二奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第二种物品编号);
    }

    public override void 敌人按钮三奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第三种物品编号);
        MonoSingleton<人物属性>.Instance.获取无视防御(5f);
    }
}
