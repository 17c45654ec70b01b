/*
 * Tracks whether objects named star1 to star4 are inside this object's 2D trigger, setting a
 * static flag for each star on enter and clearing it on exit. Update checks all four flags every
 * frame and sets Goal1Reached to 1 once all four are set at the same time. WinChecker reads that
 * flag. All fields are static, so Start must clear any values left over from an earlier scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Bank1 : MonoBehaviour
{
   /// <summary>
   /// Each star flag is 1 while that star overlaps the trigger and 0 otherwise.
   /// </summary>
   public static int star1;
    public static int star2;
    public static int star3;
    public static int star4;
    public static int Goal1Reached;
    // Start is called before the first frame update
    void Start()
    {
        Goal1Reached = 0;
        star1 = 0;
        star2= 0;
        star3 = 0;
        star4 = 0;
    }

    // Update is called once per frame
    void Update()
    {
       // Nothing here sets Goal1Reached back to 0, so a star leaving later does not undo the goal.
       if(star1 == 1 && star2 == 1 && star3==1 && star4 == 1 ){
            print("9876543");
            Goal1Reached =1;
       }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.name == "star1"){
            star1 = 1;
            print(star1);
            
        }
        if(col.gameObject.name == "star2"){
            star2 = 1;
            print(star2);
            
        }
        if(col.gameObject.name == "star3"){
            star3 = 1;
            print(star3);
            
        }
        if(col.gameObject.name == "star4"){
            star4 = 1;
            print(star4);
            
        }
    }

    void OnTriggerExit2D(Collider2D col){
         if(col.gameObject.name == "star1"){
            star1 = 0;
            print(star1);
            
        }
        if(col.gameObject.name == "star2"){
            star2 = 0;
            print(star2);
            
        }
        if(col.gameObject.name == "star3"){
            star3 = 0;
            print(star3);
            
        }
        if(col.gameObject.name == "star4"){
            star4 = 0;
            print(star4);
            
        }
    }
}
