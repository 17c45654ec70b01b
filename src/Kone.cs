/*
 * Ends play when any object named star1 to star4 enters this trigger: it shows Konestt, destroys
 * the entering object and sets timeScale to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Kone : MonoBehaviour
{
    public GameObject Konestt;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D col)
      {
          // A collider has a single name, so at most one of these four blocks runs per entry.
          if (col.gameObject.name == "star1")
          {   
              Konestt.SetActive(true);
              
              // Destroy takes effect at the end of the frame and removes the star, so it cannot
              // enter again.
              Destroy(col.gameObject);
              // Stops scaled time until something sets timeScale back, as the level controllers'
              // Start methods do.
              Time.timeScale = 0;
        }         
        if (col.gameObject.name == "star2")
        {
              Konestt.SetActive(true);
              
              Destroy(col.gameObject);
              Time.timeScale = 0;
        }
        if (col.gameObject.name == "star3")
        {
              Konestt.SetActive(true);
              
              Destroy(col.gameObject);
              Time.timeScale = 0;
        }         
         if (col.gameObject.name == "star4")
         {
              Konestt.SetActive(true);
              
              Destroy(col.gameObject);
              Time.timeScale = 0;
        }
        
        
      }
}
