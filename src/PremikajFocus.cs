/*
 * Moves keyboard focus between input fields named K with the arrow keys, in a layout chosen each
 * frame by GameController.kajDelamo. Value 1 uses a four-by-four grid named by column and row
 * digits; 0 and every other value use a row of four fields, K0 to K3. Tab jumps to a result field
 * in modes 0 and 1 only.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PremikajFocus : MonoBehaviour
{
    /// <summary>
    /// Current column and row indices, kept in 0 to 3; both start at 0.
    /// </summary>
    public int izbranLD;
    public int izbranGD;
    private GameController gameController;

    void Awake()
    {
        gameController = GameObject.Find("GameController").GetComponent<GameController>();
    }

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (gameController.kajDelamo == 0)
            FocusPretvarjanjeIzDvojiskega();
        else if(gameController.kajDelamo == 1)
            FocusPretvarjanjeIzDesetiskega();
        else FocusSestevanje();
    }

    private void FocusSestevanje()
    {
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            izbranLD++;
            // Left moves to the next higher index and wraps 3 to 0; starting from 0 to 3, the
            // value is never negative here, so Abs changes nothing.
            izbranLD = Mathf.Abs(izbranLD % 4);
            GameObject.Find("K" + izbranLD).GetComponent<InputField>().Select();
        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            izbranLD--;
            // C# % keeps the dividend's sign, so 0 minus 1 gives -1, and the next step adds 4 to
            // wrap to 3.
            izbranLD = izbranLD % 4;
            if (izbranLD < 0)
                izbranLD = 4 + izbranLD;
            GameObject.Find("K" + izbranLD).GetComponent<InputField>().Select();
        }
    }

    private void FocusPretvarjanjeIzDesetiskega()
    {
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            izbranLD++;
            izbranLD = Mathf.Abs(izbranLD % 4);
            // The left operand is a string, so both ints are appended rather than added: column 2
            // and row 1 give K21.
            GameObject.Find("K" + izbranLD+izbranGD).GetComponent<InputField>().Select();
        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            izbranLD--;
            izbranLD = izbranLD % 4;
            if (izbranLD < 0)
                izbranLD = 4 + izbranLD;
            GameObject.Find("K" + izbranLD+izbranGD).GetComponent<InputField>().Select();
        }

        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            izbranGD--;
            izbranGD = izbranGD % 4;
            if (izbranGD < 0)
                izbranGD = 4 + izbranGD;
            GameObject.Find("K" + izbranLD + izbranGD).GetComponent<InputField>().Select();
        }
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            // Down wraps row 3 to 0, while Up above wraps row 0 to 3.
            izbranGD++;
            izbranGD = izbranGD % 4;
            GameObject.Find("K" + izbranLD + izbranGD).GetComponent<InputField>().Select();
        }
        if (Input.GetKeyDown(KeyCode.Tab))
        {
           GameObject.Find("PretvoriVDvojiskiRezultat").GetComponent<InputField>().Select();
        }
    }

    private void FocusPretvarjanjeIzDvojiskega()
    {
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            izbranLD++;
            izbranLD = Mathf.Abs(izbranLD % 4);
            GameObject.Find("K" + izbranLD).GetComponent<InputField>().Select();
        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            izbranLD--;
            izbranLD = izbranLD % 4;
            if (izbranLD < 0)
                izbranLD = 4 + izbranLD;
            GameObject.Find("K" + izbranLD).GetComponent<InputField>().Select();
        }
        if (Input.GetKeyDown(KeyCode.Tab))
        {
            GameObject.Find("PretvoriVDesetiskiRezultat").GetComponent<InputField>().Select();
        }
    }
}
