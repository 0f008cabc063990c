/*
 * Defines an enemy with day-scaled stats, no achievement bonus and rewards that only add items.
 * 敌人初始化 sets the fields that 攻击时 and 施法时 read. Both methods reduce damage by the player's 战斗逻辑.防御,
 * and only 攻击时 adds mana.
 */
using System;
using System.Linq.Expressions;
using UnityEngine;

public class 元婴大能 : 敌人数据
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Each stat is base plus coefficient times 当前天数, with defense minus 无视防御 and a timer rate of
    /// 1.92. For example, base attack 10 with coefficient 2 on day 5 gives 20.
    /// </summary>
    public override void 敌人初始化()
    {
        //初始化最大生命
        敌人最大生命 = 敌人最大生命基础值 + 敌人最大生命天数系数 * MonoSingleton<人物属性>.Instance.当前天数;
        //初始化攻击
        敌人攻击 = 敌人攻击力基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人攻击力天数系数;
        //初始化暴击倍率
        敌人暴击倍率 = 敌人暴击倍率基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人暴击倍率天数系数;
        //初始化敌人防御力
        敌人防御 = 敌人防御力基础值 + 敌人防御力天数系数 * MonoSingleton<人物属性>.Instance.当前天数 - MonoSingleton<人物属性>.Instance.无视防御;
        //伤害比例
        伤害比例 = 1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25f);
        //初始化计时器
        敌人计时器 = 0f;
        //初始化魔力值
        当前魔力值 = 0f;
        //初始化计时器速率
        计时器速率 = 1.92f;
    }
    public override void 攻击时()
    {
        // A critical deals triple the reduced attack and doubles mana gain. At D = 50 the factor 1
        // - D/(D+25) is 1 - 50/75 ≈ 0.33, so attack 30 hits for about 10, or 30 on a critical.
        if (UnityEngine.Random.value < 敌人暴击率)
        {
            //生命值减少
            MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * 3f * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25f)));
            //播放声音
            MonoSingleton<声音管理组件>.Instance.PlaySound(1);
            //魔力值增加
            当前魔力值 += 攻击恢复魔法 * 2;
            //播放特效动画
            播放特效动画(2);
        }
        else
        {
            //生命值减少
            MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25f)));
            //播放声音
            MonoSingleton<声音管理组件>.Instance.PlaySound(0);
            //播放特效动画
            播放特效动画(1);
            //魔力值增加
            当前魔力值 += 攻击恢复魔法;
        }
    }
    /// <summary>
    /// The spell passes the full reduced attack with 6 and 0.5 to 玩家血条间隔减少 rather than dealing one
    /// large hit, and it adds no mana.
    /// </summary>
    public override void 施法时()
    {
        //生命值减少
        MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25f)), 6, 0.5f);
        //播放特效动画
        播放特效动画(3);
        //播放声音
        MonoSingleton<声音管理组件>.Instance.PlaySound(26);
    }
    public void 播放特效动画(int 特效编号)
    {
        // Numbers 1 to 3 pick 特效列表 entries 0 to 2; other numbers skip spawning.
        switch (特效编号)
        {
            case 1:
                {
                    // 在玩家受击特效位置下实例化一个预设，并将其设置为第一个子对象
                    GameObject prefabInstance = GameObject.Instantiate(特效列表[0], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                    prefabInstance.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                    // Places the effect first among the anchor's children.
                    prefabInstance.transform.SetAsFirstSibling();
                    GameObject.Destroy(prefabInstance, 0.5f);
                    break;
                }
            case 2:
                {
                    // 在玩家受击特效位置下实例化一个预设，并将其设置为第一个子对象
                    GameObject prefabInstance = GameObject.Instantiate(特效列表[1], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                    prefabInstance.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                    prefabInstance.transform.SetAsFirstSibling();
                    GameObject.Destroy(prefabInstance, 0.53f);
                    break;
                }
            case 3:
                {
                    // 在玩家受击特效位置下实例化一个预设，并将其设置为第一个子对象
                    GameObject prefabInstance = GameObject.Instantiate(特效列表[2], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                    prefabInstance.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                    prefabInstance.transform.SetAsFirstSibling();
                    // The spell effect lasts 0.53 seconds, and the delayed Destroy keeps effects
                    // from piling up.
                    GameObject.Destroy(prefabInstance, 0.53f);
                    break;
                }
            default:
                {
                    break;
                }
        }
    }
    /// <summary>
    /// Unlike the other enemies, none of the three rewards here changes a player stat.
    /// </summary>
    public override void 敌人按钮一奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第一种物品编号);
    }
    public override void 敌人按钮二奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第二种物品编号);
    }
    public override void 敌人按钮三奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第三种物品编号);
    }
}
