using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Clicking this object loads the Game7 scene.
/// </summary>
public class Perd : MonoBehaviour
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
    SceneManager.LoadScene("Game7");
    

}
}
