/*
 * Defines an enemy with day-scaled stats whose attacks are single hits and whose spell is one
 * multi-tick strike. 敌人初始化 computes the stats and sets 计时器速率 to 1. 攻击时 chooses a crit or a plain
 * hit and adds mana, and 施法时 adds none. Each reward adds a drop item together with a stat or money
 * change on the 人物属性 singleton.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;


public class 大资本家 : 敌人数据
{
    public override void 敌人初始化()
    {
        敌人最大生命 = 敌人最大生命基础值 + 敌人最大生命天数系数 * MonoSingleton<人物属性>.Instance.当前天数;
        敌人攻击 = 敌人攻击力基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人攻击力天数系数;
        敌人暴击倍率 = 敌人暴击倍率基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人暴击倍率天数系数;
        敌人防御 = 敌人防御力基础值 + 敌人防御力天数系数 * MonoSingleton<人物属性>.Instance.当前天数 - MonoSingleton<人物属性>.Instance.无视防御;
        伤害比例 = 1f - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25f);
        敌人计时器 = 0;
        当前魔力值 = 0;
        计时器速率 = 1;
    }

    public override void 攻击时()
    {
        // A crit is three plain hits, still reduced by defence: attack 20 against player defence
        // 25 deals 30 and gives double mana.
        if (UnityEngine.Random.value < 敌人暴击率)
        {
            MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * 3f * (1f - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25f)));
            MonoSingleton<声音管理组件>.Instance.PlaySound(9);
            当前魔力值 += 攻击恢复魔法 * 2;
            播放特效动画(2);
        }
        else
        {
            MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * (1f - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25f)));
            MonoSingleton<声音管理组件>.Instance.PlaySound(6);
            播放特效动画(1);
            当前魔力值 += 攻击恢复魔法;
        }
    }

    public override void 施法时()
    {
        // The full attack is scaled by the 25-point curve and passed along with 7 and 0.5 to
        // 玩家血条间隔减少.
        MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * (1f - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25f)), 7, 0.5f);
        播放特效动画(3);
        MonoSingleton<声音管理组件>.Instance.PlaySound(24);
    }
  
    public void 播放特效动画(int 特效编号)
    {
        // Number n spawns 特效列表[n-1] on the player's hit point; numbers outside 1 to 4 spawn
        // nothing.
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
        }
    }

    public override void 敌人按钮一奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第一种物品编号);
        MonoSingleton<人物属性>.Instance.力量 += 5;
        MonoSingleton<人物属性>.Instance.精神 += 5;
    }
    public override void 敌人按钮二奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第二种物品编号);
        MonoSingleton<人物属性>.Instance.金钱 += 2000;
        // Besides money, this reward subtracts 0.2 from the player's own 计时器速率.
        MonoSingleton<人物属性>.Instance.计时器速率 -= 0.2f;
    }
    public override void 敌人按钮三奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第三种物品编号);
        MonoSingleton<人物属性>.Instance.金钱 += 1000;
    }
}
