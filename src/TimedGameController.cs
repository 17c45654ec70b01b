/*
 * Runs an 80-second countdown for the level and, when it runs out, shows a lose panel and pauses
 * time, unless OnFinish was called first. OnFinish sets the static IsFinished flag, which stops
 * the countdown at its next tick. It also shows FinishPanel, and then FinishDelayedPanel 1.5
 * seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class TimedGameController : MonoBehaviour
{
    public static int SecondsRemaining = 80;
    public Text TimerText;
    public GameObject LosePanel;
    public GameObject FinishPanel;
    public GameObject FinishDelayedPanel;
    public static int IsFinished;
    void Start()
    {
        // Time scale is reset because an earlier scene may have paused it at 0, and that setting
        // survives scene loads.
        Time.timeScale = 1;
        SecondsRemaining = 80;
        // IsFinished is reset after this call but still before the coroutine reads it, because the
        // coroutine first waits one second.
        StartCoroutine(CountdownRoutine());
        IsFinished = 0;
    }
    public void LoadPuzzleScene(){
        SceneManager.LoadScene("Puzzle");
    }

    public void LoadMenuScene(){
        SceneManager.LoadScene("Menu");
    }    

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator CountdownRoutine(){
        yield return new WaitForSeconds(1);
        if(IsFinished == 0){
            SecondsRemaining--;
            TimerText.text = SecondsRemaining.ToString();
            if(SecondsRemaining <= 0){
                yield return new WaitForSeconds(0.8f);
                LosePanel.SetActive(true);
                Time.timeScale = 0;
            }

            StartCoroutine(CountdownRoutine());
        }
    }
     public void OnFinish(){
    IsFinished = 1;
    StartCoroutine(FinishRoutine());
    }

    IEnumerator FinishRoutine(){
        FinishPanel.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        FinishDelayedPanel.SetActive(true);
    }
    
}
