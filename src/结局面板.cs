/*
 * Ending selection panel. Each time the object is enabled, it checks the player's owned item
 * numbers in 人物属性.人物当前拥有物品编号 and shows or hides eight ending buttons. A button is shown only when
 * every item number in its set is present. Sets 1 to 4 and 6 to 8 need five numbers each, and set
 * 5 needs four. Owned items are only read, never removed. Some numbers are shared: 5 is needed by
 * endings 1 and 4, 36 by 2 and 7, and 50 by 4 and 7. The check runs only on enable, so inventory
 * changes while the panel is open show only after it is enabled again.
 */
using UnityEngine;

public class 结局面板 : MonoBehaviour
{
    public GameObject 结局按钮1;
    public GameObject 结局按钮2;
    public GameObject 结局按钮3;
    public GameObject 结局按钮4;
    public GameObject 结局按钮5;
    public GameObject 结局按钮6;
    public GameObject 结局按钮7;
    public GameObject 结局按钮8;

    /// <summary>
    /// Runs each time the panel is activated. The buttons keep their state until the next
    /// activation.
    /// </summary>
    public void OnEnable()
    {
        // The bool & operator runs all five Contains calls, and the result is true only if each
        // one is true; an owned item that appears twice counts the same as once.
        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(9)&
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(5)&
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(39) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(59) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(57))
        {
            结局按钮1.SetActive(true);
        }
        else
        {
            结局按钮1.SetActive(false);
        }

        // Example: a player who owns 36, 37, 6 and 11 but not 18 sees 结局按钮2 hidden.
        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(36) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(37) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(6) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(11) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(18))
        {
            结局按钮2.SetActive(true);
        }
        else
        {
            结局按钮2.SetActive(false);
        }

        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(31) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(52) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(62) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(8) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(63))
        {
            结局按钮3.SetActive(true);
        }
        else
        {
            结局按钮3.SetActive(false);
        }

        // Shares 5 with ending 1 and 50 with ending 7, so a player can unlock more than one ending
        // with the same items.
        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(35) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(61) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(7) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(5) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(50))
        {
            结局按钮4.SetActive(true);
        }
        else
        {
            结局按钮4.SetActive(false);
        }

        // Unlike the others, this set has four numbers.
        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(47) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(34) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(44) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(48) )
        {
            结局按钮5.SetActive(true);
        }
        else
        {
            结局按钮5.SetActive(false);
        }

        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(65) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(68) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(30) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(23) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(22))
        {
            结局按钮6.SetActive(true);
        }
        else
        {
            结局按钮6.SetActive(false);
        }

        // Owning 50 and 36 counts toward endings 4 and 7, and 36 also counts toward ending 2.
        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(50) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(36) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(12) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(53) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(67))
        {
            结局按钮7.SetActive(true);
        }
        else
        {
            结局按钮7.SetActive(false);
        }

        // Each button is set on both branches, so a button shown earlier is hidden again if an
        // item is later missing.
        if (MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(24) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(27) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(28) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(29) &
            MonoSingleton<人物属性>.Instance.人物当前拥有物品编号.Contains(26))
        {
            结局按钮8.SetActive(true);
        }
        else
        {
            结局按钮8.SetActive(false);
        }
    }
}
