using UnityEngine;
using UnityEngine.UI;

public class InputFieldSelect : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       // Forces focus back to this field every frame, so clicks elsewhere cannot leave it
       // unfocused.
       GetComponent<InputField>().Select();
    }
}
