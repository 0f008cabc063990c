/*
 * Defines a phased enemy whose behaviour depends on its own health, read from the 敌人血条 singleton.
 * Attacks switch phase at 4000 and the spell at 3000. In the high-health phase, hits are reduced
 * by the player's defense and drain the player's 当前魔法 and 计时器 in 战斗逻辑. Below the threshold, hits
 * grow to 2x and some ignore defense entirely. 敌人初始化 must run first to compute the day-scaled
 * stats, and 攻击时几率 is a separate heavy hit that bypasses defense.
 */
using UnityEngine;

public class 虚空行者 : 敌人数据
{

    public override void 敌人初始化()
    {   //敌人数据初始化
        //1通过基础值和天数系数计算最大生命、攻击力、暴击倍率和防御力，防御力再扣除玩家的无视防御
        //2通过计算出来的的总防御力（敌人的防御力扣除玩家的无视防御力）计算伤害倍率
        //3敌人计时器、当前魔力值、计时器速率
        敌人最大生命 = 敌人最大生命基础值 + 敌人最大生命天数系数 * MonoSingleton<人物属性>.Instance.当前天数;  //敌人最大生命
        敌人攻击 = 敌人攻击力基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人攻击力天数系数;          //敌人攻击力
        敌人暴击倍率 = 敌人暴击倍率基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人暴击倍率天数系数;      //敌人暴击倍率
        敌人防御 = 敌人防御力基础值 + 敌人防御力天数系数 * MonoSingleton<人物属性>.Instance.当前天数 - MonoSingleton<人物属性>.Instance.无视防御;      //敌人防御
        // This is computed after 敌人防御, so when 出战敌人 is this instance the ratio uses the new
        // defense rather than the old one.
        伤害比例 = 1 - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25);  //伤害比例
        敌人计时器 = 0;             //敌人计时器初始为0
        当前魔力值 = 0;            //当前魔力值为0
        // The counters are reset last. With rate 2.4, the timer value per the note is 2.4 times
        // elapsed time, for example 12 after 5 seconds.
        计时器速率 = 2.4f;      //通过速率和时间之积计算当前计时器的值      
    }
    public override void 攻击时()
    {   //按照敌人攻击频率而进行
        // Health comes from the 敌人血条 singleton, so the phase follows whatever that bar currently
        // holds. Exactly 4000 counts as the low phase.
        if (MonoSingleton<敌人血条>.Instance.当前生命 > 4000)
        {
            if (Random.value < 敌人暴击率)    //判断敌人是否攻击暴击
            {
                // The high-phase crit uses +50 instead of +25 in the defense factor, so player
                // defense blocks less. Defense 50 gives 1 - 50/100 = 0.5, where +25 would give 1 -
                // 50/75 ≈ 0.33 (floats).
                MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * 0.7F * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50)), 3, 0.1f);     //根据敌人攻击力减少玩家血条        
                MonoSingleton<声音管理组件>.Instance.PlaySound(3, false, 50f);
                当前魔力值 += 攻击恢复魔法 * 2;   //当前魔力值增加
                播放特效动画(2);
                // Crits also take 5 from the player's 当前魔法 and 0.2 from 战斗逻辑's 计时器. No lower bound
                // is applied to either value here.
                MonoSingleton<战斗逻辑>.Instance.当前魔法 -= 5;
                MonoSingleton<战斗逻辑>.Instance.计时器 -= 0.2f;
            }
            else     //敌人没有发生暴击情况
            {
                MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25)));      //根据敌人攻击力减少玩家血条  
                MonoSingleton<声音管理组件>.Instance.PlaySound(0, false, 50f);
                // A normal high-phase hit drains 2 player mana in addition to the defense-reduced
                // damage.
                MonoSingleton<战斗逻辑>.Instance.当前魔法 -= 2;
                播放特效动画(1);
                当前魔力值 += 攻击恢复魔法;   //当前魔力值增加
            }
        }
        else
        {
            if (Random.value < 敌人暴击率)    //判断敌人是否攻击暴击
            {
                // The low-phase crit ignores player defense entirely: attack 40 deals 80 whatever
                // 防御 is. It also takes 0.5 from the player's 计时器 and grants only single mana.
                MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * 2.0F);      //根据敌人攻击力减少玩家血条 
                MonoSingleton<声音管理组件>.Instance.PlaySound(12, false, 50f);
                当前魔力值 += 攻击恢复魔法;   //当前魔力值增加
                播放特效动画(6);
                MonoSingleton<战斗逻辑>.Instance.计时器 -= 0.5f;
            }
            else     //敌人没有发生暴击情况
            {
                // The low-phase normal hit is also 2x but is defense-reduced. It grants double
                // mana and drains 3 player mana.
                MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * 2.0F * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25)));      //根据敌人攻击力减少玩家血条 
                MonoSingleton<声音管理组件>.Instance.PlaySound(3, false, 50f);
                播放特效动画(2);
                当前魔力值 += 攻击恢复魔法 * 2;   //当前魔力值增加
                MonoSingleton<战斗逻辑>.Instance.当前魔法 -= 3;
            }
        }
    }
    /// <summary>
    /// This repeats the low-phase crit without its own probability check or mana gain, so how often
    /// it happens depends entirely on its caller.
    /// </summary>
    public override void 攻击时几率()     //发生概率更大的负面效果
    {
        MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * 2f);      //根据敌人攻击力减少玩家血条
        MonoSingleton<战斗逻辑>.Instance.计时器 -= 0.5f;
        播放特效动画(6);
        MonoSingleton<声音管理组件>.Instance.PlaySound(12, false, 50f);
    }
    public override void 施法时()
    {
        // The spell's boundary of 3000 sits below the attack's 4000. For health above 3000 up to
        // 4000, attacks are already in the low phase while the spell is not.
        if (MonoSingleton<敌人血条>.Instance.当前生命 > 3000)
        {
            // The high-phase spell is one 3.5x hit using the +50 defense factor, plus 50 player
            // mana drained.
            MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * 3.5F * (1 - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 50)));    //根据敌人攻击力减少玩家血条 
            播放特效动画(5);
            MonoSingleton<声音管理组件>.Instance.PlaySound(11, false, 50f);
            MonoSingleton<战斗逻辑>.Instance.当前魔法 = MonoSingleton<战斗逻辑>.Instance.当前魔法 - 50;
        }
        else
        {
            // The low-phase spell ignores defense. It sends 0.4x attack to the 间隔 call with 10 and
            // 0.1f, drains 100 mana and takes 2 from the player's 计时器.
            MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 *0.4F, 10, 0.1f);
            播放特效动画(4);
            MonoSingleton<声音管理组件>.Instance.PlaySound(7, false, 50f);
            MonoSingleton<战斗逻辑>.Instance.当前魔法 = MonoSingleton<战斗逻辑>.Instance.当前魔法 - 100;
            MonoSingleton<战斗逻辑>.Instance.计时器 = MonoSingleton<战斗逻辑>.Instance.计时器 - 2;
        }

    }
    /// <summary>
    /// Maps n to 特效列表[n-1]. The numbers this class passes go up to 6, so the list needs at least
    /// six entries, and an index past its end throws when that case runs. Every effect here is
    /// destroyed after 0.5 s.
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
                GameObject.Destroy(特效2, 0.5f);
                break;
            case 3:
                var 特效3 = GameObject.Instantiate(特效列表[2], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效3.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效3.transform.SetAsFirstSibling();
                GameObject.Destroy(特效3, 0.5f);
                break;
            case 4:
                var 特效4 = GameObject.Instantiate(特效列表[3], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效4.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效4.transform.SetAsFirstSibling();
                GameObject.Destroy(特效4, 0.5f);
                break;
            case 5:
                var 特效5 = GameObject.Instantiate(特效列表[4], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效5.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效5.transform.SetAsFirstSibling();
                GameObject.Destroy(特效5, 0.5f);
                break;
            case 6:
                var 特效6 = GameObject.Instantiate(特效列表[5], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效6.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效6.transform.SetAsFirstSibling();
                GameObject.Destroy(特效6, 0.5f);
                break;
            case 7:
                var 特效7 = GameObject.Instantiate(特效列表[6], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效7.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效7.transform.SetAsFirstSibling();
                GameObject.Destroy(特效7, 0.5f);
                break;
            case 8:
                var 特效8 = GameObject.Instantiate(特效列表[7], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
                特效8.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
                特效8.transform.SetAsFirstSibling();
                GameObject.Destroy(特效8, 0.5f);
                break;
        }
    }
    public override void 敌人按钮一奖励()
    {
        // Unlike the third reward, the first two give no drop item. This one sets 敏捷终极技能状态 to 1
        // directly rather than adding to it.
        MonoSingleton<人物属性>.Instance.敏捷终极技能状态 = 1;

    }
    public override void 敌人按钮二奖励()
    {
        // Subtracts 0.3 from the player's 攻击间隔 each time it is chosen; no lower limit is applied
        // here.
        MonoSingleton<人物属性>.Instance.攻击间隔 -= 0.3f;
    }
    public override void 敌人按钮三奖励()
    {
        MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第三种物品编号);
    }




}
