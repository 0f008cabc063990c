/*
 * Equips the skill numbered 要装备的技能编号 into the player's equipped list if it is owned, slot 0 for
 * the normal attack and slot 1 for the active skill. It hides its own GameObject once that number
 * sits in either slot, and it checks this again each time it is enabled.
 */
using UnityEngine;

public class 切换装备按钮 : MonoBehaviour
{
    public int 要装备的技能编号;

    private void OnEnable()
    {
        刷新界面();
    }
    public void 刷新界面()
    {
        // Needs at least two equipped entries, which 初始化玩家 always provides.
        if (人物属性.Instance.人物当前装备技能编号[0]==要装备的技能编号|| 人物属性.Instance.人物当前装备技能编号[1] == 要装备的技能编号)
        {

            主界面.Instance.刷新技能装备面板();
            主界面.Instance.刷新普攻装备面板();
            this.gameObject.SetActive(false);
        }

    }
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void 装备普攻技能()
    {
        if (人物属性.Instance.人物当前拥有技能编号.Contains(要装备的技能编号)==true)
        {
            // Removing and then inserting at the same index replaces that slot while keeping the
            // list length and the other slot unchanged.
            人物属性.Instance.人物当前装备技能编号.RemoveAt(0);
            人物属性.Instance.人物当前装备技能编号.Insert(0, 要装备的技能编号);
            print(人物属性.Instance.人物当前装备技能编号[0]);
            刷新界面();

            
            主界面.Instance.刷新界面();
        }
        


    }

    public void 装备主动技能()
    {

        if(人物属性.Instance.人物当前拥有技能编号.Contains(要装备的技能编号) == true)
        {
            人物属性.Instance.人物当前装备技能编号.RemoveAt(1);
            人物属性.Instance.人物当前装备技能编号.Insert(1, 要装备的技能编号);
            print(人物属性.Instance.人物当前装备技能编号[1]);
            刷新界面();

            
            主界面.Instance.刷新界面();
        }
    }
}
