/*
 * Defines a day-scaled enemy that uses 50 instead of 25 in its defense formula for damage to the
 * player. Its spell has four phases chosen by 敌人血条.Instance.当前生命. These phases change shared
 * state: its own mana gain, its own defense or attack, and the player's 防御 in 战斗逻辑. Two of its
 * rewards set an achievement state and return to the start screen, and the third gives a drop.
 */
using UnityEngine;
using UnityEngine.UI;

public class 终结者 : 敌人数据
{

    public override void 敌人初始化()
    {
        敌人最大生命 = 敌人最大生命基础值 + 敌人最大生命天数系数 * 人物属性.Instance.当前天数;
        敌人攻击 = 敌人攻击力基础值 + 人物属性.Instance.当前天数 * 敌人攻击力天数系数;
        敌人暴击倍率 = 敌人暴击倍率基础值 + 人物属性.Instance.当前天数 * 敌人暴击倍率天数系数;
        敌人防御 = 敌人防御力基础值 + 敌人防御力天数系数 * 人物属性.Instance.当前天数 - 人物属性.Instance.无视防御;
        伤害比例 = 1 - (战斗逻辑.Instance.出战敌人.敌人防御 / (战斗逻辑.Instance.出战敌人.敌人防御 + 25));

        敌人计时器 = 0;
        当前魔力值 = 0;
        计时器速率 = 2.5f;
        // Resets mana gain to 15 on each initialization, which undoes the increases made by the
        // first spell phase.
        攻击恢复魔法 = 15;
    }

    public override void 攻击时()
    {
        if (Random.value < 敌人暴击率)
        {
            // With +50, a player 防御 of 50 gives 1 - 50/100 = 0.5 in float arithmetic. A crit deals
            // three times the attack through that factor.
            血条.Instance.玩家血条减少(敌人攻击 * 3 * (1 - 战斗逻辑.Instance.防御 / (战斗逻辑.Instance.防御 + 50)));
            声音管理组件.Instance.PlaySound(16);

            当前魔力值 += 攻击恢复魔法 * 2;
            播放特效动画(6);
        }
        else
        {
            血条.Instance.玩家血条减少(敌人攻击 * (1 - 战斗逻辑.Instance.防御 / (战斗逻辑.Instance.防御 + 50)));
            声音管理组件.Instance.PlaySound(9);

            播放特效动画(1);
            当前魔力值 += 攻击恢复魔法;
        }
    }

    public override void 施法时()
    {
        // Phases are checked from the highest threshold down; for example, 当前生命 12000 fails the
        // first test and runs the second branch, and 3000 reaches the last.
        if (敌人血条.Instance.当前生命 > 15000)
        {
            血条.Instance.玩家血条间隔减少(敌人攻击 * 0.1f * (1 - 战斗逻辑.Instance.防御 / (战斗逻辑.Instance.防御 + 50)), 60, 0.1f);

            // Starting from 15, this goes 15, 20, 25 and then stops, so mana gain is capped at 25.
            if(战斗逻辑.Instance.出战敌人.攻击恢复魔法 < 25)
            {
                战斗逻辑.Instance.出战敌人.攻击恢复魔法 += 5;
            }

            播放特效动画(2);
            声音管理组件.Instance.PlaySound(9);
        }
        else if(敌人血条.Instance.当前生命 > 10000)
        {
            // This hit takes 1.2 times the attack with no defense factor.
            血条.Instance.玩家血条减少(敌人攻击 * 1.2f);

            // Defense rises by 20 while it is below 170; for example, 160 becomes 180, and after
            // that each cast in this phase adds 10 to attack instead.
            if (战斗逻辑.Instance.出战敌人.敌人防御 < 170)
            {
                战斗逻辑.Instance.出战敌人.敌人防御 += 20;
            }
            else
            {
                敌人攻击 += 10;
            }


            播放特效动画(4);
            声音管理组件.Instance.PlaySound(16);
        }
        else if (敌人血条.Instance.当前生命 > 5000)
        {
            血条.Instance.玩家血条间隔减少(敌人攻击 * 1.2f * (1 - 战斗逻辑.Instance.防御 / (战斗逻辑.Instance.防御 + 50)), 3, 0.2f);
            // The damage above is computed before this line, so the lowered 防御 affects only later
            // hits. The 防御 keeps dropping by 6 on each cast in this phase.
            战斗逻辑.Instance.防御 -= 6;

            播放特效动画(5);
            声音管理组件.Instance.PlaySound(5);
        }
        else
        {
            // The last phase passes 0.3 of the defense-reduced attack to the spaced call with 20
            // and 0.1.
            血条.Instance.玩家血条间隔减少(敌人攻击 * 0.3f * (1 - 战斗逻辑.Instance.防御 / (战斗逻辑.Instance.防御 + 50)), 20, 0.1f);
            播放特效动画(3);
            声音管理组件.Instance.PlaySound(25);
        }

    }
    public void 播放特效动画(int 特效编号)
    {

        // Cases 1 to 8 read 特效列表[0] to [7]. Case 4 spawns at the enemy hit point instead of the
        // player's, and case 2 stays 6 seconds.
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
                    Destroy(停留的特效物体, 6f);
                }

