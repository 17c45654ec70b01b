/*
 * Runs a 30-second level won when NumberPadController.NumbersLeft reaches zero. Update polls that
 * static count every frame and starts ShowWinRoutine, which shows Win and then, one second later,
 * NextPanel. CountdownRoutine ticks once per second, updating TimerText, only while numbers
 * remain. At zero it shows GameOverPanel and freezes time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class NumberLevelController : MonoBehaviour
{
    public static int SecondsLeft = 30;
    public Text TimerText;
    public GameObject Win;
    public GameObject NextPanel;
    public GameObject GameOverPanel;
    // Start is called before the first frame update
    void Start()
    {
        // Restores normal time because the loss branch leaves the global timeScale at 0.
        Time.timeScale = 1;
        
        SecondsLeft = 30;
        StartCoroutine(CountdownRoutine());
    }

    // Update is called once per frame
    void Update()
    {
        // Stays true after a win, so ShowWinRoutine is started again on every frame.
        if(NumberPadController.NumbersLeft == 0)
        {
            StartCoroutine(ShowWinRoutine());
        }
    }
     public void Reds()
    {
        SceneManager.LoadScene("Game5");
    }
    public void Home()
    {SceneManager.LoadScene("Menu");
        
    }
    IEnumerator ShowWinRoutine()
    {
        
        
        
            Win.SetActive(true);
        
       

        // One second of scaled time between Win and NextPanel.
        yield return new WaitForSeconds(1);
        NextPanel.SetActive(true);
    }
    IEnumerator CountdownRoutine()
    {
        
        yield return new WaitForSeconds(1);
        // Reads the pad's shared count. Clearing the last number stops the countdown at its next
        // tick, and no further routine is started.
        if(NumberPadController.NumbersLeft != 0)
        {
               
        
        SecondsLeft -= 1;
        TimerText.text = SecondsLeft.ToString();
        // Example: thirty ticks take 30 to 0. Then, after 0.8 seconds, the panel shows and scaled
        // time stops.
        if (SecondsLeft <= 0)
            {
                yield return new WaitForSeconds(0.8f);
                print("sefs");
                
                    GameOverPanel.SetActive(true);
                    Time.timeScale = 0;
                
            }

        StartCoroutine(CountdownRoutine());
        
    }

        
        }
        
    }
