/*
 * Shows the player's state from the 人物属性 singleton and decides on entry whether the start panel or
 * the ending panel appears. It also moves the day forward before loading the battle scene. Start
 * runs 刷新界面 first, which rebuilds the owned and equipped skill lists from 技能特效表 by number and then
 * fills all twelve texts. The two slot texts share 装备技能名称. 开始游戏 saves before 初始化玩家, and 进入战斗
 * changes 当前天数 before LoadScene, so the battle scene sees the new day.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class 主界面 : MonoSingleton<主界面>
{
    //人物属性展示
    public TMP_Text 天数文本;
    public TMP_Text 金钱文本;
    public TMP_Text 体质文本;
    public TMP_Text 精神文本;
    public TMP_Text 力量文本;
    public TMP_Text 敏捷文本;
    public TMP_Text 血量文本;
    public TMP_Text 生命药水数量文本;
    public TMP_Text 魔法药水数量文本;
    public TMP_Text 技能点文本;
    public TMP_Text 普攻装备文本;
    public TMP_Text 技能装备文本;

    //结局相关
    public GameObject 结局说明面板;
    public GameObject 结局说明;
    public GameObject 审判按钮;
    public GameObject 战斗按钮;
    public GameObject 结局面板;
    public GameObject 开始界面;

    // 打开主界面时刷新,从战斗返回后显示新的状态
    void Start()
    {
        刷新界面();
        //菜单控制为0(开局、战斗失败、结局首领之后)时显示开始界面
        开始界面.SetActive(MonoSingleton<人物属性>.Instance.菜单控制 == 0);
        //第100天打败最后一个生成的敌人后选择结局;除了第139到171天的固定首领,首领由选择的结局决定,没有选择的结局(杀毒软件的隐藏奖励清掉了迎接审判)就再选一次
        人物属性 玩家 = MonoSingleton<人物属性>.Instance;
        // IndexOf gives -1 only when none of the nine states is 1. Day 104 with 通关方式9状态 = 1 finds
        // it at index 8, so the panel stays shut; day 150 never opens it.
        if (玩家.当前天数 >= 100 && (玩家.当前天数 < 139 || 玩家.当前天数 >= 172) && Array.IndexOf(new[] { 玩家.通关方式1状态, 玩家.通关方式2状态, 玩家.通关方式3状态,
            玩家.通关方式4状态, 玩家.通关方式5状态, 玩家.通关方式6状态, 玩家.通关方式7状态, 玩家.通关方式8状态, 玩家.通关方式9状态 }, 1) < 0)
        {
            结局面板.SetActive(true);
        }
    }

    //开始界面的按钮:先存档(刚得到的成就存进去,初始化玩家再读回),再开始新游戏
    public void 开始游戏()
    {
        MonoSingleton<存档系统>.Instance.储存游戏();
        MonoSingleton<人物属性>.Instance.菜单控制 = 1;
        MonoSingleton<人物属性>.Instance.初始化玩家();
        开始界面.SetActive(false);
        结局面板.SetActive(false);
    }

    public void 刷新界面()
    {
        人物属性 玩家 = MonoSingleton<人物属性>.Instance;
        //按编号从技能特效表找到拥有和装备的技能,战斗中使用装备的技能
        玩家.人物当前拥有技能.Clear();
        foreach (int 技能编号 in 玩家.人物当前拥有技能编号)
        {
            玩家.人物当前拥有技能.Add(MonoSingleton<技能特效表>.Instance.特效列表[技能编号].GetComponent<技能>());
        }
        玩家.人物当前装备技能.Clear();
        foreach (int 技能编号 in 玩家.人物当前装备技能编号)
        {
            玩家.人物当前装备技能.Add(MonoSingleton<技能特效表>.Instance.特效列表[技能编号].GetComponent<技能>());
        }

        天数文本.text = 玩家.当前天数.ToString();
        金钱文本.text = 玩家.金钱.ToString();
        体质文本.text = 玩家.体质.ToString("0");
        精神文本.text = 玩家.精神.ToString("0");
        力量文本.text = 玩家.力量.ToString("0");
        敏捷文本.text = 玩家.敏捷.ToString("0");
        // Ceiling keeps fractional health from reading low: 0.5 shows as 1 and 179.2 as 180.
        血量文本.text = Math.Ceiling(玩家.全局血量).ToString() + "/" + 玩家.最大血量.ToString();
        生命药水数量文本.text = 玩家.生命药水数量.ToString();
        魔法药水数量文本.text = 玩家.魔法药水数量.ToString();
        技能点文本.text = 玩家.人物技能点.ToString();
        刷新普攻装备面板();
        刷新技能装备面板();
    }

    //显示装备在普攻栏(0)的技能
    public void 刷新普攻装备面板()
    {
        普攻装备文本.text = 装备技能名称(0);
    }

    //显示装备在技能栏(1)的技能
    public void 刷新技能装备面板()
    {
        技能装备文本.text = 装备技能名称(1);
    }

    private string 装备技能名称(int 栏位)
    {
        int 技能编号 = MonoSingleton<人物属性>.Instance.人物当前装备技能编号[栏位];
        return MonoSingleton<技能特效表>.Instance.特效列表[技能编号].GetComponent<技能>().技能名称;
    }

    //战斗按钮和审判按钮:进入下一天的战斗
    public void 进入战斗()
    {
        人物属性 玩家 = MonoSingleton<人物属性>.Instance;
        //新手教学之后每四天一战:26个生成的敌人排到第100天,之后每段审判的天数都有一战
        玩家.当前天数 = 玩家.当前天数 < 2 ? 玩家.当前天数 + 1 : 玩家.当前天数 / 4 * 4 + 4;
        SceneManager.LoadScene("Scenes/战斗界面");
    }
}