                break;
            case 3:
                {
                    GameObject 停留的特效物体 = Instantiate(特效列表[2], 战斗逻辑.Instance.玩家受击特效位置.position, Quaternion.identity);
                    停留的特效物体.transform.SetParent(战斗逻辑.Instance.玩家受击特效位置);
                    停留的特效物体.transform.SetAsFirstSibling();
                    Destroy(停留的特效物体, 0.5f);
                }

                break;

            case 4:
                {
                    GameObject 停留的特效物体 = Instantiate(特效列表[3], 战斗逻辑.Instance.敌人受击特效位置.position, Quaternion.identity);
                    停留的特效物体.transform.SetParent(战斗逻辑.Instance.敌人受击特效位置);
                    停留的特效物体.transform.SetAsFirstSibling();
                    Destroy(停留的特效物体, 0.5f);
                }

                break;

            case 5:
                {
                    GameObject 停留的特效物体 = Instantiate(特效列表[4], 战斗逻辑.Instance.玩家受击特效位置.position, Quaternion.identity);
                    停留的特效物体.transform.SetParent(战斗逻辑.Instance.玩家受击特效位置);
                    停留的特效物体.transform.SetAsFirstSibling();
                    Destroy(停留的特效物体, 1f);
                }

                break;

            case 6:
                {
                    GameObject 停留的特效物体 = Instantiate(特效列表[5], 战斗逻辑.Instance.玩家受击特效位置.position, Quaternion.identity);
                    停留的特效物体.transform.SetParent(战斗逻辑.Instance.玩家受击特效位置);
                    停留的特效物体.transform.SetAsFirstSibling();
                    Destroy(停留的特效物体, 0.5f);
                }

                break;
            case 7:
                {
                    GameObject 停留的特效物体 = Instantiate(特效列表[6], 战斗逻辑.Instance.玩家受击特效位置.position, Quaternion.identity);
                    停留的特效物体.transform.SetParent(战斗逻辑.Instance.玩家受击特效位置);
                    停留的特效物体.transform.SetAsFirstSibling();
                    Destroy(停留的特效物体, 0.5f);
                }

                break;
            case 8:
                {
                    GameObject 停留的特效物体 = Instantiate(特效列表[7], 战斗逻辑.Instance.玩家受击特效位置.position, Quaternion.identity);
                    停留的特效物体.transform.SetParent(战斗逻辑.Instance.玩家受击特效位置);
                    停留的特效物体.transform.SetAsFirstSibling();
                    Destroy(停留的特效物体, 0.5f);
                }

                break;

            default:
                break;
        }


    }

    public override void 敌人按钮一奖励()
    {
        // Sets the achievement state to 2 and then calls 返回开始界面, with no item added.
        人物属性.Instance.成就通关方式4状态 = 2;
        战斗逻辑.Instance.返回开始界面();

    }

    public override void 敌人按钮二奖励()
    {
        人物属性.Instance.成就通关方式5状态 = 2;
        战斗逻辑.Instance.返回开始界面();
    }

    public override void 敌人按钮三奖励()
    {
        人物属性.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第三种物品编号);
    }
}
