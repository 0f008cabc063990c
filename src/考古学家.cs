/*
 * Defines an enemy whose stats scale with the player's current day and whose attacks and spell
 * lower the player's health through the shared 血条 singleton. 敌人初始化 has to run before 攻击时 or 施法时,
 * because both read the 敌人攻击 value it computes. Each action also plays a sound from 声音管理组件 and
 * spawns a short-lived effect under 战斗逻辑's player hit anchor. The three reward methods each add an
 * item drop, and two of them also add a stat bonus.
 */
using UnityEngine;

public class 考古学家 : 敌人数据
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public override void 敌人初始化()
    {   //敌人数据初始化
        敌人计时器 = 0;             //敌人计时器初始为0
        当前魔力值 = 0;            //当前魔力值为0
        计时器速率 = 2f;      //通过速率和时间之积计算当前计时器的值
        // Each stat is its base value plus a day coefficient times 当前天数. For example, a base of
        // 100 with a coefficient of 10 on day 3 gives 130.
        敌人最大生命 = 敌人最大生命基础值 + 敌人最大生命天数系数 * MonoSingleton<人物属性>.Instance.当前天数;  //敌人最大生命
        敌人攻击 = 敌人攻击力基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人攻击力天数系数;          //敌人攻击力
        敌人暴击倍率 = 敌人暴击倍率基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人暴击倍率天数系数;      //敌人暴击倍率
        // After day scaling, defense also loses the player's 无视防御, so that bonus lowers it on
        // every day.
        敌人防御 = 敌人防御力基础值 + 敌人防御力天数系数 * MonoSingleton<人物属性>.Instance.当前天数 - MonoSingleton<人物属性>.Instance.无视防御;      //敌人防御
        // The ratio reads defense through 战斗逻辑's 出战敌人, not through this object's field. It matches
        // the value just computed only when 出战敌人 is this instance. With float values, a defense of
        // 25 gives 1 - 25/50 = 0.5.
        伤害比例 = 1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25);  //伤害比例
    }
    public override void 攻击时()
    {   //按照敌人攻击频率而进行
        // Random.value is uniform in [0,1], so this branch runs with probability 敌人暴击率. A rate of
        // 0.2 gives a crit on about one attack in five.
        if (Random.value < 敌人暴击率)    //判断敌人是否攻击暴击
        {
            // A crit lands the full attack at once, scaled by the player's defense factor 1 -
            // 防御/(防御+25). It then adds a further 0.3x through the 间隔 call with arguments 3 and
            // 0.2f, and grants triple 攻击恢复魔法.
            MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * 1.0F * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25)));
            MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * 0.3F * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25)), 3, 0.2f);
            MonoSingleton<声音管理组件>.Instance.PlaySound(1, false, 50f);
            当前魔力值 += 攻击恢复魔法 * 3;   //当前魔力值增加
            播放特效动画(2);
        }
        else     //敌人没有发生暴击情况
        {
            MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25)));      //根据敌人攻击力减少玩家血条  
            MonoSingleton<声音管理组件>.Instance.PlaySound(0, false, 50f);
            播放特效动画(1);
            当前魔力值 += 攻击恢复魔法;   //当前魔力值增加
        }
    }
    public override void 施法时()
    {
        MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * 0.8F * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25)),6, 0.5f);
        播放特效动画(3);
        MonoSingleton<声音管理组件>.Instance.PlaySound(1, false, 50f);
    }
    /// <summary>
    /// Maps effect number n to 特效列表[n-1]; numbers outside 1 to 3 match no case and show nothing.
    /// Each copy is parented to the hit anchor, moved to that anchor's first child slot and
    /// destroyed after about half a second.
    /// </summary>
    public void 播放特效动画(int 特效编号)
    {
        switch (特效编号)
        {
            case 1:
                var 特效1 = GameObject.Instantiate(特效列表[0], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效1.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效1.transform.SetAsFirstSibling();
                GameObject.Destroy(特效1, 0.5f);
                break;
            case 2:
                var 特效2 = GameObject.Instantiate(特效列表[1], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效2.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效2.transform.SetAsFirstSibling();
                GameObject.Destroy(特效2, 0.53f);
                break;
            case 3:
                var 特效3 = GameObject.Instantiate(特效列表[2], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效3.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效3.transform.SetAsFirstSibling();
                GameObject.Destroy(特效3, 0.53f);
                break;
        }
    }
    /// <summary>
    /// Each reward button adds its own drop id to the player's item list. This one also adds 500 金钱
    /// and 1 幸运.
    /// </summary>
    public override void 敌人按钮一奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第一种物品编号);
        MonoSingleton<人物属性>.Instance.金钱 += 500;
        MonoSingleton<人物属性>.Instance.幸运 += 1;
    }
    public override void 敌人按钮二奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第二种物品编号);
        MonoSingleton<人物属性>.Instance.人物技能点 += 1;
    }
    public override void 敌人按钮三奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第三种物品编号);
        // This reward raises 杀敌额外金钱 by 220 instead of paying money directly.
        MonoSingleton<人物属性>.Instance.杀敌额外金钱 += 220;
    }



}
