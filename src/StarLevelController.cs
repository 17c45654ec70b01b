/*
 * Runs a 15-second level won when all four stars are inside this object's trigger at the same
 * time. OnTriggerEnter2D and OnTriggerExit2D set the static flags star1 to star4 to 1 or 0 based
 * on the object's name. Update checks all four every frame, sets LevelCompleted and starts
 * ShowWinRoutine. CountdownRoutine ticks once per second only while LevelCompleted is 0, and at
 * zero it shows LoseScreen and freezes time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StarLevelController : MonoBehaviour
{
    public static int SecondsLeft = 15 ;
    /// <summary>
    /// Only Start sets this back to 0. After a win, a star leaving again does not restart the
    /// countdown.
    /// </summary>
    public static int LevelCompleted;
    public Text Timmq1;
    public GameObject LoseScreen;
    public GameObject winn;
    public GameObject NextLevelScreen;
    /// <summary>
    /// Each is 1 while the matching star is inside. After Start, only the enter and exit handlers
    /// change them.
    /// </summary>
    public static int star1;
    public static int star2;
    public static int star3;
    public static int star4;
    public static int goll1;
    // Start is called before the first frame update
    void Start()
    {
        // The flags are static, so without this reset a reload would keep the previous run's
        // values.
        star1 = 0;
        star2 = 0;
        star3 = 0;
        star4 = 0;
        Time.timeScale = 1;
        LevelCompleted = 0;
        SecondsLeft = 15;
        StartCoroutine(CountdownRoutine());
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame while all four stars are inside, so ShowWinRoutine is started again on
        // each of those frames.
        if (star1 == 1 && star2 == 1 && star3 == 1 && star4 == 1 )
        {
            print("9876543");
            
            LevelCompleted = 1;
            
            
            StartCoroutine(ShowWinRoutine());
            
        }
        
    }
    IEnumerator ShowWinRoutine()
    {

        winn.SetActive(true);   
        
        // winn shows first; NextLevelScreen follows 1.5 seconds of scaled time later.
        yield return new WaitForSeconds(1.5f); 
        NextLevelScreen.SetActive(true);  
    
    }
    IEnumerator CountdownRoutine()
    {
        yield return new WaitForSeconds(1);
        // After a win the routine stops and starts no successor, so the shown time stays.
        if(LevelCompleted == 0)
    {
        
        SecondsLeft -= 1;
        Timmq1.text = SecondsLeft.ToString();
        if (SecondsLeft <= 0)
            {
                // Example: fifteen ticks take 15 to 0. The screen appears 0.8 seconds later, and
                // timeScale 0 ends the chain.
                yield return new WaitForSeconds(0.8f);
                print("sefs");
                
                    LoseScreen.SetActive(true);
                    Time.timeScale = 0;
                
            }

        StartCoroutine(CountdownRoutine());
        
    }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        // Matching is by name only. Entering again while already inside sets the flag to 1 again,
        // with no effect.
        if (col.gameObject.name == "star1")
        {
            star1 = 1;
            print(star1);
        }
        if (col.gameObject.name == "star2")
        {
            star2 = 1;
            print(star2);
        }
        if (col.gameObject.name == "star3")
        {
         star3 = 1;
         print(star3);
        }
        if (col.gameObject.name == "star4")
        {
         star4 = 1;
         print(star4);
        }
    }
    void OnTriggerExit2D(Collider2D col)
    {
        // Leaving clears only that star's flag, so the win check fails until that star re-enters.
        if (col.gameObject.name == "star1")
        {  
            star1 = 0;
            print(star1);
        }
        if (col.gameObject.name == "star2")
        {
            star2 = 0;
            print(star2);
        }
        if (col.gameObject.name == "star3")
        {
            star3 = 0;
            print(star3);
        }
        if (col.gameObject.name == "star4")
        {
         star4 = 0;
         print(star4);
        }
        
    }
}
