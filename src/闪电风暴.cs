/*
 * On cast, runs the 攻击时 of 特效列表 entry 29, then removes 2% of the enemy bar's 最大生命 with no defense
 * factor.
 */
using UnityEngine;
using TMPro;

public class 闪电风暴 : 技能
{
    

    void Start()
    {
        
    }

    void Update()
    {

    }
    public override void 施法时()
    {
        MonoSingleton<技能特效表>.Instance.特效列表[29].GetComponent<技能>().攻击时();
        MonoSingleton<敌人血条>.Instance.敌人血条减少(MonoSingleton<敌人血条>.Instance.最大生命 * 0.02f);
    }
}
