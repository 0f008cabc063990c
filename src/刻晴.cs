/*
 * 刻晴 is an enemy whose stats scale with the current day. Its crit and spell use 玩家血条间隔减少 instead
 * of a single 玩家血条减少 call. 攻击时 picks a crit or a plain hit by chance, charges 当前魔力值 and plays a
 * matching effect; 施法时 deals damage without adding mana. Its third reward is a trade that costs
 * money and an item and grants skill 53.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class 刻晴 : 敌人数据
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
     
    }
    public override void 敌人初始化()
    {
        敌人最大生命 = 敌人最大生命基础值 + 敌人最大生命天数系数 * MonoSingleton<人物属性>.Instance.当前天数;
        敌人攻击 = 敌人攻击力基础值 + MonoSingleton<人物属性>.Instance.当前天数*敌人攻击力天数系数;
        敌人暴击倍率 = 敌人暴击倍率基础值 + MonoSingleton<人物属性>.Instance.当前天数*敌人暴击倍率天数系数;
        敌人防御 = 敌人防御力基础值 + 敌人防御力天数系数 * MonoSingleton<人物属性>.Instance.当前天数 - MonoSingleton<人物属性>.Instance.无视防御;
        伤害比例 = 1-MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25);
        敌人计时器 = 0;
        当前魔力值 = 0;
        计时器速率 = 2.2f;
    }

    public override void 攻击时()
    {
        if (UnityEngine.Random.value < 敌人暴击率)
        {
            // On a crit, 0.6 × 敌人攻击 after the defense factor goes to 玩家血条间隔减少 with the values 4
            // and 0.3f. A plain hit instead deals the full 敌人攻击 at once.
            MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击*0.6f*(1-MonoSingleton<战斗逻辑>.Instance.防御/(MonoSingleton<战斗逻辑>.Instance.防御+25)),4,0.3f);
            MonoSingleton<声音管理组件>.Instance.PlaySound(5,false,50);
            当前魔力值 += 攻击恢复魔法*2;
            播放特效动画(2);
        }
        else
        {
            MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击*(1-MonoSingleton<战斗逻辑>.Instance.防御/(MonoSingleton<战斗逻辑>.Instance.防御+25)));
            MonoSingleton<声音管理组件>.Instance.PlaySound(9,false,50);
            播放特效动画(1);
            当前魔力值 += 攻击恢复魔法;
        }
    }

    public override void 施法时()
    {
        // The spell passes 0.9 × 敌人攻击 after the defense factor, together with 6 and 0.7f.
        MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击*0.9f*(1-MonoSingleton<战斗逻辑>.Instance.防御/(MonoSingleton<战斗逻辑>.Instance.防御+25)),6,0.7f);
        播放特效动画(3);
        MonoSingleton<声音管理组件>.Instance.PlaySound(6,false,50);
    }
    /// <summary>
    /// 播放敌人特效动画
    /// 1:普通受击效果
    /// 2:暴击受击效果
    /// </summary>
    public void 播放特效动画(int 特效编号)
    {
        // Numbers 1 to 3 map to 特效列表[0..2], and any other number spawns nothing. The crit and
        // spell effects last 0.53 s, the plain one 0.5 s.
        switch (特效编号)
        {
            case 1:
                GameObject 普通特效 = GameObject.Instantiate(特效列表[0],MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position,Quaternion.identity);
                普通特效.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                普通特效.transform.SetAsFirstSibling();
                GameObject.Destroy(普通特效,0.5f);
                break;
            case 2:
                GameObject 暴击特效 = GameObject.Instantiate(特效列表[1],MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position,Quaternion.identity);
                暴击特效.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                暴击特效.transform.SetAsFirstSibling();
                GameObject.Destroy(暴击特效,0.53f);
                break;
            case 3:
                GameObject 施法特效 = GameObject.Instantiate(特效列表[2],MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position,Quaternion.identity);
                施法特效.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                施法特效.transform.SetAsFirstSibling();
                GameObject.Destroy(施法特效,0.53f);
                break;
        }
    }

    public override void 敌人按钮一奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第一种物品编号);
        // This choice also raises 力量 by 3.
        MonoSingleton<人物属性>.Instance.力量 += 3;
    }

    public override void 敌人按钮二奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第二种物品编号);
    }

    public override void 敌人按钮三奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第三种物品编号);
        // This choice deducts 1944 金钱 and drops one copy of item 15. List.Remove removes only the
        // first match and does nothing if the id is absent.
        MonoSingleton<人物属性>.Instance.金钱-=1944;
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Remove(15);
        // The player's own 计时器速率 grows by 0.2.
        MonoSingleton<人物属性>.Instance.计时器速率+=0.2f;
        // Skill 53 is registered in three places. The 技能 component from entry 53 of 技能特效表's 特效列表
        // goes into 人物当前拥有技能, and the id 53 is added to both the owned and the equipped id lists.
        MonoSingleton<人物属性>.Instance.人物当前拥有技能.Add(MonoSingleton<技能特效表>.Instance.特效列表[53].GetComponent<技能>());
        MonoSingleton<人物属性>.Instance.人物当前拥有技能编号.Add(53);
        MonoSingleton<人物属性>.Instance.人物当前装备技能编号.Add(53);
    }
}
