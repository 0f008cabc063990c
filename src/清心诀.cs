/*
 * On cast, calls 眩晕 on the battle logic and shows a half-second effect at the player hit anchor,
 * only while equipped skill 52 is absent; with it equipped the cast does nothing here.
 */
using UnityEngine;

public class 清心诀 : 技能
{
    
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    public override void 施法时()
    {
        if (!MonoSingleton<人物属性>.Instance.人物当前装备技能编号.Contains(52)) { 
        MonoSingleton<战斗逻辑>.Instance.眩晕();
            MonoSingleton<声音管理组件>.Instance.PlaySound(12,false,50);
            GameObject go = Instantiate(技能特效, MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
            go.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
            go.transform.SetAsFirstSibling();
            Destroy(go, 0.5f);
        }
    }
}
