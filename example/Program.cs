// 宿主示例:代替Unity播放器的那部分工作,用占位物体搭建两个场景,把命令转成按钮点击,按固定帧运行游戏。
// 美术资源都是空白占位物体;数值是能玩的普通数值,不是原作的。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds the game's objects in code and drives them from text commands. 启动 resets the engine,
/// registers the two scene builders under the names SceneManager.LoadScene is given, builds a
/// persistent object carrying player stats, saving, sound and 56 skill prefabs, then loads the main
/// screen and runs one frame. Each scene builder adds the game components and ends with 整理场景, which
/// fills empty object fields by reflection, moves named objects into their panels, sets texts and
/// hides panels that start closed. Main then passes each input line to 执行, which prints visible
/// text, advances fixed frames, opens or closes objects, or calls a public method by name, running
/// a frame after each change.
/// </summary>
public static class 宿主
{
    //有技能类的技能编号,其余编号放普通技能
    public static readonly Dictionary<int, (Type 类, string 描述)> 技能表 = new()
    {
        [8] = (typeof(水刃), "普攻:以力量和精神造成伤害"),
        [9] = (typeof(波澜生), "施法:以精神造成伤害并打断敌人"),
        [10] = (typeof(断水斩), "攻击时几率追加精神伤害"),
        [11] = (typeof(水纳印), "受伤时几率增加精神"),
        [12] = (typeof(清心诀), "施法:眩晕敌人"),
        [20] = (typeof(虚无回响), "普攻:以四项属性造成伤害"),
        [21] = (typeof(虚无印记), "施法和几率:增加四项属性"),
        [22] = (typeof(虚无裂隙), "攻击时几率推迟敌人行动"),
        [23] = (typeof(虚空爆炸), "施法:连续伤害并停止敌人行动"),
        [29] = (typeof(电击), "普攻:感电伤害"),
        [30] = (typeof(雷电术令), "施法:增强感电"),
        [31] = (typeof(雷电法令), "三次感电后追加伤害"),
        [32] = (typeof(雷电爆裂), "装备电击时,攻击几率爆裂"),
        [33] = (typeof(雷电禁令), "装备电击时,施法造成大量感电"),
        [34] = (typeof(雷电力场), "装备电击时,感电足够后持续伤害"),
        [53] = (typeof(闪电风暴), "施法:释放电击并按最大生命造成伤害"),
        [55] = (typeof(龙印之血), "死亡时复活并恢复生命"),
    };

    //敌人列表:0-7、8-16、17-25三档随机敌人,26备用,其余为史莱姆和各结局的首领
    //非洲人的奖励二使最大生命值减200,放在第三档,那时玩家的生命已经够多
    public static readonly Type[] 敌人表 =
    {
        typeof(买瓜商贩), typeof(大帝2), typeof(老中医), typeof(算命先生), typeof(神秘商人), typeof(训练家), typeof(键盘侠), typeof(游戏策划),
        typeof(催眠师), typeof(考古学家), typeof(物理学家), typeof(无用发明家), typeof(虚拟黑客), typeof(梦中虚影), typeof(替身使者), typeof(四大家族), typeof(世界第一中单),
        typeof(伏地魔), typeof(元婴大能), typeof(三体人), typeof(剑圣), typeof(刻晴), typeof(决斗大师), typeof(斗宗强者), typeof(大资本家), typeof(非洲人),
        typeof(史莱姆), typeof(虚空行者), typeof(终结者), typeof(暗黑决斗), typeof(杀毒软件), typeof(大帝), typeof(史莱姆),
        typeof(终结者毒), typeof(暗黑血), typeof(大帝血), typeof(终结者), typeof(终极史莱姆),
    };

