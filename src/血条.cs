/*
 * Player health bar as a singleton, the counterpart of 敌人血条. 玩家血条减少(float) lowers 当前生命, sets the
 * fill to 当前生命 / 最大生命, and spawns a 血条特效 behind the bar. The overload that takes an int updates
 * health and fill only. 玩家血条间隔减少 repeats the first path in a coroutine.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class 血条 : MonoSingleton<血条>
{
    public Image 血条图片;
    public float 最大生命, 当前生命;
    public GameObject 掉血特效预制体;

    #region 血条减少:不考虑时间
    /// <summary>
    /// Example: 最大生命 100 and 当前生命 80, hit for 30, leaves 50, so the fill moves from 0.8 to 0.5 and
    /// the effect gets (0.5, 0.8).
    /// </summary>
    public void 玩家血条减少(float 伤害值)
    {
        当前生命 -= 伤害值;
        float 预计值 = 血条图片.fillAmount;
        float 计算值 = 当前生命 / 最大生命;
        血条图片.fillAmount = 计算值;
        GameObject 掉血特效 = Instantiate(掉血特效预制体, transform.parent);
        掉血特效.transform.SetAsFirstSibling();
        掉血特效.GetComponent<血条特效>().初始化掉血特效(计算值, 预计值);
        // Logs the effect's parent each time a hit is taken.
        print(掉血特效.transform.parent);
    }
    #endregion
    #region 血条按时间减少
    /// <summary>
    /// Spawns no effect, so the fill jumps to the new value with no animation.
    /// </summary>
    public void 玩家血条减少(float 伤害值,int 时间)
    {
        当前生命 -= 伤害值;
        float 计算值 = 当前生命 / 最大生命;
        血条图片.fillAmount = 计算值;
    }
    #endregion

    #region 血条快速减少
    public void 玩家血条间隔减少(float 伤害值, int 伤害次数, float 间隔时间)
    {
        StartCoroutine(玩家血条快速减少(伤害值, 伤害次数, 间隔时间));
    }

    System.Collections.IEnumerator 玩家血条快速减少(float 伤害值, int 伤害次数, float 间隔时间)
    {
        for (int i = 0; i < 伤害次数; i++)
        {
            // Waits in real time, so pausing with timeScale 0 doesn't delay the hits.
            yield return new WaitForSecondsRealtime(间隔时间);
            当前生命 -= 伤害值;
            float 预计值 = 血条图片.fillAmount;
            float 计算值 = 当前生命 / 最大生命;
            血条图片.fillAmount = 计算值;
            GameObject 掉血特效 = Instantiate(掉血特效预制体, transform.parent);
            掉血特效.transform.SetAsFirstSibling();
            掉血特效.GetComponent<血条特效>().初始化掉血特效(计算值, 预计值);
        }
    }
    #endregion

    void Awake()
    {
        
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
