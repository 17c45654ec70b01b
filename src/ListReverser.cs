/*
 * At startup, reverses the placement of the thirty children of the List object, so child 1 takes
 * child 30's old position and so on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class ListReverser : MonoBehaviour
{
    public static Vector3[] positions = new Vector3[31];
    public static Vector3[] reversedPositions = new Vector3[31];
    // Start is called before the first frame update
    void Start()
    {
        for (var v = 1; v < 31; v++) 
        {
            {
                
                positions[v] = GameObject.Find("List/" +v).transform.position;
            }
        }
        // Every position is read in the first loop before any child moves. For example, g=1 gets
        // positions[30] and g=30 gets positions[1]. Index 0 is never used.
        for (var g = 1; g < 31; g++)
        {
            
            reversedPositions[g] = positions[31-g];
            GameObject.Find("List/" +g).transform.position = reversedPositions[g];
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