    //占位物体:放在哪个面板里、开始时隐藏哪些、按钮和面板上的文字
    static readonly Dictionary<string, string> 所在面板 = new()
    {
        ["提示文字"] = "提示面板", ["结局说明"] = "结局说明面板",
        ["提示标题"] = "第二层提示面板", ["提示描述2"] = "第二层提示面板", ["按钮一文字2"] = "第二层提示面板",
        ["战斗通常奖励描述"] = "战斗通常奖励面板", ["战斗特殊奖励描述"] = "战斗特殊奖励面板",
        ["通关按钮一"] = "战斗特殊奖励面板", ["通关按钮二"] = "战斗特殊奖励面板", ["隐藏奖励按钮"] = "战斗特殊奖励面板",
        ["奖励一描述"] = "通关按钮一", ["奖励二描述"] = "通关按钮二", ["隐藏奖励描述"] = "隐藏奖励按钮",
    };
    static readonly string[] 开始隐藏 =
    {
        "商店按钮", "提示面板", "普攻装备面板", "技能装备面板", "结局面板", "结局说明面板", "审判按钮",
        "第二层提示面板", "战斗胜利面板", "战斗结束面板", "战斗通常奖励面板", "战斗特殊奖励面板",
    };
    static readonly Dictionary<string, string> 文字 = new()
    {
        ["开始界面"] = "开始游戏", ["战斗按钮"] = "战斗", ["审判按钮"] = "审判", ["战斗胜利面板"] = "战斗胜利", ["战斗结束面板"] = "战斗失败",
        ["结局按钮1"] = "超越光速", ["结局按钮2"] = "时空传送", ["结局按钮3"] = "破碎虚空", ["结局按钮4"] = "机械飞升",
        ["结局按钮5"] = "修改游戏", ["结局按钮6"] = "前尘忆梦", ["结局按钮7"] = "前进十三", ["结局按钮8"] = "另一个我", ["结局按钮9"] = "迎接审判",
    };

    //按钮的点击事件连到哪个物体:战斗按钮和审判按钮都进入战斗,开始界面开始游戏
    static readonly Dictionary<string, string> 按钮连接 = new() { ["战斗按钮"] = "主界面", ["审判按钮"] = "主界面", ["开始界面"] = "主界面" };

    public static void Main()
    {
        启动();
        string 命令;
        // The loop stops at end of input or when 执行 returns false for quit; blank lines and
        // unknown commands keep it going.
        while ((命令 = Console.ReadLine()) != null && 执行(命令, Console.Out)) { }
        // Sends OnApplicationQuit to the behaviours on active objects.
        Engine.Quit();
    }

    //开局:常驻物体(人物属性、存档、声音、技能特效表),再载入主界面,跑一帧让Start执行
    public static void 启动()
    {
        // Clears every live object, including ones kept across scene loads, along with coroutines,
        // timed destroys and the clock, so 启动 starts from nothing even when called again.
        Engine.Reset();
        Engine.Scenes["Scenes/主界面"] = 建主界面;
        Engine.Scenes["Scenes/战斗界面"] = 建战斗界面;
        // Built as a scene of its own, so the persistent components get Awake and OnEnable only
        // once all of them and the skill prefabs exist.
        Engine.Build(建常驻物体);
        // LoadScene removes root objects not marked kept, then runs 建主界面 under Build.
        SceneManager.LoadScene("Scenes/主界面");
        // Start runs only inside Frame, so without this frame the main screen's Start methods
        // would wait for the first command that advances time.
        Engine.Frame();
    }

