/*
 * Makes each clickable number object count down a shared total once. The object's own name selects
 * a case. For num1 to num7, a click decrements the static NumbersLeft and shows the new value in
 * RemainingText. It then turns off the object's collider and sprite, so the number vanishes and
 * cannot be clicked again. NumberLevelController reads NumbersLeft to decide the win.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NumberPadController : MonoBehaviour
{
    public Text RemainingText;
    /// <summary>
    /// Static and shared by every pad instance, so all clicks count down one value. Each instance's
    /// Start sets it back to 7 on load.
    /// </summary>
    public static int NumbersLeft = 7;
    public static int InitialCount = 15;
    // Start is called before the first frame update
    void Start()
    {
        
        // Seven instances run this, and each writes the same 7, so their order does not matter.
        NumbersLeft = 7;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnMouseDown()
    {

        // Names outside num1 to num7 match no case, so clicking such an object changes nothing.
        switch (gameObject.name)
        {
            case "num1":
        
                    // Example: from 7, clicking num3 and then num5 leaves 5, and RemainingText
                    // shows 5. The seventh distinct click gives 0.
                    NumbersLeft -= 1;
                    RemainingText.text = NumbersLeft.ToString();

                    // Disabling the collider stops further OnMouseDown calls, so each number
                    // counts only once. This step needs a CircleCollider2D and a SpriteRenderer on
                    // the same object.
                    gameObject.GetComponent<CircleCollider2D>().enabled = false;
                    gameObject.GetComponent<SpriteRenderer>().enabled = false;
              
            break;
            case "num2":

                    NumbersLeft -= 1;
                    RemainingText.text = NumbersLeft.ToString();

                    gameObject.GetComponent<CircleCollider2D>().enabled = false;
                    gameObject.GetComponent<SpriteRenderer>().enabled = false;
                
            break;
            case "num3":

                    NumbersLeft -= 1;
                    RemainingText.text = NumbersLeft.ToString();

                    gameObject.GetComponent<CircleCollider2D>().enabled = false;
                    gameObject.GetComponent<SpriteRenderer>().enabled = false;
                
            break;
            case "num4":

                    NumbersLeft -= 1;
                    RemainingText.text = NumbersLeft.ToString();

                    gameObject.GetComponent<CircleCollider2D>().enabled = false;
                    gameObject.GetComponent<SpriteRenderer>().enabled = false;
                
            break;
            case "num5":

                    NumbersLeft -= 1;
                    RemainingText.text = NumbersLeft.ToString();

                    gameObject.GetComponent<CircleCollider2D>().enabled = false;
                    gameObject.GetComponent<SpriteRenderer>().enabled = false;
                
            break;
            case "num6":

                    NumbersLeft -= 1;
                    RemainingText.text = NumbersLeft.ToString();

                    gameObject.GetComponent<CircleCollider2D>().enabled = false;
                    gameObject.GetComponent<SpriteRenderer>().enabled = false;
                
            break;
            case "num7":

                    NumbersLeft -= 1;
                    RemainingText.text = NumbersLeft.ToString();

                    gameObject.GetComponent<CircleCollider2D>().enabled = false;
                    gameObject.GetComponent<SpriteRenderer>().enabled = false;
                
            break;
        }
       
       
    }
}
