/*
 * Clicking sets the shared imaSekiro flag and destroys this object, with no check of any other
 * state.
 */
using UnityEngine;

public class SekiraChest : MonoBehaviour
{
    BooleanController booleanController;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    private void OnMouseDown()
    {
        booleanController.imaSekiro = true;
        Destroy(gameObject);
    }
}
