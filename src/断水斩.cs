/*
 * When its chance-on-attack hook fires, deals twice 精神 as damage scaled by the defense factor 1 -
 * D/(D + 25), lowers the enemy's 当前魔力值 by 3, raises the player's 当前魔法 by 3, then plays a sound and
 * a 0.7-second effect at the enemy hit anchor.
 */
using UnityEngine;
using TMPro;

public class 断水斩 : 技能
{
    
    void Start()
    {
        
    }

    void Update()
    {

    }
    public override void 攻击时几率()
    {
        MonoSingleton<敌人血条>.Instance.敌人血条减少((MonoSingleton<战斗逻辑>.Instance.精神 * 2) * (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)));
        MonoSingleton<战斗逻辑>.Instance.出战敌人.当前魔力值 -= 3;
        MonoSingleton<战斗逻辑>.Instance.当前魔法 += 3;
        MonoSingleton<声音管理组件>.Instance.PlaySound(8,false,50);
        GameObject go = Instantiate(技能特效, MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置.position, Quaternion.identity);
        go.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
        go.transform.SetAsFirstSibling();
        Destroy(go, 0.7f);
    }
}
