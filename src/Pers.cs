/*
 * Runs an 18-second level countdown that stops once WinChecker reports the goals complete, and
 * provides public methods that load scenes. The countdown is a coroutine that waits one second,
 * decrements the static counter, updates the label and then starts itself again. When the counter
 * reaches 0, it waits a further 0.8 seconds, shows TimeUpPanel and pauses time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class Pers : MonoBehaviour
{
     public static int SecondsRemaining = 18;
     public Text LevelTimerText;
    public GameObject TimeUpPanel;
    // Start is called before the first frame update
    void Start()
    {
        SecondsRemaining = 18;
        StartCoroutine(CountdownRoutine());
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void LoadGameScene(){
        SceneManager.LoadScene("Game");
    }
     public void LoadGame1Scene(){
        SceneManager.LoadScene("Game1");
    }

    public void LoadMenuScene(){
        SceneManager.LoadScene("Menu");
    }
    IEnumerator CountdownRoutine(){
        yield return new WaitForSeconds(1);
        // Once GoalsComplete is nonzero, the coroutine is not restarted, so the label freezes at
        // its last value.
        if(WinChecker.GoalsComplete == 0){
            SecondsRemaining--;
            LevelTimerText.text = SecondsRemaining.ToString();
            if(SecondsRemaining <= 0){
                yield return new WaitForSeconds(0.8f);
                
                  print("sefs");
                           
                TimeUpPanel.SetActive(true);
                Time.timeScale = 0;
            }

            StartCoroutine(CountdownRoutine());
        }
    }
}
