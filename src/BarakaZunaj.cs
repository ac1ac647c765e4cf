/*
 * Clicking this object loads the Baraka scene, but only when the persistent BooleanController's
 * imaKljuc flag is set; otherwise the click does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BarakaZunaj : MonoBehaviour
{
    private BooleanController booleanController;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    private void OnMouseDown()
    {
        if (booleanController.imaKljuc == true)
            SceneManager.LoadScene("Baraka");
    }
}