    static void 建常驻物体()
    {
        GameObject 常驻物体 = new GameObject("常驻物体");
        常驻物体.AddComponent<人物属性>();
        常驻物体.AddComponent<存档系统>();
        常驻物体.AddComponent<AudioSource>();
        声音管理组件 声音 = 常驻物体.AddComponent<声音管理组件>();
        // Fills the list with 28 named clips, 音效0 to 音效27.
        for (int i = 0; i < 28; i++)
        {
            声音.音效列表.Add(new AudioClip { name = "音效" + i });
        }
        技能特效表 特效表 = 常驻物体.AddComponent<技能特效表>();
        Transform 仓库 = 预制体仓库(常驻物体.transform);
        // Indexes 0 to 55 each get a prefab, so every skill number in 技能表 (at most 55) has an
        // entry.
        特效表.特效列表 = new GameObject[56];
        for (int 编号 = 0; 编号 < 56; 编号++)
        {
            GameObject 预制体 = 子物体(编号.ToString(), 仓库);
            // For a number absent from 技能表, TryGetValue leaves 项 as (null, null), so the base 技能
            // type, the name 技能 plus the number, and an empty description are used; for example 13
            // becomes a plain 技能 named 技能13.
            技能表.TryGetValue(编号, out var 项);
            技能 技能 = (技能)预制体.AddComponent(项.类 ?? typeof(技能));
            技能.技能编号 = 编号;
            技能.技能名称 = 项.类?.Name ?? "技能" + 编号;
            技能.技能描述 = 项.描述 ?? "";
            技能.受伤时触发几率 = 技能.攻击时触发几率 = 技能.间隔时触发几率 = 技能.施法时触发几率 = 0.2f;
            // Fields are filled on the prefab before it is stored, so copies made from it carry
            // those children too.
            填充(技能);
            特效表.特效列表[编号] = 预制体;
        }
    }

    /// <summary>
    /// Creates an ending panel with nine ending buttons, a shop button, and two equipment panels,
    /// each holding one switch button per skill in 技能表 that is tagged with that skill number.
    /// </summary>
    static void 建主界面()
    {
        主界面 主界面 = new GameObject("主界面").AddComponent<主界面>();
        结局面板 结局面板 = 子物体("结局面板", 主界面.transform).AddComponent<结局面板>();
        for (int i = 1; i <= 9; i++)
        {
            子物体("结局按钮" + i, 结局面板.transform).AddComponent<结局按钮>();
        }
        子物体("商店按钮", 主界面.transform).AddComponent<商店按钮>();
        foreach (string 面板 in new[] { "普攻装备面板", "技能装备面板" })
        {
            GameObject 装备面板 = 子物体(面板, 主界面.transform);
            装备面板.AddComponent<按钮组脚本>();
            foreach (int 编号 in 技能表.Keys)
            {
                子物体("切换装备按钮" + 编号, 装备面板.transform).AddComponent<切换装备按钮>().要装备的技能编号 = 编号;
            }
        }
        整理场景();
    }

    /// <summary>
    /// Each entry of 敌人表 becomes a hidden prefab with its numbers set, fields filled and 16 effect
    /// children, and is added to the enemy list in table order, so list index equals 敌人表 index.
    /// </summary>
    static void 建战斗界面()
    {
        战斗逻辑 战斗 = new GameObject("战斗逻辑").AddComponent<战斗逻辑>();
        Transform 仓库 = 预制体仓库(战斗.transform);
        for (int i = 0; i < 敌人表.Length; i++)
        {
            GameObject 预制体 = 子物体(敌人表[i].Name, 仓库);
            敌人数据 敌人 = (敌人数据)预制体.AddComponent(敌人表[i]);
            设置敌人数值(敌人, i);
            填充(敌人);
            for (int j = 0; j < 16; j++)
            {
                敌人.特效列表.Add(子物体("特效" + j, 预制体.transform));
            }
            战斗.敌人列表.Add(预制体);
        }
        // Each bar is a root object of its own with a separate damage-effect prefab; the prefab
        // goes into the public field 掉血特效预制体, looked up by name because 血条 and 敌人血条 are different
        // types.
        foreach (string 名称 in new[] { "血条", "敌人血条" })
        {
            GameObject 掉血特效 = 子物体("掉血特效", 仓库);
            填充(掉血特效.AddComponent<血条特效>());
            Component 血条 = new GameObject(名称).AddComponent(名称 == "血条" ? typeof(血条) : typeof(敌人血条));
            血条.GetType().GetField("掉血特效预制体").SetValue(血条, 掉血特效);
        }
        整理场景();
    }

