/*
 * Removes this object at scene start if predalOdprtBrez or predalOdprtZica is set, so once
 * LuckeController sets the latter, the grid is not shown again.
 */
using UnityEngine;

public class LuckeGrid : MonoBehaviour
{
    private BooleanController booleanController;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    private void Start()
    {
        if (booleanController.predalOdprtBrez == true || booleanController.predalOdprtZica == true)
        {
            Destroy(this.gameObject);
        }
    }

    void Update()
    {
    }
}
