/*
 * Runs a 20-second level countdown that stops ticking once RowSelector.RowsLeft reaches zero, and
 * shows the win UI when it does. Start resets the shared static timer and the time scale, then
 * starts CountdownRoutine. Update polls RowsLeft every frame and calls Findd. Scene changes go
 * through the public button methods.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Control : MonoBehaviour
{
    /// <summary>
    /// Static, so its value outlives a scene load; Start sets it back to 20 each time the scene
    /// starts.
    /// </summary>
    public static int SecondsLeft = 20;
    public GameObject Wind;
    public GameObject Nexd;
    public GameObject Fadl;
    public Text TimerText;
    // Start is called before the first frame update
    void Start()
    {
        // Time.timeScale is global and the loss branch leaves it at 0, so it is set back to 1
        // before counting starts.
        Time.timeScale = 1;
        SecondsLeft = 20;
        StartCoroutine(CountdownRoutine());
    }

    // Update is called once per frame
    void Update()
    {
        // Findd is called on every frame once the rows reach zero, so ShowWinRoutine is started
        // again and again.
        if (RowSelector.RowsLeft == 0)
        {
            Findd();
        }
    }
    public void GoToGame7()
    {
        SceneManager.LoadScene("Game7");
    }
    public void Muen()
    {SceneManager.LoadScene("Menu");
        
    }
    public void Findd()
    {
       
        StartCoroutine(ShowWinRoutine());
    }


    IEnumerator ShowWinRoutine()
    {
        
        
        
            // The win object appears at once, and Nexd follows 1.5 seconds of scaled time later.
            Wind.SetActive(true);
        
       

        yield return new WaitForSeconds(1.5f);
        Nexd.SetActive(true);
    }
    IEnumerator CountdownRoutine()
    {
        
        yield return new WaitForSeconds(1);
        
               // Once RowsLeft is zero, the routine neither ticks nor starts a successor, so the
               // timer stops for good.
               if(RowSelector.RowsLeft != 0)
    {
        
        SecondsLeft -= 1;
        TimerText.text = SecondsLeft.ToString();
        // Example: twenty ticks bring 20 down to 0. After another 0.8 seconds the fail panel shows
        // and time freezes.
        if (SecondsLeft <= 0)
            {
                yield return new WaitForSeconds(0.8f);
                print("sefs");
                
                    Fadl.SetActive(true);
                    Time.timeScale = 0;
                
            }

        // Each tick starts a fresh routine instead of looping. After timeScale becomes 0, the new
        // routine's WaitForSeconds(1) never elapses, so counting halts.
        StartCoroutine(CountdownRoutine());
        
    }

        
        

    }
}
