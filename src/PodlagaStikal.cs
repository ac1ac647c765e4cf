/*
 * Clicking this object opens the Stikala scene, but only once the shared BooleanController's
 * jeDodalKabel flag is set; otherwise the click does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PodlagaStikal : MonoBehaviour
{
    BooleanController booleanController;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }
    private void OnMouseDown()
    {
        if (booleanController.jeDodalKabel)
        {
            SceneManager.LoadScene("Stikala");
        }
    }
}
