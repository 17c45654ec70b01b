/*
 * Runs a 15-second level that is won when all four zone triggers (Active to Active3) report
 * occupied at the same time. Update polls their static flags every frame and calls Find, which
 * sets LevelWon and starts ShowWinRoutine. CountdownRoutine ticks once per second only while
 * LevelWon is 0. When the count reaches zero it shows Falll and freezes time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Gool : MonoBehaviour
{
    public static int SecondsLeft = 15;
    public GameObject Win;
    public GameObject NextPanel;
    public GameObject Falll;
    public static int LevelWon;
    public Text Timzz;
    

    // Update is called once per frame
    void Update()
    {
        // All four flags must be 1 in the same frame. A piece leaving its zone sets its flag back
        // to 0, which breaks the match.
        if(Active.Zone1Occupied == 1 && Active1.Zone2Occupied == 1 && Active2.Zone3Occupied == 1 && Active3.Zone4Occupied == 1)
        {
            Find();
        }

    }
    void Start()
    {
        Time.timeScale = 1;
        // LevelWon is static, so without this reset a previous win would stop the new countdown at
        // its first tick.
        LevelWon = 0;
        SecondsLeft = 15;
        StartCoroutine(CountdownRoutine());
    }
    public void GoToGame4()
    {
        SceneManager.LoadScene("Game4");
    }
    public void Muen()
    {SceneManager.LoadScene("Menu");
        
    }
    public void Find()
    {
        // The countdown reads this flag at its next tick and then ends without starting a
        // successor.
        LevelWon = 1;
        StartCoroutine(ShowWinRoutine());
    }


    IEnumerator ShowWinRoutine()
    {
        
        
        
            Win.SetActive(true);
        
       

        // Scaled wait, so NextPanel appears 1.5 seconds after Win.
        yield return new WaitForSeconds(1.5f);
        NextPanel.SetActive(true);
    }
    IEnumerator CountdownRoutine()
    {
        
        yield return new WaitForSeconds(1);
        
               if(LevelWon == 0)
    {
        
        SecondsLeft -= 1;
        Timzz.text = SecondsLeft.ToString();
        if (SecondsLeft <= 0)
            {
                yield return new WaitForSeconds(0.8f);
                print("sefs");
                
                    Falll.SetActive(true);
                    Time.timeScale = 0;
                
            }

        StartCoroutine(CountdownRoutine());
        
    }

        
        

    }
}
