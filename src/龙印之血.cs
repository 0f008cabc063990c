/*
 * On death, shows a one-second effect at the player hit anchor and heals the player by 3 × 体质, so
 * 体质 20 heals 60.
 */
using UnityEngine;
using TMPro;

public class 龙印之血 : 技能
{
  

    void Start()
    {
        
    }

    void Update()
    {

    }
    public override void 死亡时()
    {
        GameObject go1 = Instantiate(技能特效, MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
        go1.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
        go1.transform.SetAsFirstSibling();
        Destroy(go1, 1f);
        MonoSingleton<战斗逻辑>.Instance.人物恢复(MonoSingleton<战斗逻辑>.Instance.体质 * 3);


    }
}
