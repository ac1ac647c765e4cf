/*
 * LoadLevel sets sefOdklenjen and loads the given scene only when the Geslo text equals
 * BooleanController.gesloSefa as a string; on a mismatch it does nothing and leaves the typed
 * digits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManagerSef : MonoBehaviour
{
    BooleanController booleanController;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    public void LoadLevel(string name)
    {
        if (booleanController.gesloSefa.ToString() == GameObject.Find("Geslo").GetComponent<Text>().text)
        {
            booleanController.sefOdklenjen = true;
            SceneManager.LoadScene(name);
        }
    }


}
