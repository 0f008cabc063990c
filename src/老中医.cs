/*
 * Defines a day-scaled enemy that attacks the player with damage reduced by 1 - D/(D+25). A crit
 * switches its hit to a spaced call and doubles its mana gain. 施法时 deals a longer spaced hit. Its
 * rewards each add a drop and raise 生命恢复, 计时器速率 or 最大生命值 in 人物属性.
 */
using UnityEngine;
using UnityEngine.UI;

public class 老中医 : 敌人数据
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
    {
        敌人最大生命 = 敌人最大生命基础值 + 敌人最大生命天数系数 * 人物属性.Instance.当前天数;
        敌人攻击 = 敌人攻击力基础值 + 人物属性.Instance.当前天数 * 敌人攻击力天数系数;
        敌人暴击倍率 = 敌人暴击倍率基础值 + 人物属性.Instance.当前天数 * 敌人暴击倍率天数系数;
        敌人防御 = 敌人防御力基础值 + 敌人防御力天数系数 * 人物属性.Instance.当前天数 - 人物属性.Instance.无视防御;
        // With float values, an enemy defense of 25 gives a 伤害比例 of 0.5 and a defense of 75 gives
        // 0.25.
        伤害比例 = 1 - (战斗逻辑.Instance.出战敌人.敌人防御 / (战斗逻辑.Instance.出战敌人.敌人防御 + 25));

        敌人计时器 = 0;
        当前魔力值 = 0;
        计时器速率 = 1.62f;
    }

    public override void 攻击时()
    {
        // Because Random.value lies between 0 and 1, a 敌人暴击率 of 0.3 crits on roughly three in ten
        // attacks.
        if (Random.value < 敌人暴击率)
        {
            // The crit passes the full defense-reduced attack into the spaced call with 3 and 0.2
            // instead of dealing it in one hit.
            血条.Instance.玩家血条间隔减少(敌人攻击 * (1 - 战斗逻辑.Instance.防御 / (战斗逻辑.Instance.防御 + 25)), 3, 0.2f);
            声音管理组件.Instance.PlaySound(24);

            当前魔力值 += 攻击恢复魔法 * 2;
            播放特效动画(2);
        }
        else
        {
            血条.Instance.玩家血条减少(敌人攻击 * (1 - 战斗逻辑.Instance.防御 / (战斗逻辑.Instance.防御 + 25)));
            声音管理组件.Instance.PlaySound(9);

            播放特效动画(1);
            当前魔力值 += 攻击恢复魔法;
        }
    }

    public override void 施法时()
    {
        // The spell passes 0.6 of the defense-reduced attack with 9 and 0.2, and it gives no mana.
        血条.Instance.玩家血条间隔减少(敌人攻击 * 0.6f * (1 - 战斗逻辑.Instance.防御 / (战斗逻辑.Instance.防御 + 25)), 9, 0.2f);
        播放特效动画(3);
        声音管理组件.Instance.PlaySound(24);
    }
    public void 播放特效动画(int 特效编号)
    {

        // Effect n uses 特效列表[n-1] under the player hit point; unknown numbers are ignored.
        switch (特效编号)
        {
            case 1:

                {
                    GameObject 停留的特效物体 = Instantiate(特效列表[0], 战斗逻辑.Instance.玩家受击特效位置.position, Quaternion.identity);
                    停留的特效物体.transform.SetParent(战斗逻辑.Instance.玩家受击特效位置);
                    停留的特效物体.transform.SetAsFirstSibling();
                    Destroy(停留的特效物体, 0.5f);
                }

                break;
            case 2:
                {
                    GameObject 停留的特效物体 = Instantiate(特效列表[1], 战斗逻辑.Instance.玩家受击特效位置.position, Quaternion.identity);
                    停留的特效物体.transform.SetParent(战斗逻辑.Instance.玩家受击特效位置);
                    停留的特效物体.transform.SetAsFirstSibling();
                    Destroy(停留的特效物体, 0.53f);
                }

                break;
            case 3:
                {
                    GameObject 停留的特效物体 = Instantiate(特效列表[2], 战斗逻辑.Instance.玩家受击特效位置.position, Quaternion.identity);
                    停留的特效物体.transform.SetParent(战斗逻辑.Instance.玩家受击特效位置);
                    停留的特效物体.transform.SetAsFirstSibling();
                    Destroy(停留的特效物体, 0.53f);
                }

                break;

            default:
                break;
        }


    }

    public override void 敌人按钮一奖励()
    {
        人物属性.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第一种物品编号);
        人物属性.Instance.生命恢复 += 2;
    }

    public override void 敌人按钮二奖励()
    {
        人物属性.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第二种物品编号);
        // Raises the player's 计时器速率 by 0.05 per pick, so two picks add 0.1.
        人物属性.Instance.计时器速率 += 0.05f;
    }

    public override void 敌人按钮三奖励()
    {
        人物属性.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第三种物品编号);
        人物属性.Instance.最大生命值 += 100;
    }
}
