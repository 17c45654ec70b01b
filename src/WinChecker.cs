using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

/// <summary>
/// Shows the win panel once both targets report their goal, then shows Can two seconds later.
/// </summary>
public class WinChecker : MonoBehaviour
{
    public GameObject Win;
    public GameObject Can;
    public static int GoalsComplete = 0;
    // Start is called before the first frame update
    void Start()
    {
       // Restores time, which a hazard or a lose panel may have left at 0.
       Time.timeScale = 1; 
       GoalsComplete = 0;
    }

    // Update is called once per frame
    void Update()
    {
       // Both goal flags stay set, so this is true on every frame from then on and starts a new
       // coroutine each frame.
       if(Bank1.Goal1Reached == 1 && Bank2.Goal2Reached == 1){
           Win.SetActive(true);
           StartCoroutine(ShowCanRoutine());
           // GoalsComplete stops the Pers countdown at its next tick.
           GoalsComplete = 1;
       }
    }

    IEnumerator ShowCanRoutine(){
        yield return new WaitForSeconds(2);
        Can.SetActive(true);
    }
}
