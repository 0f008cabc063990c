/*
 * On every attack, deals a base hit of 0.5·力量 + 精神 after the defense factor and heals 吸血比例 of it.
 * With a 暴击率 chance it first lands an extra hit multiplied by 暴击倍率, with its own heal, sound and
 * effect. Each hit lowers enemy 当前魔力值 and raises the player's 当前魔法.
 */
using UnityEngine;
using TMPro;

public class 水刃 : 技能
{
    private void Start()
    {

    }

    private void Update()
    {

    }
    public override void 攻击时()
    {
        // Owning item 77 adds one more 当前魔法 per attack, whether or not the roll below crits.
        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(77))
        {
            MonoSingleton<战斗逻辑>.Instance.当前魔法 += 1;
        }
        // Random.value lies in [0, 1], so a 暴击率 of 0.25 crits about one attack in four; the crit
        // comes on top of the base hit below rather than replacing it.
        if (UnityEngine.Random.value < MonoSingleton<战斗逻辑>.Instance.暴击率)
        {
            MonoSingleton<战斗逻辑>.Instance.当前魔法 += 4;
            MonoSingleton<敌人血条>.Instance.敌人血条减少(((MonoSingleton<战斗逻辑>.Instance.力量 * 0.5f + MonoSingleton<战斗逻辑>.Instance.精神) * MonoSingleton<战斗逻辑>.Instance.暴击倍率) * (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)));
            MonoSingleton<战斗逻辑>.Instance.出战敌人.当前魔力值 -= 3;
            MonoSingleton<战斗逻辑>.Instance.玩家出击动画.SetTrigger("出击");
            MonoSingleton<声音管理组件>.Instance.PlaySound(7, false, 50);
            GameObject go2 = Instantiate(技能特效2, MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置.position, Quaternion.identity);
            go2.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
            go2.transform.SetAsFirstSibling();
            Destroy(go2, 0.3f);

            // The heal recomputes the crit damage with the same formula: 力量 10, 精神 5, 暴击倍率 2 and
            // defense 0 give 20 damage, so 吸血比例 0.1 heals 2.
            MonoSingleton<战斗逻辑>.Instance.人物恢复(MonoSingleton<战斗逻辑>.Instance.吸血比例 * ((MonoSingleton<战斗逻辑>.Instance.力量 * 0.5f + MonoSingleton<战斗逻辑>.Instance.精神) * MonoSingleton<战斗逻辑>.Instance.暴击倍率) * (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)));
        }
        MonoSingleton<敌人血条>.Instance.敌人血条减少(((MonoSingleton<战斗逻辑>.Instance.力量 * 0.5f + MonoSingleton<战斗逻辑>.Instance.精神)) * (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)));
        MonoSingleton<战斗逻辑>.Instance.玩家出击动画.SetTrigger("出击");
        MonoSingleton<战斗逻辑>.Instance.出战敌人.当前魔力值 -= 1;
        MonoSingleton<战斗逻辑>.Instance.当前魔法 += 1;
        MonoSingleton<声音管理组件>.Instance.PlaySound(0, false, 50);
        
            GameObject go1 = Instantiate(技能特效, MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置.position, Quaternion.identity);
            go1.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
            go1.transform.SetAsFirstSibling();
            Destroy(go1, 0.3f);
        MonoSingleton<战斗逻辑>.Instance.人物恢复(MonoSingleton<战斗逻辑>.Instance.吸血比例 * ((MonoSingleton<战斗逻辑>.Instance.力量*0.5f + MonoSingleton<战斗逻辑>.Instance.精神)) * (1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)));

    }

}
