/*
 * On cast, only while equipped skill 29 is present and 感电计时 is at least 100 and below 300, sets
 * 感电计时 to 400 and queues 200 interval hits passed with 0.5f, then plays a sound and a 1.5-second
 * effect at the player anchor.
 */
using UnityEngine;

public class 雷电力场 : 技能
{
    
    void Start()
    {
   
    }

    void Update()
    {

    }
    public override void 施法时()
    {
        if (MonoSingleton<人物属性>.Instance.人物当前装备技能编号.Contains(29))
        {
                    if (MonoSingleton<战斗逻辑>.Instance.感电计时 >= 100 && MonoSingleton<战斗逻辑>.Instance.感电计时 < 300)
                    {
                         // 400 lies outside the checked range, so an immediate second cast finds
                         // nothing to do.
                         MonoSingleton<战斗逻辑>.Instance.感电计时 = 400;
                         // Unlike the other 感电 ticks, this amount halves both coefficients and
                         // skips the defense factor.
                         MonoSingleton<敌人血条>.Instance.敌人血条间隔减少((MonoSingleton<战斗逻辑>.Instance.感电系数2 * 0.5f + 5 + MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人最大生命 * (0.005f + (MonoSingleton<战斗逻辑>.Instance.感电系数 * 0.5f))), 200, (0.5f));
                         MonoSingleton<声音管理组件>.Instance.PlaySound(17, false, 50);
                         GameObject go = Instantiate(技能特效, MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                         go.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                         go.transform.SetAsFirstSibling();
                         Destroy(go, 1.5f);
                    }
        }
    }
}
