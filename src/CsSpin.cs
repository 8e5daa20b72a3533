using UnityEngine;

/// <summary>
/// Holds no behaviour; spinning rings rotate in their own coroutines.
/// </summary>
public class CsSpin : MonoBehaviour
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
