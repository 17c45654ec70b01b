using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Drop zone 1: the flag is 1 only while the object named gm1 is inside the trigger.
/// </summary>
public class Active : MonoBehaviour
{
     public static int Zone1Occupied = 0;
    // Start is called before the first frame update
    void Start()
    {
     // The static value survives scene reloads, so it is cleared on start.
     Zone1Occupied = 0;

    }

    // Update is called once per frame
    void Update()
    {
        
    }

  

   
     void OnTriggerEnter2D(Collider2D col)
     {
         if (col.gameObject.name == "gm1")
         {  
             Zone1Occupied = 1;
             print(Zone1Occupied);
         }
     }
      void OnTriggerExit2D(Collider2D col)
     {
         if (col.gameObject.name == "gm1")
         {  
             Zone1Occupied = 0;
             print(Zone1Occupied);
         }
     }
}
