using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Menu buttons: start the first level or quit.
/// </summary>
public class PerehodScense : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void LoadGameScene(){
        SceneManager.LoadScene("Game");
    }
    public void QuitGame(){
        // Application.Quit has no effect in the Editor.
        Application.Quit();
    }
}
