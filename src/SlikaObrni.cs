/*
 * Tilts this object 45 degrees around z while the shared slikaPremaknjena flag is set, restoring
 * that tilt on scene start and toggling both tilt and flag on each click.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SlikaObrni : MonoBehaviour
{
    BooleanController booleanController;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    void Start()
    {
        if (!booleanController.slikaPremaknjena)
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        else
        {
            transform.rotation = Quaternion.Euler(0, 0, 45);
        }
    }
    private void OnMouseDown()
    {
        if (!booleanController.slikaPremaknjena)
        {
            transform.rotation = Quaternion.Euler(0, 0, 45);
        }
        else
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }


        // The flag flips after the rotation, so the branch above reads the old value.
        booleanController.slikaPremaknjena = !booleanController.slikaPremaknjena;

    }
}
