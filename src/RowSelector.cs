/*
 * Turns each of five row objects into a one-time click target that counts down a shared static
 * total. Clicking r1 to r5 decrements RowsLeft and disables the object's BoxCollider2D so it
 * cannot count twice. It also enables the SpriteRenderer so the row shows as chosen. Control polls
 * RowsLeft and treats zero as the win.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RowSelector : MonoBehaviour
{
    /// <summary>
    /// Shared by all rows. Each row's Start writes 5, so a reload starts over.
    /// </summary>
    public static int RowsLeft = 5;
    // Start is called before the first frame update
    void Start()
    {
        RowsLeft = 5;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnMouseDown()
    {

        // Any other object name falls through with no effect.
        switch (gameObject.name)
        {
            case "r1":
        
                    // Example: after r2, r4 and r1 are clicked, RowsLeft is 2. Clicking all five
                    // gives 0.
                    RowsLeft -= 1;
                  
              gameObject.GetComponent<BoxCollider2D>().enabled = false;
        // Unlike the number pad, this turns the sprite on rather than off, so a chosen row becomes
        // visible.
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
              
            break;
            case "r2":

                    RowsLeft -= 1;
                 
              gameObject.GetComponent<BoxCollider2D>().enabled = false;
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
                
            break;
            case "r3":

                    RowsLeft -= 1;
                 
              gameObject.GetComponent<BoxCollider2D>().enabled = false;
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
                
            break;
            case "r4":

                    RowsLeft -= 1;
                 
              gameObject.GetComponent<BoxCollider2D>().enabled = false;
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
                
            break;
            case "r5":

                    RowsLeft -= 1;
                 
              gameObject.GetComponent<BoxCollider2D>().enabled = false;
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
                
            break;
            
        }
       
       
    }
}
