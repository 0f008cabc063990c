/*
 * Enemy health bar as a singleton. Each hit lowers 当前生命, sets the fill to 当前生命 / 最大生命, and spawns
 * a 血条特效 that shows the old and new fill. The interval variant repeats this in a coroutine.
 */
using UnityEngine;
using UnityEngine.UI;

public class 敌人血条 : MonoSingleton<敌人血条>
{
    public Image 血条图片;
    public float 最大生命, 当前生命;
    public GameObject 掉血特效预制体;
    public void 敌人血条减少(float 伤害值)
    {
        当前生命 -= 伤害值;
        float 预计量 = 血条图片.fillAmount;
        float 计算量 = 当前生命 / 最大生命;
        // Example: 最大生命 200 and 当前生命 200, hit for 50, moves the fill from 1.0 to 0.75.
        // Image.fillAmount clamps to [0,1], so negative health shows an empty bar.
        血条图片.fillAmount = 计算量;
        GameObject 掉血特效 = Instantiate(掉血特效预制体, transform.parent);
        // As the first sibling, the effect draws behind the bar and the other UI under the same
        // parent.
        掉血特效.transform.SetAsFirstSibling();
        掉血特效.GetComponent<血条特效>().初始化掉血特效(计算量, 预计量);
    }

    public void 敌人血条间隔减少(float 伤害值, int 伤害次数, float 间隔时间)
    {
        StartCoroutine(敌人血条快速减少(伤害值, 伤害次数, 间隔时间));
    }

    System.Collections.IEnumerator 敌人血条快速减少(float 伤害值, int 伤害次数, float 间隔时间)
    {
        for (int i = 0; i < 伤害次数; i++)
        {
            // Real-time waits ignore Time.timeScale, and the first hit lands only after one full
            // interval.
            yield return new WaitForSecondsRealtime(间隔时间);
            当前生命 -= 伤害值;
            float 预计量 = 血条图片.fillAmount;
            float 计算量 = 当前生命 / 最大生命;
            血条图片.fillAmount = 计算量;
            GameObject 掉血特效 = Instantiate(掉血特效预制体, transform.parent);
            掉血特效.transform.SetAsFirstSibling();
            掉血特效.GetComponent<血条特效>().初始化掉血特效(计算量, 预计量);
        }
    }
}
