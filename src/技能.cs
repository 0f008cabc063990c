/*
 * Base component for skills. Outside code calls the public 调用 entry points. Each one runs an
 * always-on virtual hook, and the 受伤, 攻击, 施法 and interval paths also run a 几率 hook when a random
 * roll succeeds. Every virtual hook is empty here, so subclasses supply the behaviour. 间隔一段时间调用
 * alone keeps state across frames, in the private timer and counter.
 */
using UnityEngine;

/// <summary>
/// Lets callers run the on-hit hooks through the interface instead of through the concrete class.
/// </summary>
public interface 技能接口
{
    public void 受伤时调用();
}

public class 技能:MonoBehaviour,技能接口
{
    public string 技能名称; //在物品栏显示的名称
    public string 技能描述; //用于在物品栏展示的技能描述
    public int 技能编号;

    private float 间隔计时器;
    private int 计数器;

    public float 间隔时间;
    public int 执行次数;
    public bool 是否开启间隔调用;
    public float 感电系数;
    [Range(0,1)]public float 受伤时触发几率;
    [Range(0, 1)] public float 攻击时触发几率;
    [Range(0,1)]public float 间隔时触发几率;
    [Range(0, 1)] public float 施法时触发几率;

    //特效物体
    public GameObject 技能特效, 技能特效2, 技能特效3;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    #region 受伤调用
    public void 受伤时调用()
    {
        受伤时();
        // Random.value is in [0,1], so a chance of 0 never fires and a chance of 1 fires on nearly
        // every call; the plain hook has already run either way.
        if (Random.value < 受伤时触发几率)
        {
            受伤时几率();
        }
    }
    #endregion

    #region 死亡时调用
    public void 死亡时调用()
    {
        死亡时();
    }
    public virtual void 死亡时()
    {

    }
    #endregion

    #region 受伤
    public virtual void 受伤时()
    {

    }

    public virtual void 受伤时几率()
    {

    }
    #endregion

    #region 攻击时调用
    public void 攻击时调用()
    {
        攻击时();
        if (Random.value < 攻击时触发几率)
        {
            攻击时几率();
        }
    }

    public virtual void 攻击时()
    {

    }

    public virtual void 攻击时几率()
    {

    }
    #endregion

    #region 施法时调用
    public void 施法时调用()
    {
        施法时();
        if (Random.value < 施法时触发几率)
        {
            施法时几率();
        }
    }

    public virtual void 施法时()
    {

    }

    public virtual void 施法时几率()
    {

    }
    #endregion

    #region 半血时调用
    public void 半血时调用()
    {
        半血时();
    }

    public virtual void 半血时()
    {

    }
    #endregion


    #region 每s调用
    public void 每秒调用()
    {
        每秒时();
    }

    public virtual void 每秒时()
    {

    }
    #endregion


    #region 间隔调用
    /// <summary>
    /// Must be called once per frame, because it adds Time.deltaTime. Example: 间隔时间 0.5 and 执行次数 3
    /// fire 间隔时 three times, each about 0.5 s apart; the next call then clears the flag and 计数器.
    /// </summary>
    public void 间隔一段时间调用()
    {
        if (是否开启间隔调用)
        {
            print("开启间隔!");
            //计时器增加
            间隔计时器 += Time.deltaTime;
            //次数小于执行次数时
            if (计数器 < 执行次数)
            {
                //计时器大于间隔时间时-->执行间隔指令
                if (间隔计时器 > 间隔时间)
                {
                    // Setting the timer to 0 drops any time past 间隔时间, so each interval lasts
                    // slightly longer than 间隔时间.
                    间隔计时器 = 0;
                    间隔时();
                    if (Random.value < 间隔时触发几率)
                    {
                        间隔时几率();
                    }
                    //次数自增
                    计数器++;
                }
            }
            else
            {
                // Only 计数器 is reset here; 间隔计时器 keeps the time it has built up.
                是否开启间隔调用 = false;
                计数器 = 0;
            }
        }
    }

    public virtual void 间隔时()
    {

    }

    public virtual void 间隔时几率()
    {

    }
    #endregion
}
