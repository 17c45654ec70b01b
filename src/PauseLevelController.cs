/*
 * Runs a 20-second countdown with no win check of its own and provides button handlers for pausing
 * and changing scenes. CountdownRoutine ticks every second, and at zero it shows Fulla and freezes
 * time. Butonr shows PausePanel and also sets timeScale to 0, which halts the scaled countdown
 * waits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PauseLevelController : MonoBehaviour
{
    public static int SecondsLeft = 20;
    public GameObject PausePanel;
    public GameObject Fulla;
    public Text TimerText;
    // Start is called before the first frame update
    void Start()
    {
        // Both the pause and loss paths leave the global timeScale at 0, so each load sets it back
        // to 1.
        Time.timeScale = 1;
        SecondsLeft = 20;
        StartCoroutine(CountdownRoutine());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void GoToGame8()
    {
        SceneManager.LoadScene("Game8");
    }
    public void GoToMenu()
    {SceneManager.LoadScene("Menu");
        
    }
    public void Butonr()
    {
        
        PausePanel.SetActive(true);
        Time.timeScale = 0;
    }
    public void GoToFinish()
    {
        SceneManager.LoadScene("Finish");
    }


    IEnumerator CountdownRoutine()
    {
        
        yield return new WaitForSeconds(1);
        
               
        
        // There is no stop check here: the count keeps falling as long as scaled time runs.
        SecondsLeft -= 1;
        TimerText.text = SecondsLeft.ToString();
        if (SecondsLeft <= 0)
            {
                yield return new WaitForSeconds(0.8f);
                print("sefs");
                
                    Fulla.SetActive(true);
                    Time.timeScale = 0;
                
            }

        // When timeScale is 0, the successor's one-second wait does not elapse, so pausing also
        // freezes the timer.
        StartCoroutine(CountdownRoutine());
        
    }

        
        

    
}
