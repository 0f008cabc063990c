using UnityEngine;

public class 动画控制 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void 销毁物体()
    {
        // Destroys the whole GameObject, not only this component.
        Destroy(this.gameObject);
    }
}
