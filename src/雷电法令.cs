/*
 * On each attack, once 感电计次 has reached 3, adds 3 to 感电计时, queues the standard 感电 interval damage
 * with 3 and 1f, shows an effect and resets 感电计次 to 0, so the counter 电击 raises fires this every
 * few attacks.
 */
using UnityEngine;
using TMPro;

public class 雷电法令 : 技能
{
    
    void Start()
    {
        
    }

    void Update()
    {

    }
    public override void 攻击时()
    {
        if (MonoSingleton<战斗逻辑>.Instance.感电计次 >= 3)
        {
            MonoSingleton<战斗逻辑>.Instance.感电计时 += 3;
            MonoSingleton<敌人血条>.Instance.敌人血条间隔减少((MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人最大生命 * (0.002f + MonoSingleton<战斗逻辑>.Instance.感电系数) + 10+ MonoSingleton<战斗逻辑>.Instance.感电系数2) * (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)), 3, 1f);
            MonoSingleton<声音管理组件>.Instance.PlaySound(15, false, 50);
            GameObject go = Instantiate(技能特效, MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置.position, Quaternion.identity);
            go.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
            go.transform.SetAsFirstSibling();
            Destroy(go, 0.5f);
            MonoSingleton<战斗逻辑>.Instance.感电计次 = 0;
        }
    }
}
