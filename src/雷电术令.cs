/*
 * On cast, raises 感电系数 by 0.001 and 感电系数2 by 10; in the 感电 tick formulas of 电击 and the other 雷电
 * skills each cast adds 1 per 1000 敌人最大生命 plus 10.
 */
using UnityEngine;
using TMPro;

public class 雷电术令 : 技能
{
    
    void Start()
    {
        
    }

    void Update()
    {

    }
    public override void 施法时()
    {
        MonoSingleton<战斗逻辑>.Instance.感电系数 += 0.001f;
        MonoSingleton<战斗逻辑>.Instance.感电系数2 += 10;
        MonoSingleton<声音管理组件>.Instance.PlaySound(12, false, 50);
        GameObject go = Instantiate(技能特效, MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
        go.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
        go.transform.SetAsFirstSibling();
        Destroy(go, 0.3f);
    }
}