    //普通数值:生命随天数成长,攻击和防御随档和天数成长;史莱姆是新手教学。
    //敌人伤害小:全局血量最多回到最大血量,药水又只有开局几瓶,伤害在整局里累积
    static void 设置敌人数值(敌人数据 敌人, int 序号)
    {
        // Tier by 敌人表 index: 0–7 give 0, 8–16 give 1, 17–25 give 2, and 26 and above give 3; a
        // slime is forced to −1 whatever its index.
        int 档 = 序号 < 8 ? 0 : 序号 < 17 ? 1 : 序号 < 26 ? 2 : 3;
        if (敌人 is 史莱姆)
        {
            档 = -1;
        }
        敌人.敌人姓名 = 敌人.GetType().Name;
        敌人.敌人攻击间隔 = 3;
        敌人.计时器速率 = 2;
        敌人.敌人最大生命基础值 = 100;
        敌人.敌人最大生命天数系数 = 3;
        // Attack base is 0.5 plus 0.25 per tier: tier 2 gives 1.0, tier 3 gives 1.25 and a slime
        // 0.25; defence base equals the tier, so a slime has −1.
        敌人.敌人攻击力基础值 = 0.5f + 0.25f * 档;
        敌人.敌人攻击力天数系数 = 0.02f;
        敌人.敌人防御力基础值 = 档;
        敌人.敌人防御力天数系数 = 0.02f;
        敌人.敌人暴击倍率基础值 = 1.5f;
        敌人.敌人暴击倍率天数系数 = 0.01f;
        敌人.敌人暴击率 = 0.1f;
        敌人.攻击恢复魔法 = 10;
        敌人.战斗开始描述 = 敌人.敌人姓名 + "拦住了你的去路!";
        敌人.战斗开始按钮描述 = "迎战";
        //每个结局的物品来自不同敌人的会给物品的奖励,57到68号是二三档敌人的隐藏奖励,不用键盘侠的奖励一
        敌人.战斗胜利后掉落第一种物品编号 = 5 + (序号 + 5) % 26;
        敌人.战斗胜利后掉落第二种物品编号 = 31 + (序号 + 25) % 26;
        敌人.战斗胜利后掉落第三种物品编号 = 57 + (序号 + 18) % 26;
        敌人.解锁按钮三所需物品编号 = 4;
        敌人.解锁按钮三所需成就编号 = -1;
        敌人.奖励一描述 = "选择一";
        敌人.奖励二描述 = "选择二";
        敌人.奖励三描述 = "隐藏选择";
        // The reward texts embed the item numbers computed above, so they must come after them.
        敌人.战斗胜利特殊奖励一描述 = "一:" + 敌人.敌人姓名 + "留下了" + 敌人.战斗胜利后掉落第一种物品编号 + "号物品";
        敌人.战斗胜利特殊奖励二描述 = "二:" + 敌人.敌人姓名 + "留下了" + 敌人.战斗胜利后掉落第二种物品编号 + "号物品";
        敌人.战斗胜利隐藏奖励描述 = "隐藏:" + 敌人.敌人姓名 + "留下了" + 敌人.战斗胜利后掉落第三种物品编号 + "号物品";
    }

    static GameObject 子物体(string 名称, Transform 父物体)
    {
        GameObject 物体 = new GameObject(名称);
        物体.transform.SetParent(父物体);
        return 物体;
    }

    //预制体放在一个隐藏的仓库物体下,不参与场景;实例化出来的副本是激活的
    static Transform 预制体仓库(Transform 父物体)
    {
        GameObject 仓库 = 子物体("预制体", 父物体);
        // Only the store object is switched off. The prefabs under it keep activeSelf true, and
        // Engine.Clone copies activeSelf.
        仓库.SetActive(false);
        return 仓库.transform;
    }

