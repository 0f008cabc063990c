/*
 * Runs one battle between the player and a single enemy picked from 敌人列表 by day, reading and
 * writing the shared 人物属性, 血条 and 敌人血条 singletons. Start loads the player's stats, picks and
 * spawns the enemy, works out derived stats, sets both health bars and shows a panel; nothing
 * fights until that panel's button calls 按钮结果. After that, each FixedUpdate checks for an end,
 * moves both action timers forward and fires attacks or casts through each equipped 技能's hooks. It
 * also refreshes the UI, applies per-second regeneration and fires the half-health hook once. A
 * win pays out by day and opens reward panels whose buttons call the enemy's reward method and
 * load the main scene.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class 战斗逻辑 : MonoSingleton<战斗逻辑>
{
    //这界面所知的变量
    public List<GameObject> 敌人列表;
    /// <summary>
    /// Working pool for 生成敌人列表: each tier's prefabs are added and then drawn out at random, so the
    /// pool is empty again when each tier ends.
    /// </summary>
    public List<GameObject> 随机敌人列表;
    /// <summary>
    /// Gets the 26 shuffled prefabs in tier order: slots 0–7 come from 敌人列表[0..7], 8–16 from
    /// [8..16] and 17–25 from [17..25].
    /// </summary>
    public List<GameObject> 出战敌人列表;
    public GameObject 出战的敌人;//出战敌人数值
    /// <summary>
    /// The 敌人数据 of the chosen prefab itself, not of the copy Instantiate makes; all combat reads
    /// and writes go through this reference.
    /// </summary>
    public 敌人数据 出战敌人;
    public GameObject 敌人生成位置;
    public Slider 玩家魔力值;
    public Slider 敌人魔力值;
    public Slider 玩家行动条;
    public Slider 敌人行动条;
    public Animator 玩家出击动画;
    public Animator 敌人出击动画;
    public Transform 玩家受击特效位置;
    public Transform 敌人受击特效位置偏下;
    public Transform 敌人受击特效位置;
    public GameObject 玩家技能特效;

    /// <summary>
    /// Adds up deltaTime in 战斗中每秒 and goes back to 0 once it passes 1.
    /// </summary>
    public float 每秒计时器=0;//每秒结算

    /// <summary>
    /// Gates all of FixedUpdate; set by 按钮结果 and cleared on a win or a final loss.
    /// </summary>
    public bool 是否开始战斗=false;//判断二级界面按钮
    public GameObject 提示标题;
    public GameObject 玩家图片;
    public Sprite 假面骑士;
    public GameObject 敌人图片;
    public GameObject 第二层提示面板;
    public GameObject 提示描述2;
    public GameObject 按钮一文字2;
    public GameObject 战斗胜利面板;
    public GameObject 战斗结束面板;
    public GameObject 战斗通常奖励面板;
    public GameObject 战斗通常奖励描述;
    public GameObject 战斗特殊奖励面板;
    public GameObject 战斗特殊奖励描述;
    public GameObject 奖励一描述;
    public GameObject 奖励二描述;
    public GameObject 隐藏奖励按钮;
    public GameObject 隐藏奖励描述;

    public GameObject 血条文本;//血条
    public GameObject 敌人血条文本;
    public TMP_Text 血量;
    public TMP_Text 敌人血量;
    /// <summary>
    /// Set to 1 in Start; 战斗结束检测 spends it the first time HP drops below 0 so the skills' 死亡时调用 get
    /// one chance to revive.
    /// </summary>
    private int 死亡次数;
    /// <summary>
    /// Set to 1 in Start and spent by 半血检测, so the half-health hook fires once per battle.
    /// </summary>
    public int 半血次数;

    //人物属性展示
    public int 当前天数;
    public int 金钱;
    public float 体质;
    public float 精神;
    public float 力量;
    public float 敏捷;
    public float 暴击率;
    public float 暴击倍率;
    public float 幸运;
    public float 防御;
    public float 当前魔法;
    public float 最大魔法;
    public float 能量恢复;
    public float 生命恢复;
    public float 计时器;
    public float 攻击间隔;
    public float 计时器速率;
    public float 无视防御;
    public float 技能效果增强;
    public float 吸血比例;
    public float 全属性系数;
    public float 生命药水计时器;
    public float 魔法药水计时器;
    public float 攻击恢复魔法;
    public float 最大生命值;
    public float 感电系数=0;
    public float 感电系数2=10;
    public float 感电计次;
    public float 感电计时;
    public float 生命药水冷却;
    public float 魔法药水冷却;
    public GameObject 生命药水数量;
    public GameObject 魔法药水数量;
    public Image 生命药水冷却条;
    public Image 魔法药水冷却条;
    public GameObject 通关按钮一;
    public GameObject 通关按钮二;

    //出战敌人属性
    public TMP_Text 敌人攻击文本;
    public TMP_Text 敌人防御文本;
    public TMP_Text 敌人攻速文本;
    public TMP_Text 体质文本;
    public TMP_Text 力量文本;
    public TMP_Text 精神文本;
    public TMP_Text 敏捷文本;
    public TMP_Text 防御文本;
    public TMP_Text 攻速文本;

    //临时计算
    public float 清心意额外时间;
    public int 归心矢额外加成;
    public float 心花不灭复活加成;

    // Start is called before the first frame update
    void Start()
    {
        //出战敌人处理
        Destroy(出战敌人);
        生成敌人列表();
        人物属性载入();
        // Both one-shot counters are reset here, so the revive and half-health hooks are available
        // again in every battle.
        死亡次数 = 1;
        半血次数 = 1;

        // Days below 3 use fixed index 32. Days 3–100 use the next stored index. Day 101 and later
        // run every check below in turn, so a later match overrides an earlier one: on day 145
        // with 通关方式1状态 at 1, index 29 is set first and then replaced by 35.
        if (当前天数 < 3)
        {
            出战的敌人 = 敌人列表[32];
        }
        else if(当前天数 < 101)
        {
            // Each battle uses up entry 0, so the list must not be empty here or the indexer
            // throws; 生成敌人列表 fills it with 26 indices once.
            出战的敌人 = 敌人列表[MonoSingleton<人物属性>.Instance.储存出战敌人列表[0]];
            MonoSingleton<人物属性>.Instance.储存出战敌人列表.RemoveAt(0);
        }
        else
        {
            if(MonoSingleton<人物属性>.Instance.通关方式9状态 == 1)
            {
                出战的敌人 = 敌人列表[30];
            }
            if(MonoSingleton<人物属性>.Instance.通关方式1状态 == 1 || MonoSingleton<人物属性>.Instance.通关方式6状态 == 1)
            {
                出战的敌人 = 敌人列表[29];
            }
            if (MonoSingleton<人物属性>.Instance.通关方式4状态 == 1 || MonoSingleton<人物属性>.Instance.通关方式5状态 == 1)
            {
                出战的敌人 = 敌人列表[28];
            }
            if (MonoSingleton<人物属性>.Instance.通关方式2状态 == 1 || MonoSingleton<人物属性>.Instance.通关方式7状态 == 1)
            {
                出战的敌人 = 敌人列表[27];
            }
            if (MonoSingleton<人物属性>.Instance.通关方式3状态 == 1 || MonoSingleton<人物属性>.Instance.通关方式8状态 == 1)
            {
                出战的敌人 = 敌人列表[31];
            }
            if(当前天数 >= 139 && 当前天数 < 142)
            {
                出战的敌人 = 敌人列表[30];
            }
            if (当前天数 >= 142 && 当前天数 < 146)
            {
                出战的敌人 = 敌人列表[35];
            }
            if (当前天数 >= 146 && 当前天数 < 151)
            {
                出战的敌人 = 敌人列表[34];
            }
            if (当前天数 >= 151 && 当前天数 < 157)
            {
                出战的敌人 = 敌人列表[33];
            }
            if (当前天数 >= 157 && 当前天数 < 162)
            {
                出战的敌人 = 敌人列表[36];
            }
            if (当前天数 >= 162 && 当前天数 < 172)
            {
                // This flag on the shared 人物属性 is read by 打开特殊奖励面板 to show 通关按钮二, and by the next
                // battle's Start.
                MonoSingleton<人物属性>.Instance.通关方式9状态 = 1;
                出战的敌人 = 敌人列表[37];
            }
        }
        出战敌人= 出战的敌人.GetComponent<敌人数据>();
        // The Instantiate result is not kept; combat stays on 出战敌人.
        Instantiate(出战的敌人, 敌人生成位置.transform);
        // Must run before the enemy's defense and max health are read below.
        出战敌人.敌人初始化();

        //人物属性处理
        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(42))
        {
            敏捷 += 当前天数 / 10;
            力量 += 当前天数 / 10;
            体质 += 当前天数 / 10;
            精神 += 当前天数 / 10;
        }
        // Uses +=, so it must run exactly once and only after the primary stats are final; a
        // second call would add the derived bonuses twice.
        属性增加二级属性();
        血量 = 血条文本.GetComponent<TMP_Text>();
        敌人血量 = 敌人血条文本.GetComponent<TMP_Text>();
        感电系数 = 0;
        感电系数2 = 10f;
        // Max HP is rebuilt every battle. With 最大生命值 100, 体质 10, 力量 5, 精神 5 and 敏捷 10 it is
        // 100+40+15+15+20 = 190. Current HP carries over from 全局血量.
        MonoSingleton<血条>.Instance.最大生命 = 最大生命值+体质*4+力量*3+精神*3+敏捷*2;
        MonoSingleton<血条>.Instance.当前生命 = MonoSingleton<人物属性>.Instance.全局血量;
        // Enemy defense gets the same -24 floor that 人物防御检测 applies to the player.
        if (出战敌人.敌人防御 <= -24)
        {
            出战敌人.敌人防御 = -24;
        }
        //血条属性处理
        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(74))
        {
            出战敌人.敌人攻击 -= 2;
        }
        MonoSingleton<敌人血条>.Instance.最大生命 = 出战敌人.敌人最大生命;
        // The enemy starts each battle at full health; item 76 then takes 100 off it.
        MonoSingleton<敌人血条>.Instance.当前生命 = MonoSingleton<敌人血条>.Instance.最大生命;
        心花不灭复活加成 = 1;
        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(76))
        {
            MonoSingleton<敌人血条>.Instance.敌人血条减少(100);
        }

        //界面处理
        第二层提示面板.SetActive(true);
        提示描述2.GetComponent<TMP_Text>().text = 出战敌人.战斗开始描述;
        按钮一文字2.GetComponent<TMP_Text>().text = 出战敌人.战斗开始按钮描述;
        提示标题.GetComponent<TMP_Text>().text = 出战敌人.敌人姓名;

        刷新药水数量();
        刷新属性();
        // A cooldown of 0 or less is raised to 0.1 so the fill ratios in UI更新 never divide by
        // zero.
        if (生命药水冷却 <= 0)
        {
            生命药水冷却 = 0.1f;
        }
        if (魔法药水冷却 <= 0)
        {
            魔法药水冷却 = 0.1f;
        }
        // Timers start at the full cooldown, so both potions can be used at once.
        生命药水计时器 = 生命药水冷却;
        魔法药水计时器 = 魔法药水冷却;
    }

    public void 刷新属性()
    {
        敌人攻击文本.text = 出战敌人.敌人攻击.ToString("0");
        // The shown enemy defense includes the player's 无视防御.
        敌人防御文本.text = (出战敌人.敌人防御+无视防御).ToString("0");
        敌人攻速文本.text = 出战敌人.计时器速率.ToString("0.00");
        体质文本.text= 体质.ToString("0");
        精神文本.text = 精神.ToString("0");
        力量文本.text = 力量.ToString("0");
        敏捷文本.text = 敏捷.ToString("0");
        防御文本.text = 防御.ToString("0");
        攻速文本.text = 计时器速率.ToString("0.00");
    }

    public void 生成敌人列表()
    {
        // The order is built only once per run: a seed of 0 means it has not been built yet, and
        // the seed is set to 1 straight away. Prefabs inside a tier must be distinct, or Contains
        // would reject the duplicate and the while loop could never reach its count.
        if (MonoSingleton<人物属性>.Instance.生成敌人种子 == 0)
        {
            MonoSingleton<人物属性>.Instance.生成敌人种子 = 1;
            for (int i = 0; i < 8; i++)
            {
                随机敌人列表.Add(敌人列表[i]);
            }
            while (出战敌人列表.Count < 8)
            {
                int 随机出战敌人 = UnityEngine.Random.Range(0, 随机敌人列表.Count);
                if (!出战敌人列表.Contains(随机敌人列表[随机出战敌人]))
                {
                    MonoSingleton<人物属性>.Instance.储存出战敌人.Add(随机敌人列表[随机出战敌人]);
                    出战敌人列表.Add(随机敌人列表[随机出战敌人]);
                    随机敌人列表.Remove(随机敌人列表[随机出战敌人]);
                }
            }
            for (int i = 8; i < 17; i++)
            {
                随机敌人列表.Add(敌人列表[i]);
            }
            while (出战敌人列表.Count < 17)
            {
                int 随机出战敌人 = UnityEngine.Random.Range(0, 随机敌人列表.Count);
                if (!出战敌人列表.Contains(随机敌人列表[随机出战敌人]))
                {
                    MonoSingleton<人物属性>.Instance.储存出战敌人.Add(随机敌人列表[随机出战敌人]);
                    出战敌人列表.Add(随机敌人列表[随机出战敌人]);
                    随机敌人列表.Remove(随机敌人列表[随机出战敌人]);
                }
            }
            for (int i = 17; i < 26; i++)
            {
                随机敌人列表.Add(敌人列表[i]);
            }
            while (出战敌人列表.Count < 26)
            {
                int 随机出战敌人 = UnityEngine.Random.Range(0, 随机敌人列表.Count);
                if (!出战敌人列表.Contains(随机敌人列表[随机出战敌人]))
                {
                    MonoSingleton<人物属性>.Instance.储存出战敌人.Add(随机敌人列表[随机出战敌人]);
                    出战敌人列表.Add(随机敌人列表[随机出战敌人]);
                    随机敌人列表.Remove(随机敌人列表[随机出战敌人]);
                }
            }
            // Turns the stored prefabs into their positions in 敌人列表, which are the ints Start uses
            // to pick each day's enemy.
            foreach (GameObject i in MonoSingleton<人物属性>.Instance.储存出战敌人)
            {
                int 转换敌人列表位置 = 敌人列表.FindIndex(item => item.Equals(i));
                MonoSingleton<人物属性>.Instance.储存出战敌人列表.Add(转换敌人列表位置);
            }
        }
    }

    public void 属性增加二级属性()
    {
        // Same rates as the 获取*时 methods. For example, 敏捷 20 gives +5 defense, +0.04 timer rate,
        // +0.04 crit rate and +0.2 crit multiplier.
        防御 += 敏捷 * 0.25f;
        生命恢复 += 体质 * 0.02f;
        攻击恢复魔法 += 精神 * 0.04f;
        能量恢复 += 精神 * 0.02f;
        计时器速率 += 敏捷 * 0.002f;
        暴击率 += 敏捷 * 0.002f;
        暴击倍率 += 敏捷 * 0.01f;
        print(暴击率);
    }

    /// <summary>
    /// The 获取*时 methods apply the derived rates to stats gained mid-battle, so the derived values
    /// stay in line with 属性增加二级属性.
    /// </summary>
    public void 获取体质时(float 获取量)
    {
        生命恢复 += 获取量 * 0.02f;//生命恢复
    }

    public void 获取敏捷时(float 获取量)
    {
        计时器速率 += 获取量 * 0.002f;//攻速加成
        暴击率 += 获取量 * 0.002f;//暴击率
        暴击倍率 += 获取量 * 0.01f;//暴击倍率
        防御 += 获取量 * 0.25f;//防御力
    }

    public void 获取精神时(float 获取量)
    {
        攻击恢复魔法 += 获取量 * 0.04f;//魔力获取
        能量恢复 += 获取量 * 0.02f;//恢复加成
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void FixedUpdate()
    {
        // Order matters: the end check runs first, so a death or kill from the last step stops
        // combat before another exchange. Inside FixedUpdate, Time.deltaTime returns the fixed
        // step.
        if (是否开始战斗 == true)
        {
            战斗结束检测();

            战斗();
            
            UI更新();

            战斗中每秒();

            半血检测();
        }
    }

    private void 战斗()
    {
        // Each side's timer grows at its own rate; a turn fires once the timer passes its attack
        // interval.
        计时器 += Time.deltaTime * 计时器速率;
        出战敌人.敌人计时器 += Time.deltaTime * 出战敌人.计时器速率;
        //玩家攻击计时
        if (计时器 > 攻击间隔)
        {
            print("计时器大于攻击键哥");
            // The player casts at 100 mana or more and mana resets to 0. Otherwise the player
            // attacks, drains the enemy's mana by 法力损毁 and gains 攻击恢复魔法 plus 5.
            if (当前魔法 >= 100)
            {
                当前魔法 = 0;
                人物施法();
                刷新属性();
                计时器 = 0;
            }
            else
            {
                人物攻击();
                刷新属性();
                出战敌人.当前魔力值 -= MonoSingleton<人物属性>.Instance.法力损毁;
                if (当前魔法 < 100)
                {
                    当前魔法 += 攻击恢复魔法;
                    当前魔法 += 5;
                }
                // Resetting to 0 throws away any overshoot past the interval.
                计时器 = 0;
            }
        }
        //敌人攻击计时
        if (出战敌人.敌人计时器 > 出战敌人.敌人攻击间隔)
        {
            出战敌人.敌人计时器 = 0;
            // The enemy needs strictly more than 100 mana to cast. Both of its paths then call
            // each skill's 受伤时调用 and clamp the player's defense.
            if (出战敌人.当前魔力值 > 100)
            {
                出战敌人.施法时调用();
                刷新属性();
                出战敌人.当前魔力值 = 0;
                foreach (技能 i in MonoSingleton<人物属性>.Instance.人物当前装备技能)
                {
                    i.受伤时调用();
                }
                人物防御检测();
            }
            else
            {
                出战敌人.攻击时调用();
                刷新属性();
                敌人出击动画.SetTrigger("敌人出击");
                foreach (技能 i in MonoSingleton<人物属性>.Instance.人物当前装备技能)
                {
                    i.受伤时调用();
                }
                人物防御检测();
            }
        }
    }
    private void 战斗中每秒()
    {
        每秒计时器 += Time.deltaTime;
        // One tick per second; leftover fractions are dropped when the timer resets. Mana
        // regeneration is not capped at 100 here.
        if (每秒计时器 > 1)
        {
            //玩家生命/魔法恢复
            人物恢复(生命恢复);
            当前魔法 += 能量恢复;
            每秒计时器 = 0;
            foreach(技能 i in MonoSingleton<人物属性>.Instance.人物当前装备技能)
            {
                i.每秒调用();
            }
        }
    }
    public void 人物恢复(float 恢复量)
    {
        // Heals only while below max; any overshoot is clamped at the start of the next UI更新.
        if(MonoSingleton<血条>.Instance.当前生命 < MonoSingleton<血条>.Instance.最大生命)
        {
            MonoSingleton<血条>.Instance.当前生命 += 恢复量;
        }
    }
    public void 人物攻击()
    {
        foreach(技能 i in MonoSingleton<人物属性>.Instance.人物当前装备技能)
        {
            i.攻击时调用();
        }
    }

    private void 人物施法()
    {
        foreach (技能 i in MonoSingleton<人物属性>.Instance.人物当前装备技能)
        {
            i.施法时调用();
        }
    }
    private void UI更新()//魔力条/行动条/魔力文字/血量文字更新
    {
        // HP is clamped to max on every step, which catches overshoot from regeneration, potions
        // and skills.
        if (MonoSingleton<血条>.Instance.当前生命 > MonoSingleton<血条>.Instance.最大生命)
        {
            MonoSingleton<血条>.Instance.当前生命 = MonoSingleton<血条>.Instance.最大生命;
        }
        if (生命药水计时器 < 生命药水冷却)
        {
            生命药水计时器 += Time.deltaTime;
        }
        if (魔法药水计时器 < 魔法药水冷却)
        {
            魔法药水计时器 += Time.deltaTime;
        }

        玩家行动条.value = 计时器/ 攻击间隔;
        敌人行动条.value = 出战敌人.敌人计时器 / 出战敌人.敌人攻击间隔;
        玩家魔力值.value = 当前魔法 / 100;
        敌人魔力值.value = 出战敌人.当前魔力值 / 100;
        // The fill is the share of cooldown still left: with a cooldown of 10, 2.5 seconds after
        // drinking the bar shows 0.75.
        生命药水冷却条.fillAmount = 1-生命药水计时器 / 生命药水冷却;
        魔法药水冷却条.fillAmount = 1 - 魔法药水计时器 / 魔法药水冷却;
        血量.text = Math.Ceiling(MonoSingleton<血条>.Instance.当前生命).ToString() + "/" + MonoSingleton<血条>.Instance.最大生命.ToString();
        敌人血量.text = Math.Ceiling(MonoSingleton<敌人血条>.Instance.当前生命).ToString() + "/" + MonoSingleton<敌人血条>.Instance.最大生命.ToString();
        出战敌人.间隔一段时间调用();
        MonoSingleton<血条>.Instance.玩家血条减少(0, 0);
    }

    public void 开始战斗()
    {
        是否开始战斗 = true;
    }
    public void 结束战斗()
    {
        是否开始战斗 = false;
    }
    /// <summary>
    /// Wired to the pre-battle panel's button: it hides the panel and starts the battle.
    /// </summary>
    public void 按钮结果()
    {
        开始战斗();
        第二层提示面板.SetActive(false);
    }

    public void 人物防御检测()
    {
        // The player's defense floor, also applied to the enemy in Start.
        if (防御 <= -24)
        {
            防御 = -24;
        }
    }

    private void 战斗结束检测()
    {
        // Exactly 0 HP does not count as dead. On the first drop below 0, the death hooks run; if
        // they raise HP above 0, the return skips the enemy check for this step. If HP stays at or
        // below 0, the next step reaches the loss branch.
        if(MonoSingleton<血条>.Instance.当前生命 < 0 && 是否开始战斗)
        {
            if (死亡次数 == 1)
            {
                死亡次数 -= 1;
                foreach (技能 i in MonoSingleton<人物属性>.Instance.人物当前装备技能)
                {
                    i.死亡时调用();
                }
                print("重生!");
                if (MonoSingleton<血条>.Instance.当前生命 > 0)
                {
                    return;
                }
            }
            else
            {
                // On a loss the enemy is refilled so the victory check below cannot also fire.
                MonoSingleton<敌人血条>.Instance.当前生命 = MonoSingleton<敌人血条>.Instance.最大生命;
                是否开始战斗 = false;
                战斗结束面板.SetActive(true);
            }
        }
        if(MonoSingleton<敌人血条>.Instance.当前生命 < 0)
        {
            if (是否开始战斗 == true)
            {
                // On a win, the player's HP carries to the next battle, capped at 最大血量.
                MonoSingleton<人物属性>.Instance.全局血量 = MonoSingleton<血条>.Instance.当前生命;
                if(MonoSingleton<人物属性>.Instance.全局血量 > MonoSingleton<人物属性>.Instance.最大血量)
                {
                    MonoSingleton<人物属性>.Instance.全局血量 = MonoSingleton<人物属性>.Instance.最大血量;
                }
                是否开始战斗 = false;
            }
            if(当前天数 < 2)
            {
                int 获取金钱 = 100;
                MonoSingleton<人物属性>.Instance.金钱 += 获取金钱;
                战斗通常奖励描述.GetComponent<TMP_Text>().text = "战斗结束\n获取1技能点\n可以在学习中获得新的技能!\n获得金币+" + 获取金钱.ToString()+"\n可以在商店中购买物品";
                战斗通常奖励面板.SetActive(true);
            }
            else if(当前天数 <= 65){
                // Random.Range with ints leaves out the upper bound, so the roll is 40–149. For
                // example, day 30 with a roll of 90 and no 杀敌额外金钱 pays 150 gold and one skill
                // point.
                int 获取金钱 = UnityEngine.Random.Range(40, 150) + MonoSingleton<人物属性>.Instance.当前天数 * 2 + MonoSingleton<人物属性>.Instance.杀敌额外金钱;
                MonoSingleton<人物属性>.Instance.金钱 += 获取金钱;
                MonoSingleton<人物属性>.Instance.人物技能点 += 1;
                战斗通常奖励描述.GetComponent<TMP_Text>().text = "战斗结束\n获取1技能点\n获得金币+" + 获取金钱.ToString();
                战斗通常奖励面板.SetActive(true);
            }
            else if (当前天数 <= 100 && 当前天数 > 65) {
                // Days 66–100 roll 100–249 plus three gold per day and give no skill point.
                int 获取金钱 = UnityEngine.Random.Range(100, 250) + MonoSingleton<人物属性>.Instance.当前天数 * 3 + MonoSingleton<人物属性>.Instance.杀敌额外金钱;
                MonoSingleton<人物属性>.Instance.金钱 += 获取金钱;
                战斗通常奖励描述.GetComponent<TMP_Text>().text = "战斗结束\n获得金币+" + 获取金钱.ToString();
                战斗通常奖励面板.SetActive(true);
            }
            else if(当前天数 > 101)
            {
                打开特殊奖励面板();
            }
        }
    }

    public void 半血检测()
    {
        // Fires the skills' 半血时调用 once, the first step HP is below half of max.
        if(半血次数 == 1 && MonoSingleton<血条>.Instance.当前生命 < MonoSingleton<血条>.Instance.最大生命*0.5f)
        {
            print("进入半血");
            半血次数 -= 1;
            foreach (技能 i in MonoSingleton<人物属性>.Instance.人物当前装备技能)
            {
                i.半血时调用();
            }
        }
    }

    //特殊技能效果
    public void 眩晕()
    {
        // Adds -1 to the enemy's timer rate for 2 + 清心意额外时间 seconds: a rate of 1 drops to 0 for
        // that time.
        StartCoroutine(改变值过几秒后恢复(出战敌人, -1, (2+清心意额外时间)));
        print("影响了行动条");
    }
    public void 加速()
    {
        // Raises the player's timer rate by 1 for 2 seconds.
        StartCoroutine(玩家加速(1, 2));
    }
    public IEnumerator 玩家加速(float 改变量,float 改变时间)
    {
        计时器速率 += 改变量;
        yield return new WaitForSeconds(改变时间);
        计时器速率 -= 改变量;
    }

    public void 敌人停止计时()
    {
        StartCoroutine(改变值过几秒恢复(出战敌人, 1, 3));
    }

    /// <summary>
    /// 希望几秒钟之后取消掉这个东西
    /// </summary>
    public IEnumerator 改变值过几秒恢复(敌人数据 敌人 ,float 改变量, float 改变时间)
    {
        // Sets the enemy's rate to 0 by taking off its current value, then adds that same value
        // back after the wait. If a second stop starts during the first, it stores 0 and so gives
        // nothing back.
        float 暂时储存 = 敌人.计时器速率;
        敌人.计时器速率 -= 暂时储存;
        yield return new WaitForSeconds(改变时间);
        敌人.计时器速率 += 暂时储存;
    }
    /// <summary>
    /// 希望几秒钟之后影响这个东西
    /// </summary>
    public IEnumerator 改变值过几秒后恢复(敌人数据 敌人, float 改变量, float 改变时间)
    {
        // Adds the amount and takes it off after the wait, so overlapping calls stack: two stuns
        // on a rate of 1 give -1, and a negative rate makes 敌人计时器 run backwards.
        敌人.计时器速率 += 改变量;
        yield return new WaitForSeconds(改变时间);
        敌人.计时器速率 -= 改变量;
    }

    //界面显示时调用的函数
    public void 人物属性载入()//展示界面的所有玩家变量，显示更新
    {
        //载入最大生命值
        最大生命值 = MonoSingleton<人物属性>.Instance.最大生命值;
        //载入天数
        当前天数 = MonoSingleton<人物属性>.Instance.当前天数;
        //载入金钱数量
        金钱 = MonoSingleton<人物属性>.Instance.金钱;
        //载入一级属性体质
        体质 = MonoSingleton<人物属性>.Instance.体质;
        //载入一级属性精神
        精神 = MonoSingleton<人物属性>.Instance.精神;
        //载入一级属性力量
        力量 = MonoSingleton<人物属性>.Instance.力量;
        //载入一级属性敏捷
        敏捷 = MonoSingleton<人物属性>.Instance.敏捷;
        //载入二级属性暴击率
        暴击率 = MonoSingleton<人物属性>.Instance.暴击率;
        //载入二级属性暴击倍率
        暴击倍率 = MonoSingleton<人物属性>.Instance.暴击倍率;
        //载入二级属性幸运
        幸运 = MonoSingleton<人物属性>.Instance.幸运;
        //载入二级属性防御力
        防御 = MonoSingleton<人物属性>.Instance.防御;
        //载入二级属性当前魔法
        当前魔法 = MonoSingleton<人物属性>.Instance.当前魔法;
        //载入二级属性能量恢复
        能量恢复 = MonoSingleton<人物属性>.Instance.能量恢复;
        //载入二级属性生命恢复
        生命恢复 = MonoSingleton<人物属性>.Instance.生命恢复;
        //载入三级属性初始计时器
        攻击间隔 = MonoSingleton<人物属性>.Instance.攻击间隔;
        //载入三级属性计时器速率
        计时器速率 = MonoSingleton<人物属性>.Instance.计时器速率;
        //载入三级属性忽视减防
        无视防御 = MonoSingleton<人物属性>.Instance.无视防御;
        //载入三级属性技能效果
        技能效果增强 = MonoSingleton<人物属性>.Instance.技能效果增强;
        //载入三级属性吸血比例
        吸血比例 = MonoSingleton<人物属性>.Instance.吸血比例;
        //载入三级属性全属性系数
        全属性系数 = MonoSingleton<人物属性>.Instance.全属性系数;
        //载入三级属性攻击回魔增益
        攻击恢复魔法 = MonoSingleton<人物属性>.Instance.攻击恢复魔法;
        //载入生命魔法药水冷却
        生命药水冷却 = MonoSingleton<人物属性>.Instance.生命药水冷却;
        // Cooldowns copied here may be 0 or less; Start raises them to 0.1 afterwards.
        魔法药水冷却 = MonoSingleton<人物属性>.Instance.魔法药水冷却;
    }

    public void 返回主界面()
    {
        SceneManager.LoadScene("Scenes/主界面");
    }

    public void 返回开始界面()
    {
        // Unlike 返回主界面, this resets 菜单控制 to 0 before loading the same scene.
        MonoSingleton<人物属性>.Instance.菜单控制 = 0;
        SceneManager.LoadScene("Scenes/主界面");
    }
    //花费药水的函数
    public void 刷新药水数量()
    {
        生命药水数量.GetComponent<TMP_Text>().text = MonoSingleton<人物属性>.Instance.生命药水数量.ToString();
        魔法药水数量.GetComponent<TMP_Text>().text = MonoSingleton<人物属性>.Instance.魔法药水数量.ToString();
    }

    public void 使用生命药水()
    {
        // Works only once the cooldown has run out and at least one potion is left. It heals a
        // flat 100, plus a share of max HP, plus coefficients times each stat: a share of 0.1 on a
        // max of 200 adds 20 more. It also raises 生命恢复 for the rest of the battle.
        if (生命药水计时器 >= 生命药水冷却 && MonoSingleton<人物属性>.Instance.生命药水数量 > 0)
        {
            MonoSingleton<血条>.Instance.当前生命 += 100;//回复基础数值
            MonoSingleton<血条>.Instance.当前生命 += MonoSingleton<人物属性>.Instance.生命药水恢复最大生命值比例 * MonoSingleton<血条>.Instance.最大生命;
            MonoSingleton<血条>.Instance.当前生命 += MonoSingleton<人物属性>.Instance.生命药水恢复体质系数 * 体质;
            MonoSingleton<血条>.Instance.当前生命 += MonoSingleton<人物属性>.Instance.生命药水恢复精神系数 * 精神;
            MonoSingleton<血条>.Instance.当前生命 += MonoSingleton<人物属性>.Instance.生命药水恢复敏捷系数 * 敏捷;
            MonoSingleton<血条>.Instance.当前生命 += MonoSingleton<人物属性>.Instance.生命药水恢复力量系数 * 力量;
            当前魔法 -= MonoSingleton<人物属性>.Instance.生命药水减少魔法值;
            生命恢复 += MonoSingleton<人物属性>.Instance.生命药水增加生命回复 * MonoSingleton<血条>.Instance.最大生命;
            生命药水计时器 = 0;
            MonoSingleton<人物属性>.Instance.生命药水数量 -= 1;
            MonoSingleton<血条>.Instance.玩家血条减少(0);
            刷新药水数量();
        }
    }
    public void 使用魔法药水()
    {
        // Raises all four primary stats, then calls 获取体质时, 获取精神时 and 获取敏捷时 so their derived stats
        // follow; 力量 has no such call. The HP cost can push HP below 0, which 战斗结束检测 then handles.
        if (魔法药水计时器 >= 魔法药水冷却 && MonoSingleton<人物属性>.Instance.魔法药水数量 > 0)
        {
            当前魔法 += MonoSingleton<人物属性>.Instance.魔法药水恢复量;
            计时器速率 += MonoSingleton<人物属性>.Instance.魔法药水增加攻击速度;
            体质 += MonoSingleton<人物属性>.Instance.魔法药水增加全属性值;
            精神 += MonoSingleton<人物属性>.Instance.魔法药水增加全属性值;
            力量 += MonoSingleton<人物属性>.Instance.魔法药水增加全属性值;
            敏捷 += MonoSingleton<人物属性>.Instance.魔法药水增加全属性值;
            获取体质时(MonoSingleton<人物属性>.Instance.魔法药水增加全属性值);
            获取精神时(MonoSingleton<人物属性>.Instance.魔法药水增加全属性值);
            获取敏捷时(MonoSingleton<人物属性>.Instance.魔法药水增加全属性值);
            能量恢复 += MonoSingleton<人物属性>.Instance.魔法药水增加能量恢复;
            MonoSingleton<血条>.Instance.当前生命 -= MonoSingleton<人物属性>.Instance.魔法药水降低生命值;
            魔法药水计时器 = 0;
            MonoSingleton<人物属性>.Instance.魔法药水数量 -= 1;
            刷新药水数量();
        }
    }

    public void 获取通常战斗奖励()
    {
        // Closes the normal reward panel and moves on to the special one.
        战斗通常奖励面板.SetActive(false);
        打开特殊奖励面板();
    }

    public void 打开特殊奖励面板()
    {
        通关按钮二.SetActive(true);
        通关按钮一.SetActive(true);

        战斗特殊奖励面板.SetActive(true);
        // If any of modes 1–4 is set, only button one shows. The check for modes 5–9 or 新手状态 0
        // runs second, so it wins when both groups match and leaves only button two.
        if (MonoSingleton<人物属性>.Instance.通关方式1状态 == 1 ||
            MonoSingleton<人物属性>.Instance.通关方式2状态 == 1 ||
            MonoSingleton<人物属性>.Instance.通关方式3状态 == 1 ||
            MonoSingleton<人物属性>.Instance.通关方式4状态 == 1)
        {
            通关按钮二.SetActive(false);
            通关按钮一.SetActive(true);
        }
        if(MonoSingleton<人物属性>.Instance.通关方式5状态 == 1 ||
            MonoSingleton<人物属性>.Instance.通关方式6状态 == 1 ||
            MonoSingleton<人物属性>.Instance.通关方式7状态 == 1 ||
            MonoSingleton<人物属性>.Instance.通关方式8状态 == 1 ||
            MonoSingleton<人物属性>.Instance.通关方式9状态 == 1 ||
            MonoSingleton<人物属性>.Instance.新手状态 == 0)
        {
            通关按钮二.SetActive(true);
            通关按钮一.SetActive(false);
        }

        战斗特殊奖励描述.GetComponent<TMP_Text>().text = 出战敌人.战斗胜利特殊奖励一描述 +"\n\n"+ 出战敌人.战斗胜利特殊奖励二描述;
        print(出战敌人.战斗胜利特殊奖励一描述);
        // The hidden reward shows if the player owns the enemy's required item or has its required
        // achievement.
        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(出战敌人.解锁按钮三所需物品编号) ||
            MonoSingleton<人物属性>.Instance.已解锁成就编号.Contains(出战敌人.解锁按钮三所需成就编号))
        {
            隐藏奖励按钮.SetActive(true);
            战斗特殊奖励描述.GetComponent<TMP_Text>().text = 出战敌人.战斗胜利特殊奖励一描述 + "\n\n" + 出战敌人.战斗胜利特殊奖励二描述 + "\n\n" + 出战敌人.战斗胜利隐藏奖励描述;
        }
        else
        {
            隐藏奖励按钮.SetActive(false);
            战斗特殊奖励描述.GetComponent<TMP_Text>().text = 出战敌人.战斗胜利特殊奖励一描述 + "\n\n" + 出战敌人.战斗胜利特殊奖励二描述;
        }

        奖励一描述.GetComponent<TMP_Text>().text = 出战敌人.奖励一描述;
        奖励二描述.GetComponent<TMP_Text>().text = 出战敌人.奖励二描述;
        隐藏奖励描述.GetComponent<TMP_Text>().text = 出战敌人.奖励三描述;
    }
    public void 按钮一奖励()
    {
        // Each reward button applies the enemy's matching reward before the main scene loads.
        出战敌人.敌人按钮一奖励();
        SceneManager.LoadScene("Scenes/主界面");
    }
    public void 按钮二奖励()
    {
        出战敌人.敌人按钮二奖励();
        SceneManager.LoadScene("Scenes/主界面");
    }
    public void 按钮三奖励()
    {
        出战敌人.敌人按钮三奖励();
        SceneManager.LoadScene("Scenes/主界面");
    }
}
