/*
 * Clicking loads TablicaPin until the shared jeResilIgrico flag is set, and TablicaGesloSef after
 * that, so the same object leads to a different scene once the flag changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class TablicaVzemi : MonoBehaviour
{
    BooleanController booleanController;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }
    private void OnMouseDown()
    {
        if (!booleanController.jeResilIgrico)
        {
            SceneManager.LoadScene("TablicaPin");
        }
        else
        {
            SceneManager.LoadScene("TablicaGesloSef");
        }
        
    }

}