    //检视面板里没有自己数据的物体字段:用同名子物体,没有就建一个以字段命名的空白占位物体
    static void 填充(Component 组件)
    {
        // Looks only at public fields whose type derives from UnityEngine.Object; fields that
        // already hold a value are left alone.
        foreach (FieldInfo 字段 in 组件.GetType().GetFields().Where(f => typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType)))
        {
            if ((UnityEngine.Object)字段.GetValue(组件) != null)
            {
                continue;
            }
            if (字段.FieldType == typeof(Sprite))
            {
                // A Sprite field gets a new Sprite named after the field.
                字段.SetValue(组件, new Sprite { name = 字段.Name });
                continue;
            }
            // Searches only direct children by name, so a matching grandchild is not reused.
            GameObject 物体 = 组件.transform.Cast<Transform>().Select(t => t.gameObject).FirstOrDefault(o => o.name == 字段.Name);
            if (物体 == null)
            {
                物体 = 子物体(字段.Name, 组件.transform);
                // A Transform field needs no extra component because the child's own Transform is
                // used; a GameObject field gets a TMP_Text, so text set on it can be shown by 显示.
                if (字段.FieldType != typeof(Transform))
                {
                    物体.AddComponent(字段.FieldType == typeof(GameObject) ? typeof(TMP_Text) : 字段.FieldType);
                }
            }
            // Other field types take the first component on the child that fits the field type; a
            // reused child must already carry one, as First throws otherwise.
            字段.SetValue(组件, 字段.FieldType == typeof(GameObject) ? 物体 : 物体.GetComponents<Component>().First(c => 字段.FieldType.IsInstanceOfType(c)));
        }
    }

    //填充场景中每个组件,把文字和按钮放进面板,隐藏开始时不显示的面板
    static void 整理场景()
    {
        // Objects under the root 常驻物体 are skipped, so building a scene never refills the
        // persistent components.
        List<GameObject> 场景物体() => Engine.Objects.Where(o => 根物体(o).name != "常驻物体").ToList();
        // Filling can add children, but the object list is taken once here, so the fields of those
        // new objects are not filled.
        foreach (MonoBehaviour 组件 in 场景物体().SelectMany(o => o.GetComponents<MonoBehaviour>()))
        {
            填充(组件);
        }
        // Taken again so that the children created by 填充 are also reparented, given text and
        // hidden.
        List<GameObject> 全部 = 场景物体();
        foreach (GameObject 物体 in 全部)
        {
            if (所在面板.TryGetValue(物体.name, out string 面板))
            {
                // Moving an object carries its subtree, so the order of 所在面板 does not matter: for
                // example, 奖励一描述 goes under 通关按钮一, which itself moves under 战斗特殊奖励面板. The named
                // panel must exist in the same scene, or First throws.
                物体.transform.SetParent(全部.First(o => o.name == 面板).transform);
            }
            if (文字.TryGetValue(物体.name, out string 内容))
            {
                (物体.GetComponent<TMP_Text>() ?? 物体.AddComponent<TMP_Text>()).text = 内容;
            }
            // This runs while the scene is still being built, so Awake and OnEnable of a hidden
            // object wait until it becomes active.
            if (开始隐藏.Contains(物体.name))
            {
                物体.SetActive(false);
            }
        }
    }

    static GameObject 根物体(GameObject 物体)
    {
        while (物体.transform.parent != null)
        {
            物体 = 物体.transform.parent.gameObject;
        }
        return 物体;
    }

    //执行一行命令,quit时返回false
    public static bool 执行(string 命令行, TextWriter 输出)
    {
        // Splitting drops repeated spaces, so a line of only spaces counts as empty.
        string[] 参数 = 命令行.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (参数.Length == 0)
        {
            return true;
        }
        switch (参数[0])
        {
            case "quit":
                return false;
            case "show":
                // Starts from every root object; 显示 skips inactive subtrees.
                foreach (GameObject 根 in Engine.Objects.Where(o => o.transform.parent == null))
                {
                    显示(根, 输出);
                }
                return true;
            // A wait with a missing or unparsable number falls through to the unknown-command
            // message. Engine.Run turns seconds into rounded fixed frames: wait 1 runs 50 frames
            // of 0.02 s.
            case "wait" when 参数.Length == 2 && float.TryParse(参数[1], out float 秒数):
                Engine.Run(秒数);
                return true;
            // The length guard covers both open and close.
            case "open" or "close" when 参数.Length == 2:
                // Only roots and objects whose parent is active can match, so a panel inside a
                // hidden panel needs its parent opened first; with duplicate names, the first
                // object in the engine's live list wins.
                GameObject 面板 = Engine.Objects.FirstOrDefault(o => o.name == 参数[1] && (o.transform.parent == null || o.transform.parent.gameObject.activeInHierarchy));
                if (面板 == null)
                {
                    输出.WriteLine($"没有可以打开或关闭的{参数[1]}");
                    return true;
                }
                面板.SetActive(参数[0] == "open");
                // A frame after the change lets Start run for behaviours that have just become
                // active.
                Engine.Frame();
                return true;
            case "click" when 参数.Length >= 3:
                点击(参数, 输出);
                return true;
            default:
                输出.WriteLine($"不认识的命令:{命令行}");
                return true;
        }
    }

    //按下按钮:调用这个名字的激活物体上某个组件的公开方法
    static void 点击(string[] 参数, TextWriter 输出)
    {
        GameObject 物体 = GameObject.Find(参数[1]);
        if (物体 == null)
        {
            输出.WriteLine($"没有显示中的{参数[1]}");
            return;
        }
        // The tokens after the method name are its arguments: for click A M 5 there is one
        // argument, "5".
        int 参数个数 = 参数.Length - 3;
        IEnumerable<MonoBehaviour> 组件们 = 物体.GetComponents<MonoBehaviour>();
        if (按钮连接.TryGetValue(参数[1], out string 目标))
        {
            // A linked button also searches the components of its target object, after its own, so
            // a method on the button itself wins a name clash.
            组件们 = 组件们.Concat(GameObject.Find(目标).GetComponents<MonoBehaviour>());
        }
        foreach (MonoBehaviour 组件 in 组件们)
        {
            // Picks the first public method, inherited ones included, with that name and argument
            // count; overloads are told apart only by their count.
            MethodInfo 方法 = 组件.GetType().GetMethods().FirstOrDefault(m => m.Name == 参数[2] && m.GetParameters().Length == 参数个数);
            if (方法 != null)
            {
                // Each token is converted with Convert.ChangeType to the parameter's type, for
                // example "3" to int 3; a token that does not convert throws.
                object[] 实参 = 方法.GetParameters().Select((p, i) => Convert.ChangeType(参数[3 + i], p.ParameterType)).ToArray();
                // DoNotWrapExceptions lets an exception from the game method surface as itself
                // rather than as a TargetInvocationException.
                方法.Invoke(组件, BindingFlags.DoNotWrapExceptions, null, 实参, null);
                // One frame after the call lets Start, FixedUpdate and coroutines react, including
                // in a scene that the method loaded.
                Engine.Frame();
                return;
            }
        }
        输出.WriteLine($"{参数[1]}上没有{参数[2]}");
    }

    static void 显示(GameObject 物体, TextWriter 输出)
    {
        // An inactive object hides its whole subtree.
        if (!物体.activeInHierarchy)
        {
            return;
        }
        string 内容 = 物体.GetComponent<TMP_Text>()?.text;
        if (!string.IsNullOrEmpty(内容))
        {
            // Line breaks become " | ", so each object prints on one line as name: text.
            输出.WriteLine($"{物体.name}: {内容.Replace("\n", " | ")}");
        }
        foreach (Transform 子 in 物体.transform)
        {
            显示(子.gameObject, 输出);
        }
    }
}
