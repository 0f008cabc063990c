/*
 * On every attack, deals half the sum of 力量, 敏捷, 体质 and 精神 after the defense factor and heals 吸血比例
 * of it. A 暴击率 roll first adds a hit of 0.8 times that sum, 4 当前魔法, a 2-point drop in enemy 当前魔力值
 * and a larger heal.
 */
using UnityEngine;
using TMPro;

public class 虚无回响 : 技能
{

    void Start()
    {

    }

    void Update()
    {

    }
    public override void 攻击时()
    {
        if (UnityEngine.Random.value < MonoSingleton<战斗逻辑>.Instance.暴击率)
        {
            MonoSingleton<战斗逻辑>.Instance.当前魔法 += 4;
            // The crit hit divides defense by defense + 50 where the base hit below uses + 25.
            MonoSingleton<敌人血条>.Instance.敌人血条减少(((MonoSingleton<战斗逻辑>.Instance.力量 + MonoSingleton<战斗逻辑>.Instance.敏捷 + MonoSingleton<战斗逻辑>.Instance.体质 + MonoSingleton<战斗逻辑>.Instance.精神) * 0.8f) * (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 50)));
            MonoSingleton<战斗逻辑>.Instance.玩家出击动画.SetTrigger("出击");
            MonoSingleton<声音管理组件>.Instance.PlaySound(15, false, 50);
            GameObject go = Instantiate(技能特效2, MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置.position, Quaternion.identity);
            go.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
            go.transform.SetAsFirstSibling();
            Destroy(go, 0.3f);
            MonoSingleton<战斗逻辑>.Instance.出战敌人.当前魔力值 -= 2;
            // The flat 0.01 added to 吸血比例 lets this heal even when 吸血比例 is 0: a stat sum of 100 at
            // defense 0 heals 0.01 · 0.8 · 100 = 0.8.
            MonoSingleton<战斗逻辑>.Instance.人物恢复((0.01f + MonoSingleton<战斗逻辑>.Instance.吸血比例) * 0.8f * ((MonoSingleton<战斗逻辑>.Instance.力量 + MonoSingleton<战斗逻辑>.Instance.敏捷 + MonoSingleton<战斗逻辑>.Instance.体质 + MonoSingleton<战斗逻辑>.Instance.精神)) * (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 50)));
        }
        // With a stat sum of 40 and defense 0, the base hit deals 20.
        MonoSingleton<敌人血条>.Instance.敌人血条减少(((MonoSingleton<战斗逻辑>.Instance.力量 + MonoSingleton<战斗逻辑>.Instance.敏捷 + MonoSingleton<战斗逻辑>.Instance.体质 + MonoSingleton<战斗逻辑>.Instance.精神) * 0.5f) * (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)));
        MonoSingleton<战斗逻辑>.Instance.玩家出击动画.SetTrigger("出击");
        MonoSingleton<声音管理组件>.Instance.PlaySound(12, false, 50);
        GameObject go1 = Instantiate(技能特效, MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置.position, Quaternion.identity);
        go1.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
        go1.transform.SetAsFirstSibling();
        Destroy(go1, 0.3f);
        MonoSingleton<战斗逻辑>.Instance.人物恢复(MonoSingleton<战斗逻辑>.Instance.吸血比例 * ((MonoSingleton<战斗逻辑>.Instance.力量 + MonoSingleton<战斗逻辑>.Instance.敏捷 + MonoSingleton<战斗逻辑>.Instance.体质 + MonoSingleton<战斗逻辑>.Instance.精神) * 0.5f) * (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)));

    }

}
