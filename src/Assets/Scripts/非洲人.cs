/*
 * Defines an enemy with day-scaled stats and a timer rate of 2.6. Unlike the other two enemies
 * here, its initialization leaves player defence untouched. A crit multiplies attack by 15 on the
 * +25 defence curve, a normal hit deals plain attack on the same curve, and its cast applies
 * damage through 玩家血条间隔减少. Each action plays one of three effects. Every reward gives an item plus
 * one stat change.
 */
using System;
using UnityEngine;

public class 非洲人 : 敌人数据
{
	public override void 敌人初始化()
	{
		敌人最大生命 = 敌人最大生命基础值 + 敌人最大生命天数系数 * MonoSingleton<人物属性>.Instance.当前天数;
		敌人攻击 = 敌人攻击力基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人攻击力天数系数;
		敌人暴击倍率 = 敌人暴击倍率基础值 + MonoSingleton<人物属性>.Instance.当前天数 * 敌人暴击倍率天数系数;
		敌人防御 = 敌人防御力基础值 + 敌人防御力天数系数 * MonoSingleton<人物属性>.Instance.当前天数 - MonoSingleton<人物属性>.Instance.无视防御;
		伤害比例 = 1f - MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 / (MonoSingleton<战斗逻辑>.Instance.出战敌人.敌人防御 + 25f);
		敌人计时器 = 0f;
		当前魔力值 = 0f;
		计时器速率 = 2.6f;
	}
	public override void 攻击时()
	{
		if (UnityEngine.Random.value < 敌人暴击率)
		{
			// Example: attack 20 and defence 25 give 20 * 15 * 0.5 = 150 damage, against 10 for a
			// normal hit.
			MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * 15f * (1f - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25f)));
			MonoSingleton<声音管理组件>.Instance.PlaySound(1, false, 50f);
			当前魔力值 += 攻击恢复魔法 * 2f;
			播放特效动画(2);
			return;
		}
		MonoSingleton<血条>.Instance.玩家血条减少(敌人攻击 * (1f - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25f)));
		MonoSingleton<声音管理组件>.Instance.PlaySound(0, false, 50f);
		播放特效动画(1);
		当前魔力值 += 攻击恢复魔法;
	}
	public override void 施法时()
	{
		// Passes full attack on the +25 curve with arguments 4 and 0.5; unlike the attacks, the
		// cast adds no mana.
		MonoSingleton<血条>.Instance.玩家血条间隔减少(敌人攻击 * (1f - MonoSingleton<战斗逻辑>.Instance.防御 / (MonoSingleton<战斗逻辑>.Instance.防御 + 25f)), 4, 0.5f);
		播放特效动画(3);
		MonoSingleton<声音管理组件>.Instance.PlaySound(26, false, 50f);
	}
	public void 播放特效动画(int 特效编号)
	{
		// Only effect numbers 1–3 are handled here. Effects 2 and 3 are destroyed after 0.53 s
		// instead of 0.5 s.
		switch (特效编号)
		{
			case 1:
				{
					GameObject go = Instantiate(特效列表[0], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
					go.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
					go.transform.SetAsFirstSibling();
					Destroy(go, 0.5f);
					break;
				}
			case 2:
				{
					GameObject go = Instantiate(特效列表[1], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
					go.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
					go.transform.SetAsFirstSibling();
					Destroy(go, 0.53f);
					break;
				}
			case 3:
				{
					GameObject go = Instantiate(特效列表[2], MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置.position, Quaternion.identity);
					go.transform.SetParent(MonoSingleton<战斗逻辑>.Instance.玩家受击特效位置);
					go.transform.SetAsFirstSibling();
					Destroy(go, 0.53f);
					break;
				}
		}
	}
	public override void 敌人按钮一奖励()
	{
		// Grants the first drop but lowers crit rate by 0.1.
		MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第一种物品编号);
		MonoSingleton<人物属性>.Instance.暴击率 -= 0.1f;
	}
	public override void 敌人按钮二奖励()
	{
		MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第二种物品编号);
		// Grants the second drop but lowers max health by 200.
		MonoSingleton<人物属性>.Instance.最大生命值 -= 200f;
	}
	public override void 敌人按钮三奖励()
	{
		MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Add(战斗胜利后掉落第三种物品编号);
		// Grants the third drop and adds 3 strength.
		MonoSingleton<人物属性>.Instance.力量 += 3f;
	}
}
