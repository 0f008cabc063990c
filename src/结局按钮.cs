/*
 * Ending choices. Each 结局故事N sets 通关方式N状态 on the 人物属性 singleton to 1, opens 结局说明面板 on 主界面, and
 * writes a fixed story into the TMP_Text on 结局说明. Endings 1 to 8 hide 审判按钮. Ending 9 hides 战斗按钮
 * and shows 审判按钮 instead. 离开结局 closes both panels.
 */
using UnityEngine;

public class 结局按钮 : MonoBehaviour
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
    /// 结局说明 must have a TMP_Text component; otherwise GetComponent returns null and setting text
    /// throws.
    /// </summary>
    public void 结局故事1()
    {
        // Sets the state to 1 every time, so calling it again changes nothing further.
        MonoSingleton<人物属性>.Instance.通关方式1状态 = 1;
        MonoSingleton<主界面>.Instance.结局说明面板.SetActive(true);
        // Hides the judgement button so only this ending's text is offered.
        MonoSingleton<主界面>.Instance.审判按钮.SetActive(false);
        MonoSingleton<主界面>.Instance.结局说明.GetComponent<TMPro.TMP_Text>().text = "超越光速\n\n胜利的方程式已经凑齐，该到离开的时候了。\n\n你已聚集闪光的希望。\n\n你将尽灭龙，喷火龙，传说之翼三只怪兽展开说书，完成了加速同调。\n\n你整个人已经化身为光...不，甚至比光还要耀眼。\n\n就在你要飞走的时候，眼前出现了一个黑衣男子......\n";     
    }
    public void 结局故事2()
    {
        MonoSingleton<人物属性>.Instance.通关方式2状态 = 1;
        MonoSingleton<主界面>.Instance.结局说明面板.SetActive(true);
        MonoSingleton<主界面>.Instance.审判按钮.SetActive(false);
        MonoSingleton<主界面>.Instance.结局说明.GetComponent<TMPro.TMP_Text>().text = "时空传送\n\n超时空传送建造完成，该到离开的时候了。\n\n皮卡鸭,发出十万伏特为装置充电!\n\n空间坐标已定位。\n\n超时空传送,启动!紧接着你按下了秒表.\n\n传送已经完成，可这里却不是三次元，眼前是一片虚空和一个人影......\n";
    }
    public void 结局故事3()
    {
        MonoSingleton<人物属性>.Instance.通关方式3状态 = 1;
        MonoSingleton<主界面>.Instance.结局说明面板.SetActive(true);
        MonoSingleton<主界面>.Instance.审判按钮.SetActive(false);
        MonoSingleton<主界面>.Instance.结局说明.GetComponent<TMPro.TMP_Text>().text = "破碎虚空\n\n你已卡在半帝境界许久，该到破境的时候了。\n\n你运转起修仙功法。\n\n你将丹药服下，气息源源不断的在提高。\n\n雷劫不断落下，魂器保护着灵魂不被磨灭。\n\n你正准备踏入帝境之时，感受到一股死亡的气息......\n";
    }
    public void 结局故事4()
    {
        MonoSingleton<人物属性>.Instance.通关方式4状态 = 1;
        MonoSingleton<主界面>.Instance.结局说明面板.SetActive(true);
        MonoSingleton<主界面>.Instance.审判按钮.SetActive(false);
        MonoSingleton<主界面>.Instance.结局说明.GetComponent<TMPro.TMP_Text>().text = "机械飞升\n\n血肉的时代已经结束，该到机械飞升的时候了。\n\n你将人工智障芯片放入丹炉之中。\n\n喷火龙吐出火焰开始升温。\n\n你把元婴放入炉内，用物理学中的炼金术开始炼制人工智能。\n\n你将芯片接入自己脑中，随后扫描到一个被改造为半人半机器的怪物......\n";
    }
    public void 结局故事5()
    {
        MonoSingleton<人物属性>.Instance.通关方式5状态 = 1;
        MonoSingleton<主界面>.Instance.结局说明面板.SetActive(true);
        MonoSingleton<主界面>.Instance.审判按钮.SetActive(false);
        MonoSingleton<主界面>.Instance.结局说明.GetComponent<TMPro.TMP_Text>().text = "修改游戏\n\n你游玩这款游戏许久，该回到现实生活中了。\n\n对游戏永远充满真诚。\n\n对热爱永远充满信仰。\n\n对他人永远充满友善。\n\n正准备悄悄的离开时...侦测到数据异常，正在执行清扫任务...\n";
    }
    /// <summary>
    /// Hides 审判按钮 before opening the panel, unlike its siblings; both changes apply in the same
    /// frame, so the result is the same.
    /// </summary>
    public void 结局故事6()
    {
        MonoSingleton<人物属性>.Instance.通关方式6状态 = 1;
        MonoSingleton<主界面>.Instance.审判按钮.SetActive(false);
        MonoSingleton<主界面>.Instance.结局说明面板.SetActive(true);
        MonoSingleton<主界面>.Instance.结局说明.GetComponent<TMPro.TMP_Text>().text = "前尘忆梦\n\n该到再见面的时候了...\n\n你转动起梦中的图腾--不休转盘。\n\n你拿好曾经的头饰和婚书。\n\n超级梦，可以让我安然入睡了！\n\n你已昏昏睡去，来到三次元现实里，梦却没醒，还来了一个黑衣男子......\n";

    }
    public void 结局故事7()
    {
        MonoSingleton<人物属性>.Instance.通关方式7状态 = 1;
        MonoSingleton<主界面>.Instance.结局说明面板.SetActive(true);
        MonoSingleton<主界面>.Instance.审判按钮.SetActive(false);
        MonoSingleton<主界面>.Instance.结局说明.GetComponent<TMPro.TMP_Text>().text = "前进十三\n\n远航的战舰已准备就绪，该到起航的时候了。\n\n你将曲率飞船启动。\n\n你念出咒语，老魔杖不断发射出激光。\n\n你不断操作飞船，用更路簿确认航行方向。\n\n就在把飞船推进杆拉到十三挡时，虚空中浮现了一个黑衣男子......\n";
    }
    public void 结局故事8()
    {
        MonoSingleton<人物属性>.Instance.通关方式8状态 = 1;
        MonoSingleton<主界面>.Instance.结局说明面板.SetActive(true);
        MonoSingleton<主界面>.Instance.审判按钮.SetActive(false);
        MonoSingleton<主界面>.Instance.结局说明.GetComponent<TMPro.TMP_Text>().text = "另一个我\n\n另一个我就是三次元的你自己。\n\n在这里你不断的寻求突破，去战胜一个个强者。\n\n另一个自己告诉你已经征服了这个世界。\n\n这里已经没什么值得挑战的了，该去挑战生活了。\n\n就在你准备要离开的时候，一个身影拦住了你的去路......\n";
    }
    /// <summary>
    /// The one ending that blocks further battles: 战斗按钮 is hidden and 审判按钮 is shown.
    /// </summary>
    public void 结局故事9()
    {
        MonoSingleton<人物属性>.Instance.通关方式9状态 = 1;
        MonoSingleton<主界面>.Instance.战斗按钮.SetActive(false);
        MonoSingleton<主界面>.Instance.审判按钮.SetActive(true);
        MonoSingleton<主界面>.Instance.结局说明面板.SetActive(true);        
        MonoSingleton<主界面>.Instance.结局说明.GetComponent<TMPro.TMP_Text>().text="迎接审判\n\n你没有找到离开这个次元的方法。\n\n你又翻了翻自己的物品栏，\n\n还是没能找齐通往其他结局所需的东西。\n\n也许当时能多留心一下描述......\n\n你就这样静静的等待着消散的结局。\n\n在三十天后，被不可能战胜的敌人击败，\n\n这就是迎接审判的命运。\n\n享受最后的平静吧。";
    }
    
    /// <summary>
    /// Closes the story panel and the ending panel but leaves each 通关方式 state as it was.
    /// </summary>
    public void 离开结局()
    {
        MonoSingleton<主界面>.Instance.结局说明面板.SetActive(false);
        MonoSingleton<主界面>.Instance.结局面板.SetActive(false);
    }
    
}
