using UnityEngine;

/// <summary>
/// Unity calls Start once and Update every frame while enabled, though both are empty.
/// </summary>
public class 德塔变异 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
