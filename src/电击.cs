/*
 * On every attack, raises 感电计次 and 感电计时, deals 10% of 血条.最大生命 after defense, queues one tick of 感电
 * interval damage and heals by a share of 敌人最大生命 times 吸血比例. A 暴击率 roll first adds three ticks, an
 * extra 感电计次, 2 当前魔法 and a 暴击倍率-scaled hit and heal.
 */
using UnityEngine;

public class 电击 : 技能
{
   
    void Start()
    {
       
    }

    void Update()
    {

    }
    public override void 攻击时()
    {
        // 雷电法令 fires once this counter reaches 3, and a crit makes one attack count twice.
        MonoSingleton<战斗逻辑>.Instance.感电计次 += 1;
        if (UnityEngine.Random.value < MonoSingleton<战斗逻辑>.Instance.暴击率)
        {
            MonoSingleton<战斗逻辑>.Instance.感电计时 += 3;
            // Per tick the amount is 敌人最大生命·(0.002 + 感电系数) + 10 + 感电系数2 before defense: max life
            // 1000 with both coefficients 0 gives 12, passed here with 3 and 1f.
            MonoSingleton<敌人血条>.Instance.敌人血条间隔减少(((MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人最大生命 * (0.002f + MonoSingleton<战斗逻辑>.Instance.感电系数)) + 10 + MonoSingleton<战斗逻辑>.Instance.感电系数2) * (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)), 3, 1f);
            MonoSingleton<战斗逻辑>.Instance.感电计次 += 1;
            MonoSingleton<战斗逻辑>.Instance.当前魔法 += 2;
            // This hit scales the player's own 血条.最大生命, not the enemy's, by 0.1 and 暴击倍率.
            MonoSingleton<敌人血条>.Instance.敌人血条减少((MonoSingleton<血条>.Instance.最大生命 * 0.1f) * (MonoSingleton<战斗逻辑>.Instance.暴击倍率)*  (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)));
            MonoSingleton<战斗逻辑>.Instance.玩家出击动画.SetTrigger("出击");
            MonoSingleton<声音管理组件>.Instance.PlaySound(8, false, 50);
            GameObject go1 = Instantiate(技能特效2, MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置.position, Quaternion.identity);
            go1.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
            go1.transform.SetAsFirstSibling();
            Destroy(go1, 0.3f);
            MonoSingleton<战斗逻辑>.Instance.人物恢复((MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人最大生命 * 0.02f) * (MonoSingleton<战斗逻辑>.Instance.吸血比例) * (MonoSingleton<战斗逻辑>.Instance.暴击倍率) * (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)));
        }
        MonoSingleton<敌人血条>.Instance.敌人血条减少((MonoSingleton<血条>.Instance.最大生命 * 0.1f) *  (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)));
        MonoSingleton<战斗逻辑>.Instance.玩家出击动画.SetTrigger("出击");
        MonoSingleton<声音管理组件>.Instance.PlaySound(4, false, 50);
        GameObject go = Instantiate(技能特效, MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置.position, Quaternion.identity);
        go.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
        go.transform.SetAsFirstSibling();
        MonoSingleton<战斗逻辑>.Instance.人物恢复((MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人最大生命 * 0.01f) *  (MonoSingleton<战斗逻辑>.Instance.吸血比例)* (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)));
        Destroy(go, 0.3f);
        MonoSingleton<敌人血条>.Instance.敌人血条间隔减少(((MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人最大生命 * (0.002f + MonoSingleton<战斗逻辑>.Instance.感电系数)) + 10+ MonoSingleton<战斗逻辑>.Instance.感电系数2) * (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)), 1, 1f);
        MonoSingleton<战斗逻辑>.Instance.感电计时 += 1;
    }

}
