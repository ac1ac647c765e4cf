/*
 * Puts the camera on the player's position each frame, 10 units back on z, and sets the
 * orthographic size to 3 while Right Control is held.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CameraController : MonoBehaviour
{
    public GameObject player; 
    void Awake()
    {
        
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = player.transform.position;
        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 10);

       if (Input.GetKey(KeyCode.RightControl))
        {
            GetComponent<Camera>().orthographicSize = 3;
        }
       // On the release frame GetKey is already false, so only this branch runs and the size drops
       // back to 1.
       if (Input.GetKeyUp(KeyCode.RightControl))
        {
            GetComponent<Camera>().orthographicSize = 1;
        }
    }
}
