using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Drop zone 2: the flag is 1 only while the object named gm2 is inside the trigger.
/// </summary>
public class Active1 : MonoBehaviour
{
     public static int Zone2Occupied = 0;
    // Start is called before the first frame update
    void Start()
    {
     // The static value survives scene reloads, so it is cleared on start.
     Zone2Occupied = 0;

    }

    // Update is called once per frame
    void Update()
    {
        
    }

  

   
     void OnTriggerEnter2D(Collider2D col)
     {
         if (col.gameObject.name == "gm2")
         {  
             Zone2Occupied = 1;
             print(Zone2Occupied);
         }
     }
      void OnTriggerExit2D(Collider2D col)
     {
         if (col.gameObject.name == "gm2")
         {  
             Zone2Occupied = 0;
             print(Zone2Occupied);
         }
     }
}
