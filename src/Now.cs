using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Each click turns the piece a further 90 degrees, so four clicks bring it back to where it began.
/// </summary>
public class Now : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnMouseDown ()
{
   transform.Rotate(new Vector3(0, 0, 90)); 
    
    

}
}
