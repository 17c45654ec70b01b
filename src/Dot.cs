using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Button handlers for the menu and Game2; the scene names must match scenes in the build.
/// </summary>
public class Dot : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void GoToMenu()
    {SceneManager.LoadScene("Menu");

    }
    public void GoToGame2()
    {SceneManager.LoadScene("Game2");
    }
}
