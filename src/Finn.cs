using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Clicking this collider returns to the Menu scene.
/// </summary>
public class Finn : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
        private void OnMouseDown()
        {
         SceneManager.LoadScene("Menu");
        }
}
