/*
 * Handles the clear and confirm buttons of the safe keypad, choosing the action by the object's
 * name, and shares the typed digits with GesloSefTipkeController through its static userInput.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GesloSefController : MonoBehaviour
{
    private BooleanController booleanController;
    private Text geslo;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
        geslo = GameObject.Find("Geslo").GetComponent<Text>();
    }

    // Start is called before the first frame update
    void Start()
    {
    }

    private void OnMouseDown()
    {
        if (this.gameObject.name == "GesloSefZbrisi")
        {
            GetComponent<AudioSource>().Play();
            geslo.text = string.Empty;
            // Both must be cleared, because SestaviGeslo rewrites the display from userInput;
            // clearing only the Text would bring the old digits back on the next key.
            GesloSefTipkeController.userInput = string.Empty;
        }

        if (this.gameObject.name == "GesloSefPotrdi")
        {
            GetComponent<AudioSource>().Play();
            if (geslo.text == booleanController.gesloSefa.ToString())
            {
                booleanController.sefOdklenjen = true;
                SceneManager.LoadScene("MainRoom");
            }
            else
            {
                geslo.text = string.Empty;
                GesloSefTipkeController.userInput = string.Empty;
            }
        }

    }
}
