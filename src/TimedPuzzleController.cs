/*
 * Gives the puzzle 20 seconds. A one-second coroutine chain counts down and, on reaching zero,
 * shows the Fall object and pauses time, unless Find has already set FoundFlag and shown Win. The
 * other public methods load the puzzle, Game3 or Menu scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class TimedPuzzleController : MonoBehaviour
{
    public GameObject Win;
    public GameObject Fall;
    public static int FoundFlag = 0;
    public static int SecondsLeft = 20;
    public Text TimerText;

    // Start is called before the first frame update
    void Start()
    {
        // Start resets the static flag and counter because they keep their values across scene
        // reloads. It also resets the time scale because a lost round leaves it at 0.
        Time.timeScale = 1;
        FoundFlag =0;
        SecondsLeft = 20;
        StartCoroutine(CountdownRoutine());
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void LoadPuzzleScene(){
        SceneManager.LoadScene("Puzzle");
    }
    public void LoadGame3Scene(){
        SceneManager.LoadScene("Game3");
    }
    public void LoadMenuScene(){
        SceneManager.LoadScene("Menu");
    }
    public void Find(){
    FoundFlag = 1;
    Win.SetActive(true);
    }
    IEnumerator CountdownRoutine(){
        yield return new WaitForSeconds(1);
        if(FoundFlag == 0){
            SecondsLeft--;
            TimerText.text = SecondsLeft.ToString(); 
            if(SecondsLeft <= 0){
                 yield return new WaitForSeconds(0.8f);
                
                  print("sefs");
                           
                Fall.SetActive(true);
                Time.timeScale = 0;
            }

            StartCoroutine(CountdownRoutine());
        }
    }
}
