/*
 * Enemy definition built on 技能, so an enemy gets the same hit, attack, cast and interval hooks. It
 * holds paired 基础值 and 天数系数 stat fields beside the current 敌人最大生命, 敌人攻击 and 敌人防御 values, plus item
 * numbers and texts for a battle event's buttons and rewards. 敌人初始化 and the three reward methods
 * do nothing unless a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class 敌人数据 : 技能
{
    #region 基础属性
    public string 敌人姓名;
    public float 敌人最大生命基础值;
    public float 敌人最大生命天数系数;
    public float 敌人攻击力基础值;
    public float 敌人攻击力天数系数;
    public float 敌人防御力基础值;
    public float 敌人防御力天数系数;
    public float 敌人暴击倍率基础值;
    public float 敌人暴击倍率天数系数;
    public float 敌人最大生命;
    public float 敌人攻击;
    public float 敌人防御;
    public float 伤害比例;
    public float 敌人攻击间隔;
    public float 敌人计时器;
    /// <summary>
    /// Range only limits the Inspector slider; values set from code are not clamped.
    /// </summary>
    [Range(0, 5)]public float 计时器速率;
    [Range(0, 1)] public float 敌人暴击率;
    public float 敌人暴击倍率;
    public float 当前魔力值;
    public float 攻击恢复魔法;
    public int 额外金钱;
    public List<GameObject> 特效列表;
    #endregion

    #region 随机战斗按钮及奖励
    //战斗开始事件描述
    public string 战斗开始描述;
    //战斗开始按钮描述
    public string 战斗开始按钮描述;
    //解锁按钮三所需物品
    public int 解锁按钮三所需物品编号;
    //解锁按钮三所需成就
    public int 解锁按钮三所需成就编号;
    //战斗结束后掉落物品
    public int 战斗胜利后掉落第一种物品编号;
    /// <summary>
    /// Item numbers to drop after a win, matched by 奖励一描述 to 奖励三描述 below.
    /// </summary>
    public int 战斗胜利后掉落第二种物品编号;
    public int 战斗胜利后掉落第三种物品编号;
    public string 奖励一描述;
    public string 奖励二描述;
    public string 奖励三描述;
    //战斗胜利后特殊物品掉落以及描述
    public string 战斗胜利特殊奖励一描述;
    public string 战斗胜利特殊奖励二描述;
    public string 战斗胜利隐藏奖励描述;
    #endregion
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Empty here; a subclass overrides it to set this enemy's values.
    /// </summary>
    public virtual void 敌人初始化()
    {

    }

    /// <summary>
    /// Called for a specific button choice; empty unless a subclass overrides it.
    /// </summary>
    public virtual void 敌人按钮一奖励()
    {

    }

    public virtual void 敌人按钮二奖励()
    {
        
    }

    public virtual void 敌人按钮三奖励()
    {
        
    }
}
