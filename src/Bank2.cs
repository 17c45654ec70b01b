/*
 * Works the same way as Bank1, but for objects named starr1 to starr4. Trigger enter and exit
 * events raise and clear one static flag per object. Update sets Goal2Reached to 1 once all four
 * flags are 1 together. Because these statics keep their values across scene loads, Start resets
 * them. WinChecker needs both this goal and Bank1's goal before it shows its win object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Bank2 : MonoBehaviour
{
   public static int starr1;
    public static int starr2;
    public static int starr3;
    public static int starr4;
    public static int Goal2Reached;
    // Start is called before the first frame update
    void Start()
    {
        Goal2Reached = 0;
        starr1 = 0;
        starr2= 0;
        starr3 = 0;
        starr4 = 0;
    }

    // Update is called once per frame
    void Update()
    {
       // Only Start clears Goal2Reached, so once it is set it stays set even if a starr object
       // later leaves the trigger.
       if(starr1 == 1 && starr2 == 1 && starr3==1 && starr4 == 1 ){
            print("1234567");
            Goal2Reached =1;
       }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.name == "starr1"){
            starr1 = 1;
            print(starr1);
            
        }
        if(col.gameObject.name == "starr2"){
            starr2 = 1;
            print(starr2);
            
        }
        if(col.gameObject.name == "starr3"){
            starr3 = 1;
            print(starr3);
            
        }
        if(col.gameObject.name == "starr4"){
            starr4 = 1;
            print(starr4);
            
        }
    }

    void OnTriggerExit2D(Collider2D col){
        if(col.gameObject.name == "starr1"){
            starr1 = 0;
            print(starr1);
            
        }
        if(col.gameObject.name == "starr2"){
            starr2 = 0;
            print(starr2);
            
        }
        if(col.gameObject.name == "starr3"){
            starr3 = 0;
            print(starr3);
            
        }
        if(col.gameObject.name == "starr4"){
            starr4 = 0;
            print(starr4);
            
        }
    }
}
