/*
 * On cast while equipped skill 29 is present, adds 5 to 感电计时, deals 10% of 敌人最大生命 after defense,
 * queues the standard 感电 interval damage with 5 and 1f, and plays the attack animation, a sound
 * and an effect; without skill 29 the cast does nothing here.
 */
using UnityEngine;

public class 雷电禁令 : 技能
{
    void Start()
    {

    }

    void Update()
    {

    }
    public override void 施法时()
    {
        if (MonoSingleton<人物属性>.Instance.人物当前装备技能编号.Contains(29)){
            MonoSingleton<战斗逻辑>.Instance.感电计时 += 5;
            // Max life 1000 at defense 0 takes 100 now, plus 12 per tick when both coefficients
            // are 0.
            MonoSingleton<敌人血条>.Instance.敌人血条减少((MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人最大生命 * (0.1f)) * (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)));
            MonoSingleton<敌人血条>.Instance.敌人血条间隔减少(((MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人最大生命 * (0.002f + MonoSingleton<战斗逻辑>.Instance.感电系数)) + 10 + MonoSingleton<战斗逻辑>.Instance.感电系数2) * (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)), 5, 1f);
            MonoSingleton<战斗逻辑>.Instance.玩家出击动画.SetTrigger("出击");
            MonoSingleton<声音管理组件>.Instance.PlaySound(5, false, 50);
            GameObject go = Instantiate(技能特效, MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置.position, Quaternion.identity);
            go.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
            go.transform.SetAsFirstSibling();
            Destroy(go, 0.8f);
        }
    }
}
