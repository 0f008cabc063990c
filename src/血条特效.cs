/*
 * Hit effect spawned by both health bars. 未遮罩图片 shows the new fill and 遮罩图片 the old fill, so the
 * gap between them is the health just lost. It then sets the animator's Show flag, and after 0.1 s
 * it moves upward on each physics step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class 血条特效 : MonoBehaviour
{
    public Image 未遮罩图片;
    public Image 遮罩图片;
    public Animator 血条特效动画;

    public void 初始化掉血特效(float 当前值, float 之前值)
    {
        // Example: 当前值 0.5 and 之前值 0.8 show the band from 0.5 to 0.8.
        未遮罩图片.fillAmount = 当前值;
        遮罩图片.fillAmount = 之前值;
        血条特效动画.SetBool("Show", true);
        StartCoroutine(飘血());
    }

    System.Collections.IEnumerator 飘血()
    {
        float 飘血速度 = 300;
        yield return new WaitForSeconds(0.1f);
        while (true)
        {
            // Speed goes 290, 280, and so on, reaching 0 after 30 steps and then turning negative,
            // so the effect rises and then falls. The loop never ends; it stops only when the
            // object is destroyed.
            飘血速度 -= 10;
            飘血特效(飘血速度);
            yield return new WaitForFixedUpdate();
        }
    }

    void 飘血特效(float 飘血速度)
    {
        // After WaitForFixedUpdate, Time.deltaTime equals the fixed step; at 0.02 s the first move
        // is 290 × 0.02 = 5.8 units.
        transform.position += Vector3.up * 飘血速度 * Time.deltaTime;
    }

    /// <summary>
    /// Only destroys the object, which also ends the 飘血 coroutine.
    /// </summary>
    public void 摧毁物体()
    {
        Destroy(gameObject);
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
