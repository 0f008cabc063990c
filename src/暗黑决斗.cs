/*
 * Sets up an enemy whose cast depends on its remaining life in 敌人血条.当前生命. The cast hits hard above
 * 5000 and drains stats above 3000. Below that it makes up to two large self-heals, counted by
 * 回血次数, and after those a small heal that can repeat. Crits and 攻击时几率 also lower the player's 战斗逻辑
 * stats and timer speed, and these losses add up with every call. Several hits use 1 - D/(D+50) in
 * place of 25. Buttons one and two set an achievement state and call 返回开始界面.
 */
using System;
using UnityEngine;
public class 暗黑决斗 : 敌人数据
{
    /// <summary>
    /// Large heals left; set to 2 in 敌人初始化 and lowered by one in each heal branch of 施法时.
    /// </summary>
    public int 回血次数;
    public override void 敌人初始化()
    {
        敌人最大生命 = 敌人最大生命基础值 + 敌人最大生命天数系数 * MonoSingleton<人物属性>.Instance.当前天数;
        敌人攻击 = 敌人攻击力基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人攻击力天数系数;
        敌人暴击倍率 = 敌人暴击倍率基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人暴击倍率天数系数;
        敌人防御 = 敌人防御力基础值 + 敌人防御力天数系数 * MonoSingleton<人物属性>.Instance.当前天数 - MonoSingleton<人物属性>.Instance.无视防御;
        伤害比例 = 1f - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25f);
        敌人计时器 = 0f;
        当前魔力值 = 0f;
        // Each call to 敌人初始化 restores all three instance values that the heal branch changes:
        // 回血次数, 计时器速率 and 攻击恢复魔法.
        回血次数 = 2;
        计时器速率 = 2.2f;
        攻击恢复魔法 = 15f;
    }

    public override void 攻击时()
    {

        if (UnityEngine.Random.value < 敌人暴击率)
        {
            // The constant 50 lets more damage through than 25. At 防御 50 the factor is 1 - 50/100
            // = 0.5, not 1 - 50/75 ≈ 0.33.
            MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击*0.6f*(1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50f)),3,0.1f);
            MonoSingleton<声音管理组件>.Instance.PlaySound(5, false, 50);
            当前魔力值 += 攻击恢复魔法*1.5f;
            播放特效动画(2);
            // These reductions stack on every crit, and this method sets no floor for them.
            MonoSingleton<战斗逻辑>.Instance.能量恢复 -= 0.2f;
            MonoSingleton<战斗逻辑>.Instance.体质 -= 1f;
            MonoSingleton<战斗逻辑>.Instance.精神 -= 1f;
            MonoSingleton<战斗逻辑>.Instance.力量 -= 1f;
            MonoSingleton<战斗逻辑>.Instance.敏捷 -= 1f;
         
        }
        else
        {
            MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25f)));
            MonoSingleton<声音管理组件>.Instance.PlaySound(4, false, 50);
            播放特效动画(1);
            当前魔力值 += 攻击恢复魔法;
        }
    
    }

    public override void 攻击时几率()
    {
        // Twice 敌人攻击 with the constant 50. Each call also lowers 战斗逻辑.计时器速率 by 0.01.
        MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击*2f * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50f)));
        MonoSingleton<战斗逻辑>.Instance.计时器速率 -= 0.01f;
        播放特效动画(5);
        MonoSingleton<声音管理组件>.Instance.PlaySound(12, false, 50);

    }




    public override void 施法时()
    {
        // The branches are tested in order, so the heal only comes once life is at or below 3000.
        // At 2500 with 回血次数 2, the heal lifts life to 7500, and the next cast takes this first
        // branch again.
        if (MonoSingleton<敌人血条>.Instance.当前生命 > 5000f)
        {
            MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 *0.22f*(1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50f)),8,0.2f);
            // A count is only cut when it is at least 2, so neither goes below zero; a count of 1
            // is left as it is.
            if (MonoSingleton<人物属性>.Instance.生命药水数量>1)
            {
                MonoSingleton<人物属性>.Instance.生命药水数量 -= 2;
            }
            if (MonoSingleton<人物属性>.Instance.魔法药水数量 > 1)
            {
                MonoSingleton<人物属性>.Instance.魔法药水数量 -= 2;
            }
            // Called after both counts are handled, whether or not either one changed.
            MonoSingleton<战斗逻辑>.Instance.刷新药水数量();
            播放特效动画(3);
            MonoSingleton<声音管理组件>.Instance.PlaySound(8, false, 50);
           
            


        }
        else if (MonoSingleton<敌人血条>.Instance.当前生命 > 3000f)
        {
            MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击*0.2f * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50f)), 30, 0.1f);
            MonoSingleton<战斗逻辑>.Instance.体质 -= 1f;
            MonoSingleton<战斗逻辑>.Instance.精神 -= 1f;
            MonoSingleton<战斗逻辑>.Instance.力量 -= 1f;
            MonoSingleton<战斗逻辑>.Instance.敏捷 -= 1f;
            // This lowers 人物属性.计时器速率, not the 战斗逻辑 value that 攻击时几率 lowers.
            MonoSingleton<人物属性>.Instance.计时器速率 -= 0.01f;
            播放特效动画(4);
            MonoSingleton<声音管理组件>.Instance.PlaySound(2, false, 50);
        }
        else if (回血次数 > 0)
        {
            MonoSingleton<敌人血条>.Instance.当前生命 += 5000f;
            // Takes a fifth of 血条.最大生命 and ignores defense: a 最大生命 of 1000 loses 200.
            MonoSingleton<血条>.Instance.玩家血条减少(MonoSingleton<血条>.Instance.最大生命 * 0.2f);
            回血次数 -= 1;
            播放特效动画(6);
            计时器速率 += 0.1f;
            攻击恢复魔法 += 2f;
            // A lower player 防御 raises the factor in every later formula that reads it, with
            // either constant.
            MonoSingleton<战斗逻辑>.Instance.防御 -= 5f;
            MonoSingleton<声音管理组件>.Instance.PlaySound(20, false, 50);
        }
        else
        {
            MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * 0.5f * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50f)), 10, 0.2f);
            播放特效动画(4);
            // Nothing limits this branch, so each cast after the heals run out adds 800 life.
            MonoSingleton<敌人血条>.Instance.当前生命 += 800f;
            MonoSingleton<声音管理组件>.Instance.PlaySound(2, false, 50);
        }
 
    }



    public void 播放特效动画(int 特效编号)
    {
        switch (特效编号)
        {
            case 1:
                GameObject 特效1 = Instantiate(特效列表[0], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效1.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效1.transform.SetAsFirstSibling();
                Destroy(特效1, 0.5f);
                return;
            case 2:
                GameObject 特效2 = Instantiate(特效列表[1], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效2.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效2.transform.SetAsFirstSibling();
                Destroy(特效2, 0.5f);
                return;
            case 3:
                GameObject 特效3 = Instantiate(特效列表[2], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效3.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效3.transform.SetAsFirstSibling();
                Destroy(特效3, 0.5f);
                return;
            case 4:
                GameObject 特效4 = Instantiate(特效列表[3], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效4.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效4.transform.SetAsFirstSibling();
                Destroy(特效4, 0.5f);
                return;
            case 5:
                GameObject 特效5 = Instantiate(特效列表[4], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效5.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效5.transform.SetAsFirstSibling();
                Destroy(特效5, 0.5f);
                return;
            case 6:
                // Only effect 6, which the heal branch plays, is placed at 敌人受击特效位置; the others go
                // to the player's position.
                GameObject 特效6 = Instantiate(特效列表[5], MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置.position, Quaternion.identity);
                特效6.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
                特效6.transform.SetAsFirstSibling();
                Destroy(特效6, 0.5f);
                return;
            case 7:
                GameObject 特效7 = Instantiate(特效列表[6], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效7.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效7.transform.SetAsFirstSibling();
                Destroy(特效7, 0.5f);
                return;
            case 8:
                GameObject 特效8 = Instantiate(特效列表[7], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效8.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效8.transform.SetAsFirstSibling();
                Destroy(特效8, 0.5f);
                return;
            default:
                return;
        }
    }

    public override void 敌人按钮一奖励()
    {

        // Buttons one and two differ only in which 成就通关方式 state they set to 2, and neither adds a
        // drop.
        MonoSingleton<人物属性>.Instance.成就通关方式1状态 = 2;

        MonoSingleton<战斗逻辑>.Instance.返回开始界面();

    }

    public override void 敌人按钮二奖励()
    {
        MonoSingleton<人物属性>.Instance.成就通关方式6状态 = 2;

        MonoSingleton<战斗逻辑>.Instance.返回开始界面();
    }

    public override void 敌人按钮三奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第三种物品编号);
        
    }
}   
