using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Clicking this collider loads Game4 and needs a Collider on the object for OnMouseDown.
/// </summary>
public class Game4Trigger : MonoBehaviour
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
         SceneManager.LoadScene("Game4");
        }
}
