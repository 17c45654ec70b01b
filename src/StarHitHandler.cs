/*
 * Ends play when any of eight named objects, star1 to star4 or starr1 to starr4, enters this
 * object's trigger. It shows HitPanel and sets timeScale to 0. Unlike Kone, it leaves the entering
 * object in place. The level controllers' Start methods set timeScale back to 1 when a scene
 * loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StarHitHandler : MonoBehaviour
{
    public GameObject HitPanel;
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
          // Each check is a separate if, but a collider has only one name, so at most one block
          // runs per entry.
          if (col.gameObject.name == "star1")
          {
              HitPanel.SetActive(true);
            // Scaled time stops here, so physics and WaitForSeconds-based timers halt.
            Time.timeScale = 0;
          }
           if (col.gameObject.name == "star2")
          {
              HitPanel.SetActive(true);
            Time.timeScale = 0;
          }
          if (col.gameObject.name == "star3")
          {
              HitPanel.SetActive(true);
            Time.timeScale = 0;
          }
           if (col.gameObject.name == "star4")
          {
              HitPanel.SetActive(true);
            Time.timeScale = 0;
          }
          if (col.gameObject.name == "starr1")
          {
              HitPanel.SetActive(true);
            Time.timeScale = 0;
          }
           if (col.gameObject.name == "starr2")
          {
              HitPanel.SetActive(true);
            Time.timeScale = 0;
          }
          if (col.gameObject.name == "starr3")
          {
              HitPanel.SetActive(true);
            Time.timeScale = 0;
          }
           if (col.gameObject.name == "starr4")
          {
              HitPanel.SetActive(true);
            Time.timeScale = 0;
          }
      }
}
