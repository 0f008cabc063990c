/*
 * Raises 体质, 力量, 敏捷 and 精神 by 4 on cast and by 1 on each chance-on-attack or chance-on-hit
 * trigger, so repeated triggers keep adding. Each path then passes the same amount to 获取体质时, 获取精神时
 * and 获取敏捷时, plays sound 19 and shows a 0.7-second effect at the player hit anchor.
 */
using UnityEngine;
using TMPro;

public class 虚无印记 : 技能
{

    void Start()
    {
        
    }

    void Update()
    {

    }
    public override void 施法时()
    {
        MonoSingleton<战斗逻辑>.Instance.体质 += 4;
        MonoSingleton<战斗逻辑>.Instance.力量 += 4;
        MonoSingleton<战斗逻辑>.Instance.敏捷 += 4;
        MonoSingleton<战斗逻辑>.Instance.精神 += 4;
        // Only three gain hooks are called; 力量 rises with no matching call, here and in both other
        // paths.
        MonoSingleton<战斗逻辑>.Instance.获取体质时(4);
        MonoSingleton<战斗逻辑>.Instance.获取精神时(4);
        MonoSingleton<战斗逻辑>.Instance.获取敏捷时(4);        
        MonoSingleton<声音管理组件>.Instance.PlaySound(19, false, 50);
        GameObject go1 = Instantiate(技能特效, MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
        go1.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
        go1.transform.SetAsFirstSibling();
        Destroy(go1, 0.7f);

    }
    /// <summary>
    /// The two chance hooks share one body: the same +1 to each stat, the same hooks, sound and
    /// effect.
    /// </summary>
    public override void 攻击时几率()
    {
        MonoSingleton<战斗逻辑>.Instance.体质 += 1;
        MonoSingleton<战斗逻辑>.Instance.力量 += 1;
        MonoSingleton<战斗逻辑>.Instance.敏捷 += 1;
        MonoSingleton<战斗逻辑>.Instance.精神 += 1;
        MonoSingleton<战斗逻辑>.Instance.获取体质时(1);
        MonoSingleton<战斗逻辑>.Instance.获取精神时(1);
        MonoSingleton<战斗逻辑>.Instance.获取敏捷时(1);
        MonoSingleton<声音管理组件>.Instance.PlaySound(19, false, 50);
        // Parenting to the anchor makes the effect follow it until it is destroyed after 0.7
        // seconds.
        GameObject go1 = Instantiate(技能特效, MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
        go1.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
        go1.transform.SetAsFirstSibling();
        Destroy(go1, 0.7f);
    }
    public override void 受伤时几率()
    {
        MonoSingleton<战斗逻辑>.Instance.体质 += 1;
        MonoSingleton<战斗逻辑>.Instance.力量 += 1;
        MonoSingleton<战斗逻辑>.Instance.敏捷 += 1;
        MonoSingleton<战斗逻辑>.Instance.精神 += 1;
        MonoSingleton<战斗逻辑>.Instance.获取体质时(1);
        MonoSingleton<战斗逻辑>.Instance.获取精神时(1);
        MonoSingleton<战斗逻辑>.Instance.获取敏捷时(1);
        MonoSingleton<声音管理组件>.Instance.PlaySound(19, false, 50);
        GameObject go1 = Instantiate(技能特效, MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
        go1.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
        go1.transform.SetAsFirstSibling();
        Destroy(go1, 0.7f);
    }
}
