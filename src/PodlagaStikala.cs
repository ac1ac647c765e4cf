/*
 * On click, swaps this object's sprite to podlagaStikalaCela if the shared BooleanController's
 * imaKabel flag is set; that change is not written back to the controller.
 */
using UnityEngine;

public class PodlagaStikala : MonoBehaviour
{
    BooleanController booleanController;
    public Sprite podlagaStikalaCela;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    private void OnMouseDown()
    {
        if (booleanController.imaKabel)
        {
            GetComponent<SpriteRenderer>().sprite = podlagaStikalaCela;
        }
    }
}
