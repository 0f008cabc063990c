/*
 * On cast, queues interval damage of half the four-stat sum after the defense factor, passed with
 * 10 and 0.1f, calls 敌人停止计时, and takes 200 from 当前魔法, then plays a sound and a 1.2-second effect.
 */
using UnityEngine;
using TMPro;

public class 虚空爆炸 : 技能
{
    
    void Start()
    {
        
    }

    void Update()
    {

    }
    public override void 施法时()
    {
        MonoSingleton<敌人血条>.Instance.敌人血条间隔减少(((MonoSingleton<战斗逻辑>.Instance.力量 + MonoSingleton<战斗逻辑>.Instance.敏捷 + MonoSingleton<战斗逻辑>.Instance.体质 + MonoSingleton<战斗逻辑>.Instance.精神)*0.5f)*(1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25)), 10, 0.1f);
        MonoSingleton<战斗逻辑>.Instance.敌人停止计时();
        MonoSingleton<战斗逻辑>.Instance.当前魔法 -= 200;
        MonoSingleton<声音管理组件>.Instance.PlaySound(8, false, 50);
        GameObject go = Instantiate(技能特效, MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置.position, Quaternion.identity);
        go.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.敌人受击特效位置);
        go.transform.SetAsFirstSibling();
        Destroy(go, 1.2f);
    }
}
