using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Turns this object 3 degrees about Z every frame, so the speed follows frame rate rather than
/// time.
/// </summary>
public class SpinningObject : MonoBehaviour
{
    public float x;
    
   

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(0, 0, 3);
    }
}
