using UnityEngine;

/// <summary>
/// Start is empty, so this component has no runtime effect.
/// </summary>
public class splash_screen_manager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
}
