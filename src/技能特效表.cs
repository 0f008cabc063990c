/*
 * Scene singleton that exposes the inspector-assigned GameObject arrays 特效列表 and 总物品列表.
 */
using UnityEngine;

public class 技能特效表 : MonoSingleton<技能特效表>
{
    public GameObject[] 特效列表;
    public GameObject[] 总物品列表;
}
