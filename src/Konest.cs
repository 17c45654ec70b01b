/*
 * Reacts when any of eight objects, named star1 to star4 or starr1 to starr4, enters this object's
 * 2D trigger. It destroys that object, shows the Konestt object and pauses the game by setting the
 * time scale to zero. Colliders with any other name are ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Konest : MonoBehaviour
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

    void OnTriggerEnter2D(Collider2D col){
        if(col.gameObject.name == "star1"){
            Destroy(col.gameObject);
            Konestt.SetActive(true);
            // While timeScale is 0, scaled-time WaitForSeconds delays stall, so the game stays
            // paused until something sets the scale back, as the timed controllers' Start methods
            // do.
            Time.timeScale = 0; 
        }

        if(col.gameObject.name == "star2"){
              Konestt.SetActive(true);
            Destroy(col.gameObject);
            Time.timeScale = 0; 
        }
        if(col.gameObject.name == "star3"){
              Konestt.SetActive(true);
            Destroy(col.gameObject);
            Time.timeScale = 0; 
        }
        if(col.gameObject.name == "star4"){
              Konestt.SetActive(true);
            Destroy(col.gameObject);
            Time.timeScale = 0; 
        }


        // The starr names are the ones Bank2 counts, just as the star names are the ones Bank1
        // counts.
        if(col.gameObject.name == "starr1"){
              Konestt.SetActive(true);
            Destroy(col.gameObject);
            Time.timeScale = 0; 
        }

        if(col.gameObject.name == "starr2"){
              Konestt.SetActive(true);
            Destroy(col.gameObject);
            Time.timeScale = 0; 
        }
        if(col.gameObject.name == "starr3"){
              Konestt.SetActive(true);
            Destroy(col.gameObject);
            Time.timeScale = 0; 
        }
        if(col.gameObject.name == "starr4"){
              Konestt.SetActive(true);
            Destroy(col.gameObject);
            Time.timeScale = 0; 
        }
    }
}
