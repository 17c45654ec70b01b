/*
 * Runs a rotation puzzle with twelve pieces and an 11-second countdown. Every frame, Update reads
 * each piece's z Euler angle and sets its Solved flag to 1 at 90 degrees and to 0 when outside
 * that range. When all twelve flags are 1, it shows WinPanel, sets PuzzleSolved and starts
 * ShowKinnnRoutine. CountdownRoutine ticks once per second while PuzzleSolved is 0. When the count
 * reaches zero it shows GameOverPanel and freezes time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NewBehaviourScript : MonoBehaviour
    
{ 
   
    /// <summary>
    /// Static, so Start resets it to 11 for each new run of the scene.
    /// </summary>
    public static int SecondsLeft = 11 ;
    public GameObject Piece1;
    public GameObject Piece2;
    public GameObject Piece3;
    public GameObject Piece4;
    public GameObject Piece5;
    public GameObject Piece6;
    public GameObject Piece7;
    public GameObject Piece8;
    public GameObject Piece9;
    public GameObject Piece10;
    public GameObject Piece11;
    public GameObject Piece12;
    /// <summary>
    /// Per-piece flags, recomputed from the transforms every frame. They are static, so Start
    /// clears them to stop a previous run's values from counting.
    /// </summary>
    public static int Solved1;
    public static int Solved2;
    public static int Solved3;
    public static int Solved4;
    public static int Solved5;
    public static int Solved6;
    public static int Solved7;
    public static int Solved8;
    public static int Solved9;
    public static int Solved10;
    public static int Solved11;
    public static int Solved12;
    /// <summary>
    /// Written on a win and read by CountdownRoutine, which stops ticking once it is 1.
    /// </summary>
    public static int PuzzleSolved;
    public GameObject GameOverPanel;
    public GameObject WinPanel;
    public GameObject Kinnn;
    public Text Timm1;

    // Start is called before the first frame update
    void Start()
    {
        // timeScale is global and a loss leaves it at 0, so it is restored before the countdown
        // starts.
        Time.timeScale = 1;
        PuzzleSolved = 0;
        Solved1 = 0;
        Solved2 = 0;
        Solved3 = 0;
        Solved4 = 0;
        Solved5 = 0;
        Solved6 = 0;
        Solved7 = 0;
        Solved8 = 0;
        Solved9 = 0;
        Solved10 = 0;
        Solved11 = 0;
        Solved12 = 0;
        SecondsLeft = 11;
        StartCoroutine(CountdownRoutine());
    }
    

    // Update is called once per frame
    void Update()
    {
        // Exact float match; 90.00001f also counts because repeated 90 degree turns can leave Euler
        // values slightly off.
        if (Piece1.transform.eulerAngles.z == 90 || Piece1.transform.eulerAngles.z == 90.00001f)
        { 
            // eulerAngles.z is reported between 0 and 360, so a piece set to -270 degrees reads as
            // 90 and is marked here.
            Solved1 = 1;
            
        }
        if (Piece2.transform.eulerAngles.z == 90 || Piece2.transform.eulerAngles.z == 90.00001f)
        { 
            Solved2 = 1;
            
        }
        if (Piece3.transform.eulerAngles.z == 90 || Piece3.transform.eulerAngles.z == 90.00001f)
        { 
            Solved3 = 1;
            
        }
        
        if (Piece4.transform.eulerAngles.z == 90 || Piece4.transform.eulerAngles.z == 90.00001f)
        { 
            Solved4 = 1;
            
        }
        if (Piece5.transform.eulerAngles.z == 90 || Piece5.transform.eulerAngles.z == 90.00001f)
        { 
            Solved5 = 1;
            
        }
        if (Piece6.transform.eulerAngles.z == 90 || Piece6.transform.eulerAngles.z == 90.00001f)
        { 
            Solved6 = 1;
            
        }
        
        if (Piece7.transform.eulerAngles.z == 90 || Piece7.transform.eulerAngles.z == 90.00001f)
        { 
            Solved7 = 1;
            
        }
        if (Piece8.transform.eulerAngles.z == 90 || Piece8.transform.eulerAngles.z == 90.00001f)
        { 
            Solved8 = 1;
            
        }
        if (Piece9.transform.eulerAngles.z == 90 || Piece9.transform.eulerAngles.z == 90.00001f)
        { 
            Solved9 = 1;
            
        }
        
        if (Piece10.transform.eulerAngles.z == 90 || Piece10.transform.eulerAngles.z == 90.00001f)
        { 
            Solved10 = 1;
            
        }
        if (Piece11.transform.eulerAngles.z == 90 || Piece11.transform.eulerAngles.z == 90.00001f)
        { 
            Solved11 = 1;
            
        }
        if (Piece12.transform.eulerAngles.z == 90 || Piece12.transform.eulerAngles.z == 90.00001f)
        { 
            Solved12 = 1;
            
        }
        
        // Anything outside the range 90 to 90.00001f clears the flag, so turning a piece past the
        // target undoes it.
        if (Piece1.transform.eulerAngles.z < 90 || Piece1.transform.eulerAngles.z > 90.00001f)
        {
            // Example: one more 90 degree turn from 90 reads 180, which is above 90.00001, so the
            // flag clears. A reading strictly between 90 and 90.00001, other than the two exact
            // values, matches neither pass and keeps the old flag.
            Solved1 = 0;

        }
        if (Piece2.transform.eulerAngles.z < 90 || Piece2.transform.eulerAngles.z > 90.00001f)
        {
            Solved2 = 0;

        }
        if (Piece3.transform.eulerAngles.z < 90 || Piece3.transform.eulerAngles.z > 90.00001f)
        {
            Solved3 = 0;

        }
        if (Piece4.transform.eulerAngles.z < 90 || Piece4.transform.eulerAngles.z > 90.00001f)
        {
            Solved4 = 0;

        }
        if (Piece5.transform.eulerAngles.z < 90 || Piece5.transform.eulerAngles.z > 90.00001f)
        {
            Solved5 = 0;

        }
        if (Piece6.transform.eulerAngles.z < 90 || Piece6.transform.eulerAngles.z > 90.00001f)
        {
            Solved6 = 0;

        }
        if (Piece7.transform.eulerAngles.z < 90 || Piece7.transform.eulerAngles.z > 90.00001f)
        {
            Solved7 = 0;

        }
        if (Piece8.transform.eulerAngles.z < 90 || Piece8.transform.eulerAngles.z > 90.00001f)
        {

            Solved8 = 0;
        }
        if (Piece9.transform.eulerAngles.z < 90 || Piece9.transform.eulerAngles.z > 90.00001f)
        {
            Solved9 = 0;

        }
        if (Piece10.transform.eulerAngles.z < 90 || Piece10.transform.eulerAngles.z > 90.00001f)
        {

            Solved10 = 0;
        }
        if (Piece11.transform.eulerAngles.z < 90 || Piece11.transform.eulerAngles.z > 90.00001f)
        {

            Solved11 = 0;
        }
        if (Piece12.transform.eulerAngles.z < 90 || Piece12.transform.eulerAngles.z > 90.00001f)
        {

            Solved12 = 0;
        }
        // Runs after both passes, so it sees this frame's flags. While all twelve stay at 90, this
        // block runs again on every frame.
        if (Solved1 == 1 && Solved2 == 1 && Solved3 == 1 && Solved4 == 1 && Solved5 == 1 && Solved6 == 1 && Solved7 == 1 && Solved8 == 1 && Solved9 == 1 && Solved10 == 1 && Solved11 == 1 && Solved12 == 1)
        {
           print("YYYYESSSS");
            // WinPanel shows at once, and Kinnn follows 1.5 seconds of scaled time later through
            // the coroutine.
            StartCoroutine(ShowKinnnRoutine());
            WinPanel.SetActive(true);
            PuzzleSolved = 1;
        }
    }
    public void GoToMenu()
    {
        // Called from UI buttons. Loading a scene resets nothing static by itself; each scene's
        // Start does that.
        SceneManager.LoadScene("Menu");
    }
    public void GoToGame1()
    {SceneManager.LoadScene("Game1");
    }
    IEnumerator ShowKinnnRoutine()
    {
          yield return new WaitForSeconds(1.5f);
        
            Kinnn.SetActive(true);
    }
    IEnumerator CountdownRoutine()
    {
        // The wait comes first, so the first decrement lands one second after Start: 11 becomes
        // 10.
        yield return new WaitForSeconds(1);
        // After a win the routine ends without starting another, so the last shown number stays.
        if(PuzzleSolved == 0)
    {
        
        SecondsLeft -= 1;
        Timm1.text = SecondsLeft.ToString();
        if (SecondsLeft <= 0)
            {
                // The 0.8 second pause lets the final 0 show before the panel. After that,
                // timeScale 0 stops scaled waits, so the routine started next never ticks.
                yield return new WaitForSeconds(0.8f);
                print("sefs");
                
                    GameOverPanel.SetActive(true);
                    Time.timeScale = 0;
                
            }

        // Chains the next tick as a new coroutine instead of looping within this one.
        StartCoroutine(CountdownRoutine());
        
    }
    }
   
    
    
    
}
