using UnityEngine;

public class 按钮组脚本 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Runs on every enable. Only direct children are reactivated, and grandchildren keep their own
    /// state.
    /// </summary>
    private void OnEnable()
    {
        foreach (Transform t in transform)
        {
            t.gameObject.SetActive(true);
        }
    }
}
