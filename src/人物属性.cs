/*
 * Holds one player's run state in public fields: base stats, potion tuning, clear and achievement
 * flags, and the owned and equipped skill and item lists. On Start, 初始化玩家 first loads the save
 * through 存档系统 when its path is the local save file. It then overwrites the run fields with
 * starting values, several of them chosen by whether an achievement flag loaded from the save
 * equals 2. Last, it derives maximum health and refreshes 主界面. The 获取 methods each apply a delta
 * to one field with no clamping, so values only change when other code calls them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;



public class 人物属性 : MonoSingleton<人物属性>
{
    public int 当前天数;
    public int  金钱;
    public float 全局血量;
    public float 最大血量;
    public float 体质;
    public float 精神;
    public float 力量;
    public float 敏捷;
    public float 暴击率;
    public float 暴击倍率;
    public float 幸运;
    public float 防御;
    public float 当前魔法;
    public float 攻击恢复魔法;
    public float 能量恢复;
    public float 生命恢复;
    public float 计时器;
    public float 攻击间隔;
    public float 计时器速率;
    public float 无视防御;
    public float 技能效果增强;
    public float 吸血比例;
    public int 人物技能点;
    public float 全属性系数;


    public float 最大生命值;
    public int 生命药水数量;
    public int 魔法药水数量;
    public float 生命药水恢复最大生命值比例;
    public float 生命药水恢复体质系数;
    public float 生命药水恢复精神系数;
    public float 生命药水恢复敏捷系数;
    public float 生命药水恢复力量系数;
    public float 生命药水冷却;
    public float 生命药水冷却计时器;
    public int 生命冷却购买次数1;
    public int 生命冷却购买次数2;
    public float 魔法药水冷却;
    public float 魔法药水冷却计时器;
    public int 魔法冷却购买次数;
    public float 生命药水减少魔法值;
    public float 生命药水增加生命回复;
    public float 魔法药水降低生命值;
    public float 魔法药水增加全属性值;
    public float 魔法药水增加攻击速度;
    public float 魔法药水恢复量;
    public float 魔法药水增加能量恢复;
    public int 杀敌额外金钱;
    public float 法力损毁;
    public float 电系技能伤害百分比;
    public int 生成敌人种子;
    /// <summary>
    /// 储存出战的敌人
    /// </summary>
    public List<GameObject> 储存出战敌人;
    public List<int> 储存出战敌人列表;



    // 当人物满足某种条件时可以通关这里第一个状态代表该通关方式的条件是否达成
    //第二个是本轮的通关方式达成状态只有在第一个为2并且本轮的通关方式达成之后才会变成2也就是已达成
    public int 通关方式1状态;
    public int 通关方式2状态;
    public int 通关方式3状态;
    public int 通关方式4状态;
    public int 通关方式5状态;
    public int 通关方式6状态;
    public int 通关方式7状态;
    public int 通关方式8状态;
    public int 通关方式9状态;

    //含义和上述一样只是专门记录每个通关方式的成就是否达成
    public int 成就通关方式1状态;
    public int 成就通关方式2状态;
    public int 成就通关方式3状态;
    public int 成就通关方式4状态;
    public int 成就通关方式5状态;
    public int 成就通关方式6状态;
    public int 成就通关方式7状态;
    public int 成就通关方式8状态;
    public int 成就通关方式9状态;
    public int 成就通关方式10状态;
    //统计已解锁成就的编号方便存档读档
    public List<int> 已解锁成就编号;

    //密码相关
    public int 密码1状态;
    public int 密码2状态;
    public int 密码3状态;
    public int 密码4状态;
    public int 密码5状态;
    public int 密码6状态;
    public int 密码8状态;
    public int 密码9状态;
    /// <summary>
    /// Never reset in 初始化玩家, so its value from the save or inspector decides whether the run starts
    /// on day 0 or day 1.
    /// </summary>
    public int 新手状态;
    public int 菜单控制;

    //终极技能状态
    public int 体质终极技能状态;
    public int 精神终极技能状态;
    public int 力量终极技能状态;
    public int 敏捷终极技能状态;

    //储存拥有的物品 技能
    public List<技能> 人物当前拥有物品;
    /// <summary>
    /// Index 0 of the equipped number list is the normal attack slot and index 1 the active skill
    /// slot, as 切换装备按钮 reads them.
    /// </summary>
    public List<int> 人物当前拥有物品编号;
    public List<技能> 人物当前拥有技能;
    public  List<int> 人物当前拥有技能编号;
    public List<技能> 人物当前装备技能;
    public List<int> 人物当前装备技能编号;

    /// <summary>
    /// Runs the full player setup once when this component starts.
    /// </summary>
    public void Start()
    {
        初始化玩家();



    }

    /// <summary>
    /// The order matters: the save is read first so that the achievement flags it loads steer the
    /// starting values below, and maximum health is derived only after the four stats are set.
    /// </summary>
    public void 初始化玩家()
    {


        //如果存档地址与本地存档文件一致就从本地存档文件中进行加载
        if (MonoSingleton<存档系统>.Instance.存档地址 == Application.persistentDataPath + "/存档数据.存档")
        {
            // Stats, money and lists read from the save are then overwritten below, so only fields
            // this method leaves alone keep their saved values, such as the 成就 flags, 已解锁成就编号 and
            // 新手状态.
            MonoSingleton<存档系统>.Instance.读取游戏();
        }
        //根据新手状态决定当前天数，天数为0时需要首次开局动画和文本指引

        if (新手状态 == 0)
        {

            当前天数 = 0;

        }
        else
        {
            当前天数 = 1;
        }

        //重置新游戏的通关状态
        if (通关方式1状态 == 1 || 通关方式1状态 == 2) 
        {

            通关方式1状态 = 0;
        }
        if (通关方式2状态 == 1 || 通关方式2状态 == 2)
        {

            通关方式2状态 = 0;
        }
        if (通关方式3状态 == 1 || 通关方式3状态 == 2)
        {

            通关方式3状态 = 0;
        }
        if (通关方式4状态 == 1 || 通关方式4状态 == 2)
        {

            通关方式4状态 = 0;
        }
        if (通关方式5状态 == 1 || 通关方式5状态 == 2)
        {

            通关方式5状态 = 0;
        }
        if (通关方式6状态 == 1 || 通关方式6状态 == 2)
        {

            通关方式6状态 = 0;
        }
        if (通关方式7状态 == 1 || 通关方式7状态 == 2)
        {

            通关方式7状态 = 0;
        }
        if (通关方式8状态 == 1 || 通关方式8状态 == 2)
        {

            通关方式8状态 = 0;
        }
        if (通关方式9状态 == 1 || 通关方式9状态 == 2)
        {

            通关方式9状态 = 0;
        }




        //以下为游戏中的各种判定当一个新游戏开始游戏，游戏会根据当前解锁的状态来分配人物属性
        //游戏开始如果成就通关方式5状态为2(此值代从存档文件中读取进来)则开局拥有999金钱否则为金钱为0
        if (成就通关方式5状态 == 2)
        {
            金钱 = 999;
        }
        else
        {
            金钱 = 0;
        }



        //如果成就通关1状态为2攻击间隔重置为2.7否则重置为3
        if (成就通关方式1状态==2)
        {
            攻击间隔 = 2.7f;
        }
        else
        {
            攻击间隔 = 3;
        }

        //同理另外一个成就解锁开局所有属性值7否则为5
        if (成就通关方式3状态 == 2)
        {
            体质 = 7;
            精神 = 7;
            力量 = 7;
            敏捷 = 7;
        }
        else
        {
            体质 = 5;
            精神 = 5;
            力量 = 5;
            敏捷 = 5;
        }


        //同理成就通关方式6状态为2时获取属性增加3幸运
        if (成就通关方式6状态 == 2)
        {
            幸运 = 3;
        }
        else
        {
            幸运 = 0;
        }


        //默认值为120
        最大生命值 = 120;
        //恢复初始化为0
        生命恢复 = 0;
        计时器速率 = 2;



        // With that flag at 2 the run starts at a 25% critical chance, otherwise 15%.
        if (成就通关方式9状态 == 2)
        {
            暴击率 = 0.25f;
        }
        else
        {
            暴击率 = 0.15f;
        }

        暴击倍率 = 1.5f;

        //全局无视防御初始化为1
        无视防御 = 1;
        // With that flag at 2 the run starts with 4 skill points, otherwise 1.
        if (成就通关方式4状态 == 2)
        {
            人物技能点 = 4;
        }
        else
        {
            人物技能点 = 1;
        }

        能量恢复 = 2;

        吸血比例 = 0;

        全属性系数 = 0;
        攻击恢复魔法 = 0;




        if (成就通关方式5状态 == 2)
        {
            杀敌额外金钱 = 100;
        }
        else
        {
            杀敌额外金钱 = 100;
        }

        // Only the number lists get starting entries here; the 技能 object lists are left empty by
        // this method.
        人物当前拥有技能编号.Clear();
        人物当前拥有技能.Clear();
        人物当前装备技能编号.Clear();
        人物当前装备技能.Clear();
        人物当前拥有物品.Clear();
        人物当前拥有物品编号.Clear();
        人物当前拥有物品编号.Add(0);
        人物当前拥有物品编号.Add(69);
        // Skill 8 and skill 9 are both owned and equipped, which fills equipped slots 0 and 1 so
        // that code reading [0] and [1] finds entries.
        人物当前拥有技能编号.Add(8);
        人物当前拥有技能编号.Add(9);
        人物当前装备技能编号.Add(8);
        人物当前装备技能编号.Add(9);

        生命药水数量 = 5;
        法力损毁 = 0;
        魔法药水数量 = 5;




        if (成就通关方式7状态 == 2)
        {
            生命药水冷却 = 11;
        }
        else
        {
            生命药水冷却 = 13;
        }


        魔法药水恢复量 = 10;



        // Copies the potion cooldown chosen above, 11 or 13, as a float value; later changes to
        // 生命药水冷却 do not carry over to it.
        魔法药水冷却 = 生命药水冷却;

        生成敌人种子 = 0;
        // Both enemy lists are emptied so nothing from a loaded or earlier run is kept.
        储存出战敌人列表.Clear();
        储存出战敌人.Clear();
        //如果已掌握所有符文的力量开局额外装备一个技能
        if (成就通关方式8状态 == 2)
        {
            // Appended after slots 0 and 1, so it becomes a third equipped entry and does not
            // replace the normal attack or active skill.
            人物当前装备技能编号.Add(55);

        }




        生命药水恢复最大生命值比例 = 0;

        生命药水恢复体质系数 = 0;

        生命药水恢复精神系数 = 0;

        人物属性.Instance.生命药水恢复敏捷系数 = 0;

        人物属性.Instance.生命药水恢复力量系数 = 0;

        人物属性.Instance.生命冷却购买次数1 = 0;

        人物属性.Instance.生命冷却购买次数2 = 0 ;

        人物属性.Instance.魔法冷却购买次数 = 0;

        人物属性.Instance.生命药水减少魔法值 = 0;

        人物属性.Instance.生命药水增加生命回复 = 0;

        人物属性.Instance.魔法药水降低生命值 = 0;

        人物属性.Instance.魔法药水增加全属性值 = 0;
        人物属性.Instance.魔法药水增加攻击速度 = 0;

        人物属性.Instance.魔法药水增加能量恢复=0;



        //初始化终极技能，开局为0
        体质终极技能状态 = 0;
        力量终极技能状态 = 0; 
        敏捷终极技能状态 = 0;
        精神终极技能状态 = 0;


        密码1状态 = 0;
        密码2状态 = 0;
        密码3状态 = 0;
        密码4状态 = 0;
        密码5状态 = 0;
        密码6状态 = 0;
        密码8状态 = 0;
        密码9状态 = 0;

        生命冷却购买次数1 = 0;
        生命冷却购买次数2 = 0;
        魔法冷却购买次数 = 0;


        //防御初始化为0
        防御 = 0;
        //初始化人物最大血量并回满当前血量
        最大血量 = (人物属性.Instance.最大生命值 + 人物属性.Instance.体质 * (4) + 3 * (人物属性.Instance.精神 + 人物属性.Instance.力量) + 人物属性.Instance.敏捷 * (2));
        // The run starts at full health.
        全局血量 = 最大血量;


        //派发刷新界面的方法
        MonoSingleton<主界面>.Instance.刷新界面();
    }


    //获取金钱
    public void 获取金钱(int 获得量)
    {
        
        // A negative amount lowers money, with no check against going below zero.
        金钱 += 获得量;

        
    }
    //获取体质
    public void 获取体质(float  获得量)
    {
       体质 += 获得量;

    }
    //获取精神
    public void 获取精神(float  获得量)
    {
        精神 += 获得量;
    }
    //获取力量
    public void 获取力量(float 获得量)
    {
        力量 += 获得量;

    }
    //获取敏捷
    public void 获取敏捷(float 获得量)
    {
        敏捷 += 获得量;
    }
    //获取暴击率
    public void 获取暴击率(float  获得量)
    {
        暴击率 += 获得量;
    }
    //获取暴击倍率
    public void 获取暴击倍率(float 获得量)
    {
        暴击倍率 += 获得量;
    }
    //获取能量恢复
    public void 获取能量恢复(float 获得量)
    {
        能量恢复 += 获得量;
    }
    //获取生命恢复
    public void 获取生命恢复(float 获得量)
    {
        生命恢复 += 获得量;
    }
    //获取防御
    public void 获取防御(float  获得量)
    {
        防御 += 获得量;
    }
    //获取无视防御
    public void 获取无视防御(float 获得量)
    {
        无视防御 += 获得量;
    }
    //减少攻击间隔
    public void 减少攻击间隔(float 减少量)
    {
        // Subtracts, so a positive amount shortens the interval, for example 3 - 0.2 = 2.8.
        攻击间隔 -= 减少量;
    }
    //获取吸血比例
    public void 获取吸血比例(float 获得量)
    {
        吸血比例 += 获得量;
    }

    public void 获取技能点(int 获得量)
    {

        
        // Unlike the float getters, this takes a whole number.
        人物技能点 += 获得量;
      
        
    }

    public void 获取计时器速率(float 获得量)
    {
        计时器速率 += 获得量;

    }
    
    public void 获取全属性系数(float 获得量)
    {

        全属性系数 += 获得量;
    }

    public void 获取幸运(float 获得量)
    {
        幸运+=获得量;

    }
    /// <summary>
    /// 药剂相关获取属性
    /// </summary>
    /// <param name="获得量"></param>
    public void 获取生命药水数量(int 获得量)
    {
        生命药水数量 += 获得量;
    }


    public void 获取魔法药水数量(int 获得量)
    {
        魔法药水数量 += 获得量;
    }

    public void 获取生命药水恢复体质系数(float 获得量)
    {
        生命药水恢复体质系数 += 获得量;
    }

    public void 获取生命药水恢复精神系数(float 获得量)
    {
        生命药水恢复精神系数 += 获得量;
    }

    public void 获取生命药水恢复敏捷系数(float 获得量)
    {
        生命药水恢复敏捷系数 += 获得量;
    }

    public void 获取生命药水恢复力量系数(float 获得量)
    {
        生命药水恢复力量系数 += 获得量;
    }



    public void 获取生命药水冷却(float 获得量)
    {
        // Despite the 获取 name it subtracts, so a positive amount shortens the cooldown, for
        // example 13 - 1 = 12.
        生命药水冷却 -= 获得量;
    }

    public void 获取魔法药水冷却(float 获得量)
    {
        // Also subtracts; as 魔法药水冷却 was copied at start, this changes only the mana potion
        // cooldown.
        魔法药水冷却 -= 获得量;
    }





    public void 获取魔法药水恢复量(float 获得量)
    {
        魔法药水恢复量 += 获得量;
    }

    public void 获取生命药水减少魔法值(float 获得量)
    {
        生命药水减少魔法值 += 获得量;
    }
    
    public void 获取生命药水增加生命回复(float 获得量)
    {
        生命药水增加生命回复 += 获得量;
    }

    public void 获取魔法药水降低生命值(float 获得量)
    {
        魔法药水降低生命值 += 获得量;
    }
    public void 获取魔法药水增加全属性(float 获得量)
    {
        魔法药水增加全属性值 += 获得量;
    }
    public void 获取魔法药水增加攻击速度(float 获得量)
    {
        魔法药水增加攻击速度 += 获得量;
    }
    public void 获取魔法药水增加能量恢复(float 获得量)
    {
        魔法药水增加能量恢复 += 获得量;
    }

    public void 获取最大生命值(float 获得量)
    {
        最大生命值 += 获得量;
    }

    public void 获取药水恢复最大生命值比例(float 获得量)
    {
        生命药水恢复最大生命值比例 += 获得量;
    }



    public void 生成敌人列表()
    {

    }

}
