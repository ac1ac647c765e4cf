/*
 * Shows the sprite only if the shared chestIsOpen flag is set when the scene starts; a click sets
 * the shared imaSekiro flag and destroys this object.
 */
using UnityEngine;

public class Sekira : MonoBehaviour
{
    BooleanController booleanController;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }
    void Start()
    {
        if (booleanController.chestIsOpen == true)
        {
            GetComponent<SpriteRenderer>().enabled = true;
        }
        else
        {
            GetComponent<SpriteRenderer>().enabled = false;
        }
    }

    private void OnMouseDown()
    {
        Debug.Log("WOSU");
        booleanController.imaSekiro = true;
        Destroy(gameObject);
    }
}
