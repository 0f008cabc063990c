/*
 * Runs a shop panel whose public methods, each tied to one offer, read and change the player data
 * held on the 人物属性.Instance singleton. Every purchase runs the same steps in order: check the
 * price, apply the effect, deduct the money, ask 主界面.Instance to redraw, then show 提示面板 with a TMP
 * message. If the money is short, the method returns without any change and without a message.
 * 刷新按钮 hides offers that are capped or already owned, using purchase counters and the owned-item
 * list on 人物属性. It runs on every enable and after each cooldown or 刺激型 purchase, and the
 * stat-point purchases also end with 存档系统.Instance.储存游戏.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class 商店按钮 : MonoBehaviour
{
    // 提示面板
    public GameObject 提示面板;

    // 用于显示提示内容
    public GameObject 提示文字;

    // 特殊物品按钮
    public GameObject 一级物品按钮;
    public GameObject 二级物品按钮;
    public GameObject 三级物品按钮;

    // 药水冷却按钮
    public GameObject 一级生命药水冷却按钮;
    public GameObject 二级生命药水冷却按钮;
    public GameObject 三级生命药水冷却按钮;
    public GameObject 一级魔法药水冷却按钮;
    public GameObject 二级魔法药水冷却按钮;
    public GameObject 三级魔法药水冷却按钮;
    /// <summary>
    /// Hidden by 刷新按钮 once 生命冷却购买次数2 exceeds 2; that counter is raised in this class only by
    /// 购买生命药水刺激型.
    /// </summary>
    public GameObject 特殊生命药水冷却按钮;

    /// <summary>
    /// Unity calls this every time the object becomes active, including after 关闭商店界面 has
    /// deactivated it, so reopening the shop re-evaluates every button against counters that may
    /// have changed since it was last open.
    /// </summary>
    private void OnEnable()
    {
        // 打开界面时刷新按钮
        刷新按钮();
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Each if/else pair amounts to SetActive(!condition). The three health-cooldown tiers read one
    /// shared counter, 生命冷却购买次数1, which every health-cooldown purchase increments whatever its
    /// tier, so their windows overlap. At a count of 3, tier one is hidden while tiers two and
    /// three stay visible; tier two stays until the count passes 6, and tier three until it passes
    /// 10.
    /// </summary>
    private void 刷新按钮()
    {
        // Tier one is shown for counts 0 through 2, so from zero it allows three purchases in
        // total, counted across all tiers.
        if (人物属性.Instance.生命冷却购买次数1 > 2)
        {
            一级生命药水冷却按钮.SetActive(false);
        }
        else
        {
            一级生命药水冷却按钮.SetActive(true);
        }
        if (人物属性.Instance.生命冷却购买次数1 > 6)
        {
            二级生命药水冷却按钮.SetActive(false);
        }
        else
        {
            二级生命药水冷却按钮.SetActive(true);
        }
        if (人物属性.Instance.生命冷却购买次数1 > 10)
        {
            三级生命药水冷却按钮.SetActive(false);
        }
        else
        {
            三级生命药水冷却按钮.SetActive(true);
        }
        // Uses a separate counter from the three tiers above, so buying health cooldown tiers does
        // not affect this button.
        if (人物属性.Instance.生命冷却购买次数2 > 2)
        {
            特殊生命药水冷却按钮.SetActive(false);
        }
        else
        {
            特殊生命药水冷却按钮.SetActive(true);
        }
        // The magic thresholds sit one higher than the health ones (3, 7, 11). Tier one is
        // therefore visible for counts 0 to 3, which allows four purchases from zero.
        if (人物属性.Instance.魔法冷却购买次数 > 3)
        {
            一级魔法药水冷却按钮.SetActive(false);
        }
        else
        {
            一级魔法药水冷却按钮.SetActive(true);
        }
        if (人物属性.Instance.魔法冷却购买次数 > 7)
        {
            二级魔法药水冷却按钮.SetActive(false);
        }
        else
        {
            二级魔法药水冷却按钮.SetActive(true);
        }
        if (人物属性.Instance.魔法冷却购买次数 > 11)
        {
            三级魔法药水冷却按钮.SetActive(false);
        }
        else
        {
            三级魔法药水冷却按钮.SetActive(true);
        }

        // The ids 1, 3 and 4 are the ones the three special-item purchases add to 人物当前拥有物品编号. An
        // id already in the list means the item is owned, so its button stays hidden every time
        // the shop opens.
        if (人物属性.Instance.人物当前拥有物品编号.Contains(1))
        {
            一级物品按钮.SetActive(false);
        }
        else
        {
            一级物品按钮.SetActive(true);
        }
        if (人物属性.Instance.人物当前拥有物品编号.Contains(3))
        {
            二级物品按钮.SetActive(false);
        }
        else
        {
            二级物品按钮.SetActive(true);
        }
        if (人物属性.Instance.人物当前拥有物品编号.Contains(4))
        {
            三级物品按钮.SetActive(false);
        }
        else
        {
            三级物品按钮.SetActive(true);
        }
    }


    // 购买1级体质药水
    public void 购买一级体质()
    {
        // Uses >=, so holding exactly the price (200) is enough and leaves 0 money.
        if (人物属性.Instance.金钱 >= 200)
        {
            int 体质加点;
            // The int overload of Random.Range excludes its upper bound, so the gain is 2, 3 or 4.
            体质加点 = UnityEngine.Random.Range(2, 5);
            人物属性.Instance.获取体质(体质加点);
            人物属性.Instance.金钱 -= 200;
            // Runs after the deduction so the main screen shows the money that remains.
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            // The <color> tag is TextMeshPro rich text, so only the stat line is coloured.
            提示文字.GetComponent<TMP_Text>().text = "吃下了红色果子\n" + $"<color=red>体质+{体质加点}</color>";
            // Reparents the popup under the shop and moves it to the last sibling. UI draws later
            // siblings on top, so this keeps the message above the shop's buttons.
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            // Saves only after both the stat gain and the money deduction are applied, so a reload
            // holds both changes together.
            存档系统.Instance.储存游戏();
        }
    }
    // 购买1级精神药水
    public void 购买一级精神()
    {
        if (人物属性.Instance.金钱 >= 200)
        {
            int 精神加点;
            // Same range as the other tier-one stats: 2 to 4.
            精神加点 = UnityEngine.Random.Range(2, 5);
            人物属性.Instance.获取精神(精神加点);
            人物属性.Instance.金钱 -= 200;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "吃下了蓝色果子\n" + $"<color=blue>精神+{精神加点}</color>";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            存档系统.Instance.储存游戏();
        }
    }
    // 购买1级力量药水
    public void 购买一级力量()
    {
        if (人物属性.Instance.金钱 >= 200)
        {
            int 力量加点;
            // Same range: 2 to 4.
            力量加点 = UnityEngine.Random.Range(2, 5);
            人物属性.Instance.获取力量(力量加点);
            人物属性.Instance.金钱 -= 200;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "吃下了橙色果子\n" + $"<color=orange>力量+{力量加点}</color>";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            存档系统.Instance.储存游戏();
        }
    }
    // 购买1级敏捷药水
    public void 购买一级敏捷()
    {
        if (人物属性.Instance.金钱 >= 200)
        {
            int 敏捷加点;
            // Same range: 2 to 4.
            敏捷加点 = UnityEngine.Random.Range(2, 5);
            人物属性.Instance.获取敏捷(敏捷加点);
            人物属性.Instance.金钱 -= 200;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "吃下了绿色果子\n" + $"<color=green>敏捷+{敏捷加点}</color>";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            存档系统.Instance.储存游戏();
        }
    }

    // 购买一级攻击特效药水
    public void 购买一级攻击特效()
    {
        if (人物属性.Instance.金钱 >= 300)
        {
            float 暴击率;
            // The fraction 0.02 is displayed as "2%" in the text below, so changing this value
            // also means changing that text.
            暴击率 = 0.02f;
            人物属性.Instance.获取暴击率(暴击率);
            人物属性.Instance.金钱 -= 300;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "攻击得到强化!\n" + $"暴击率+2% ";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    // 购买一级防御特效
    public void 购买一级防御特效()
    {
        if (人物属性.Instance.金钱 >= 200)
        {
            int 防御;
            防御 = 1;
            // Tiers one, two and three of the defence upgrade all add 1; only the price differs
            // (200, 300, 400).
            人物属性.Instance.获取防御(防御);
            人物属性.Instance.金钱 -= 200;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "防御得到强化!\n" + $"防御+" + $"{防御}";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    // 购买一级生命特效
    public void 购买一级生命特效()
    {
        if (人物属性.Instance.金钱 >= 300)
        {
            int 生命恢复;
            生命恢复 = 1;
            // Adds a flat 1 through 获取生命恢复; the message shows the same variable, so the two stay
            // in step.
            人物属性.Instance.获取生命恢复(生命恢复);
            人物属性.Instance.金钱 -= 300;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "生命得到强化!\n" + $"生命恢复+" + $"{生命恢复}";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    // 购买一级特殊物品
    public void 购买一级特殊物品()
    {
        if (人物属性.Instance.金钱 >= 800)
        {
            // Records id 1 as owned; 刷新按钮 checks this id whenever the shop reopens.
            人物属性.Instance.人物当前拥有物品编号.Add(1);
            人物属性.Instance.金钱 -= 800;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "得到了一块充满雷电的碎片!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            // Hides the button straight away, so it cannot be pressed again before the next 刷新按钮
            // runs.
            一级物品按钮.SetActive(false);
        }
    }

    // 购买2级体质药水
    public void 购买二级体质()
    {
        if (人物属性.Instance.金钱 >= 400)
        {
            int 体质加点;
            // The upper bound is excluded, so the gain is 6, 7 or 8.
            体质加点 = UnityEngine.Random.Range(6, 9);
            人物属性.Instance.获取体质(体质加点);
            人物属性.Instance.金钱 -= 400;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "吃下了红色药丸!\n" + $"<color=red>体质+{体质加点}</color>";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            存档系统.Instance.储存游戏();
        }
    }
    // 购买2级精神药水
    public void 购买二级精神()
    {
        if (人物属性.Instance.金钱 >= 400)
        {
            int 精神加点;
            精神加点 = UnityEngine.Random.Range(6, 9);
            人物属性.Instance.获取精神(精神加点);
            人物属性.Instance.金钱 -= 400;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "吃下了蓝色药丸!\n" + $"<color=blue>精神+{精神加点}</color>";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            存档系统.Instance.储存游戏();
        }
    }
    // 购买2级力量药水
    public void 购买二级力量()
    {
        if (人物属性.Instance.金钱 >= 400)
        {
            int 力量加点;
            力量加点 = UnityEngine.Random.Range(6, 9);
            人物属性.Instance.获取力量(力量加点);
            人物属性.Instance.金钱 -= 400;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "吃下了橙色药丸!\n" + $"<color=orange>力量+{力量加点}</color>";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            存档系统.Instance.储存游戏();
        }
    }
    // 购买2级敏捷药水
    public void 购买二级敏捷()
    {
        if (人物属性.Instance.金钱 >= 400)
        {
            int 敏捷加点;
            敏捷加点 = UnityEngine.Random.Range(6, 9);
            人物属性.Instance.获取敏捷(敏捷加点);
            人物属性.Instance.金钱 -= 400;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "吃下了绿色药丸!\n" + $"<color=green>敏捷+{敏捷加点}</color>";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            存档系统.Instance.储存游戏();
        }
    }

    // 购买2级攻击特效药水
    public void 购买二级攻击特效()
    {
        if (人物属性.Instance.金钱 >= 400)
        {
            // The 2f passed here matches the "+2" in the message.
            人物属性.Instance.获取无视防御(2f);
            人物属性.Instance.金钱 -= 400;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "攻击得到强化!\n" + $"攻击无视防御+2 ";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    // 购买2级防御特效
    public void 购买二级防御特效()
    {
        if (人物属性.Instance.金钱 >= 300)
        {
            int 防御;
            防御 = 1;
            人物属性.Instance.获取防御(防御);
            人物属性.Instance.金钱 -= 300;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "防御得到强化!\n" + $"防御+" + $"{防御}";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    // 购买2级生命特效
    public void 购买二级生命特效()
    {
        if (人物属性.Instance.金钱 >= 600)
        {
            // The fraction 0.02 is shown as "2%" in the message.
            人物属性.Instance.获取吸血比例(0.02f);
            人物属性.Instance.金钱 -= 600;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "你更渴望生命了!\n" + $"普通攻击吸血+2%";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    // 购买二级特殊物品
    public void 购买二级特殊物品()
    {
        if (人物属性.Instance.金钱 >= 1000)
        {
            int 技能点;
            技能点 = 6;
            // Grants 6 skill points, and the same variable fills the message text.
            人物属性.Instance.获取技能点(技能点);
            人物属性.Instance.金钱 -= 1000;
            主界面.Instance.刷新界面();
            // Records id 3, which 刷新按钮 checks to keep 二级物品按钮 hidden.
            人物属性.Instance.人物当前拥有物品编号.Add(3);
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "一本来自虚无的技能书\n" + "书籍莫名少了两页\n" + $"技能点+{技能点}";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            二级物品按钮.SetActive(false);
        }
    }

    // 购买3级体质药水
    public void 购买三级体质()
    {
        if (人物属性.Instance.金钱 >= 800)
        {
            int 体质加点;
            // The upper bound is excluded, so the gain is 8, 9 or 10.
            体质加点 = UnityEngine.Random.Range(8, 11);
            人物属性.Instance.获取体质(体质加点);
            人物属性.Instance.金钱 -= 800;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "红色宝石微微闪着光芒\n" + $"<color=red>体质+{体质加点}</color>";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            存档系统.Instance.储存游戏();
        }
    }
    // 购买3级精神药水
    public void 购买三级精神()
    {
        if (人物属性.Instance.金钱 >= 800)
        {
            int 精神加点;
            精神加点 = UnityEngine.Random.Range(8, 11);
            人物属性.Instance.获取精神(精神加点);
            人物属性.Instance.金钱 -= 800;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "蓝色宝石微微闪着光芒\n" + $"<color=blue>精神+{精神加点}</color>";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            存档系统.Instance.储存游戏();
        }
    }
    // 购买3级力量药水
    public void 购买三级力量()
    {
        if (人物属性.Instance.金钱 >= 800)
        {
            int 力量加点;
            力量加点 = UnityEngine.Random.Range(8, 11);
            人物属性.Instance.获取力量(力量加点);
            人物属性.Instance.金钱 -= 800;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "橙色宝石微微闪着光芒\n" + $"<color=orange>力量+{力量加点}</color>";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            存档系统.Instance.储存游戏();
        }
    }
    // 购买3级敏捷药水
    public void 购买三级敏捷()
    {
        if (人物属性.Instance.金钱 >= 800)
        {
            int 敏捷加点;
            敏捷加点 = UnityEngine.Random.Range(8, 11);
            人物属性.Instance.获取敏捷(敏捷加点);
            人物属性.Instance.金钱 -= 800;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "绿色宝石微微闪着光芒\n" + $"<color=green>敏捷+{敏捷加点}</color>";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            存档系统.Instance.储存游戏();
        }
    }
    // 购买3级攻击特效药水
    public void 购买三级攻击特效()
    {
        if (人物属性.Instance.金钱 >= 500)
        {
            // Passes 0.04f to 获取计时器速率, which works with its own value independent of the
            // percentage written in the message.
            人物属性.Instance.获取计时器速率(0.04f);
            人物属性.Instance.金钱 -= 500;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "攻击得到强化!\n" + $"攻击速度+2% ";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    // 购买3级防御特效
    public void 购买三级防御特效()
    {
        if (人物属性.Instance.金钱 >= 400)
        {
            int 防御;
            防御 = 1;
            人物属性.Instance.获取防御(防御);
            人物属性.Instance.金钱 -= 400;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "防御得到强化!\n" + $"防御+" + $"{防御}";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    // 购买3级生命特效
    public void 购买三级生命特效()
    {
        if (人物属性.Instance.金钱 >= 500)
        {
            // Adds a flat 100 to maximum health through 获取最大生命值.
            人物属性.Instance.获取最大生命值(100);
            人物属性.Instance.金钱 -= 500;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "最大生命值增加100";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    // 购买3级特殊物品
    public void 购买三级特殊物品()
    {
        if (人物属性.Instance.金钱 >= 2000)
        {
            float 幸运;
            幸运 = 3;
            // 幸运 is a float holding 3; interpolating it into the message prints "3".
            人物属性.Instance.获取幸运(幸运);
            人物属性.Instance.金钱 -= 2000;
            主界面.Instance.刷新界面();
            // Records id 4, which 刷新按钮 checks to keep 三级物品按钮 hidden.
            人物属性.Instance.人物当前拥有物品编号.Add(4);
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "三叶草精灵笑着对你说\n" + "祝你发财......\n" + $"幸运+{幸运}";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            三级物品按钮.SetActive(false);
        }
    }

    // 购买1~3级生命药水
    public void 购买一级生命药水()
    {
        if (人物属性.Instance.金钱 >= 100)
        {
            // All three health-potion tiers add exactly one potion; they differ only in price
            // (100, 110, 120).
            人物属性.Instance.获取生命药水数量(1);
            人物属性.Instance.金钱 -= 100;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "获得一瓶生命药水!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    /// <summary>
    /// Same effect as tier one, at a price of 110.
    /// </summary>
    public void 购买二级生命药水()
    {
        if (人物属性.Instance.金钱 >= 110)
        {
            人物属性.Instance.获取生命药水数量(1);
            人物属性.Instance.金钱 -= 110;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "获得一瓶生命药水!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    /// <summary>
    /// Same effect as tier one, at a price of 120.
    /// </summary>
    public void 购买三级生命药水()
    {
        if (人物属性.Instance.金钱 >= 120)
        {
            人物属性.Instance.获取生命药水数量(1);
            人物属性.Instance.金钱 -= 120;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "获得一瓶生命药水!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }


    // 关闭商店界面
    public void 关闭商店界面()
    {
        // Deactivating the object means the next activation fires OnEnable, which runs 刷新按钮 again.
        gameObject.SetActive(false);
    }


    // 购买1~3级魔法药水
    public void 购买一级魔法药水()
    {
        if (人物属性.Instance.金钱 >= 10)
        {
            // All three magic-potion tiers add one potion; they differ only in price (10, 15, 20).
            人物属性.Instance.获取魔法药水数量(1);
            人物属性.Instance.金钱 -= 10;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "获得一瓶魔法药水!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    /// <summary>
    /// Same effect as tier one, at a price of 15.
    /// </summary>
    public void 购买二级魔法药水()
    {
        if (人物属性.Instance.金钱 >= 15)
        {
            人物属性.Instance.获取魔法药水数量(1);
            人物属性.Instance.金钱 -= 15;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "获得一瓶魔法药水!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    /// <summary>
    /// Same effect as tier one, at a price of 20.
    /// </summary>
    public void 购买三级魔法药水()
    {
        if (人物属性.Instance.金钱 >= 20)
        {
            人物属性.Instance.获取魔法药水数量(1);
            人物属性.Instance.金钱 -= 20;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "获得一瓶魔法药水!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }


    // 购买1~3级生命药水冷却
    public void 购买一级生命药水冷却()
    {
        if (人物属性.Instance.金钱 >= 100)
        {
            // Every health-cooldown tier passes the same 0.5f to 获取生命药水冷却; only the price changes.
            人物属性.Instance.获取生命药水冷却(0.5f);
            // Raises the shared counter that 刷新按钮 compares against 2, 6 and 10.
            人物属性.Instance.生命冷却购买次数1 += 1;
            人物属性.Instance.金钱 -= 100;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "生命药水冷却-0.5!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            // Runs after the increment, so a button disappears on the purchase that crosses its
            // threshold. For example, a purchase that takes the count from 2 to 3 hides tier one
            // at once.
            刷新按钮();
        }
    }
    /// <summary>
    /// Same effect and same shared counter as tier one, at a price of 150.
    /// </summary>
    public void 购买二级生命药水冷却()
    {
        if (人物属性.Instance.金钱 >= 150)
        {
            人物属性.Instance.获取生命药水冷却(0.5f);
            人物属性.Instance.生命冷却购买次数1 += 1;
            人物属性.Instance.金钱 -= 150;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "生命药水冷却-0.5!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            刷新按钮();
        }
    }
    /// <summary>
    /// Same effect and same shared counter, at a price of 200.
    /// </summary>
    public void 购买三级生命药水冷却()
    {
        if (人物属性.Instance.金钱 >= 200)
        {
            人物属性.Instance.获取生命药水冷却(0.5f);
            人物属性.Instance.生命冷却购买次数1 += 1;
            人物属性.Instance.金钱 -= 200;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "生命药水冷却-0.5!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            刷新按钮();
        }
    }


    // 购买1~3级魔法药水冷却
    public void 购买一级魔法药水冷却()
    {
        if (人物属性.Instance.金钱 >= 100)
        {
            人物属性.Instance.获取魔法药水冷却(0.5f);
            // Raises the counter that 刷新按钮 compares against 3, 7 and 11.
            人物属性.Instance.魔法冷却购买次数 += 1;
            人物属性.Instance.金钱 -= 100;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "魔法药水冷却-0.5!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            刷新按钮();
        }
    }
    /// <summary>
    /// Same effect and same shared counter as tier one, at a price of 150.
    /// </summary>
    public void 购买二级魔法药水冷却()
    {
        if (人物属性.Instance.金钱 >= 150)
        {
            人物属性.Instance.获取魔法药水冷却(0.5f);
            人物属性.Instance.魔法冷却购买次数 += 1;
            人物属性.Instance.金钱 -= 150;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "魔法药水冷却-0.5!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            刷新按钮();
        }
    }
    /// <summary>
    /// Same effect and same shared counter, at a price of 200.
    /// </summary>
    public void 购买三级魔法药水冷却()
    {
        if (人物属性.Instance.金钱 >= 200)
        {
            人物属性.Instance.获取魔法药水冷却(0.5f);
            人物属性.Instance.魔法冷却购买次数 += 1;
            人物属性.Instance.金钱 -= 200;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = "魔法药水冷却-0.5!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            刷新按钮();
        }
    }

    // 购买药水强化
    public void 购买生命药水强化()
    {
        if (人物属性.Instance.金钱 >= 50)
        {
            float 药水回血;
            // The heal starts at 80 and drops by 5 for each unlocked achievement, which is the
            // same as 80 − 5 × count. For example, 3 achievements give 80 − 15 = 65.
            药水回血 = 80;
            int 已解成就数量;
            已解成就数量 = 人物属性.Instance.已解锁成就编号.Count;
            for (int i = 0; i < 已解成就数量; i++)
            {
                药水回血 -= 5f;
            }
            // Unlike the other offers, this heals 全局血量 directly instead of changing a stat.
            人物属性.Instance.全局血量 += 药水回血;
            // Clamps the result to 最大血量. For example, with 全局血量 at 480, 最大血量 at 500 and a heal of
            // 65, the value becomes 500.
            if (人物属性.Instance.全局血量 > 人物属性.Instance.最大血量)
            {
                人物属性.Instance.全局血量 = 人物属性.Instance.最大血量;
            }
            人物属性.Instance.金钱 -= 50;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            // Shows the computed heal amount, which can be more than the actual gain when the
            // clamp above cut it short.
            提示文字.GetComponent<TMP_Text>().text = $"恢复了{药水回血}点生命值!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    /// <summary>
    /// Passes 2 to 获取魔法药水恢复量; 购买魔法药水刺激型 calls the same method with 10.
    /// </summary>
    public void 购买魔法药水强化()
    {
        if (人物属性.Instance.金钱 >= 100)
        {
            人物属性.Instance.获取魔法药水恢复量(2);
            人物属性.Instance.金钱 -= 100;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = $"魔法药水的恢复提高了!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    /// <summary>
    /// Passes 0.01f to 获取生命药水增加生命回复.
    /// </summary>
    public void 购买生命药水延续型()
    {
        if (人物属性.Instance.金钱 >= 800)
        {
            人物属性.Instance.获取生命药水增加生命回复(0.01f);
            人物属性.Instance.金钱 -= 800;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = $"生命药水增加了生命恢复!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    /// <summary>
    /// Applies three changes in one purchase: 5 through 获取生命药水减少魔法值, 1 through 获取生命药水冷却 (the same
    /// method the cooldown offers call with 0.5f), and 20 through 获取药水恢复最大生命值比例.
    /// </summary>
    public void 购买生命药水刺激型()
    {
        if (人物属性.Instance.金钱 >= 200)
        {
            人物属性.Instance.获取生命药水减少魔法值(5);
            float 药水增加冷却;
            药水增加冷却 = 1;
            人物属性.Instance.获取生命药水冷却(药水增加冷却);
            人物属性.Instance.获取药水恢复最大生命值比例(20);

            人物属性.Instance.金钱 -= 200;
            // Counts this purchase in 生命冷却购买次数2. After three purchases from zero the count reaches
            // 3, and the 刷新按钮 call below hides 特殊生命药水冷却按钮.
            人物属性.Instance.生命冷却购买次数2 += 1;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = $"生命药水加入了刺激性成分!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
            刷新按钮();
        }
    }
    /// <summary>
    /// Passes 10 to 获取药水恢复最大生命值比例, half of what the 刺激型 purchase passes to the same method.
    /// </summary>
    public void 购买生命药水二型()
    {
        if (人物属性.Instance.金钱 >= 150)
        {
            人物属性.Instance.获取药水恢复最大生命值比例(10);
            人物属性.Instance.金钱 -= 150;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = $"生命药水进行了改进!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }

    /// <summary>
    /// Passes 1f to 获取魔法药水增加能量恢复.
    /// </summary>
    public void 购买魔法药水延续型()
    {
        if (人物属性.Instance.金钱 >= 1000)
        {
            人物属性.Instance.获取魔法药水增加能量恢复(1f);
            人物属性.Instance.金钱 -= 1000;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = $"魔法药水增加了魔法恢复!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    /// <summary>
    /// Applies two changes together: 10 through 获取魔法药水恢复量 and 10 through 获取魔法药水降低生命值.
    /// </summary>
    public void 购买魔法药水刺激型()
    {
        if (人物属性.Instance.金钱 >= 300)
        {
            人物属性.Instance.获取魔法药水恢复量(10);
            人物属性.Instance.获取魔法药水降低生命值(10);
            人物属性.Instance.金钱 -= 300;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = $"魔法药水加入了刺激性药物!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
    /// <summary>
    /// Passes 2f to 获取魔法药水增加全属性.
    /// </summary>
    public void 购买魔法药水二型()
    {
        if (人物属性.Instance.金钱 >= 400)
        {
            人物属性.Instance.获取魔法药水增加全属性(2f);
            人物属性.Instance.金钱 -= 400;
            主界面.Instance.刷新界面();
            提示面板.SetActive(true);
            提示文字.GetComponent<TMP_Text>().text = $"魔法药水进行了改进!";
            提示面板.transform.SetParent(this.transform);
            提示面板.transform.SetAsLastSibling();
        }
    }
}
