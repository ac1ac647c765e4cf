using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Binary mini game on the tablet: kajDelamo picks the task (0 from binary, 1 from decimal, 2 addition),
/// and each right answer earns 100 of BooleanController.potrebneTocke.
/// </summary>
public class GameController : MonoBehaviour
{
    /// <summary>
    /// Copied from BooleanController.kateraIgra in Start. 0 and 1 pick the conversions, and any
    /// other value picks addition.
    /// </summary>
    public int kajDelamo;
    private BooleanController booleanController;
    private Text naloga;
    private int rezultat;
    private int vnosDecimal;

    private void Awake()
    {
        // Both are found by name in Awake, so the scene must already hold objects with these
        // names.
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
        naloga = GameObject.Find("Naloga").GetComponent<Text>();
    }

    void Start()
    {
        kajDelamo = booleanController.kateraIgra;
        if (kajDelamo == 0) //Pretvarjanje iz dvojiškega: pokaže binarno število, odgovor je desetiški
        {
            // The upper bound is exclusive, so the result is 1 to 15, which fits four bits (0001
            // to 1111).
            rezultat = UnityEngine.Random.Range(1, 16);
            naloga.text = Convert.ToString(rezultat, 2);
        }
        else if (kajDelamo == 1) //Pretvarjanje iz desetiškega: pokaže desetiško število, odgovor je binarni
        {
            rezultat = UnityEngine.Random.Range(1, 16);
            naloga.text = rezultat.ToString();
        }
        else //Seštevanje dveh binarnih števil, vsota je največ 15
        {
            int prvoStevilo = UnityEngine.Random.Range(1, 15);
            // The first number is 1 to 14 and the second 1 to 15 minus the first, so the sum is 2
            // to 15. A first of 14 leaves Range(1, 2), which only gives 1.
            int drugoStevilo = UnityEngine.Random.Range(1, 16 - prvoStevilo);
            rezultat = prvoStevilo + drugoStevilo;
            naloga.text = Convert.ToString(prvoStevilo, 2) + " + " + Convert.ToString(drugoStevilo, 2);
        }
        ClearInputFieldsIgrica();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            try
            {
                // Decimal answer in mode 0, binary in the others.
                vnosDecimal = Convert.ToInt32(Vnos(), kajDelamo == 0 ? 10 : 2);
            }
            catch (Exception e)
            {
                Debug.Log(e);
                // An empty or unreadable answer counts as wrong.
                vnosDecimal = -1;
            }

            // rezultat is never below 1, so the -1 from a failed read never matches.
            if (vnosDecimal == rezultat)
            {
                booleanController.potrebneTocke -= 100;
                // This cycles 0, 1, 2, 0. Reloading Igrica starts the next mode with a new task.
                booleanController.kateraIgra = (booleanController.kateraIgra + 1) % 3;
                // Compared with <= 0, so a count that is not a multiple of 100 still finishes.
                if (booleanController.potrebneTocke <= 0)
                {
                    booleanController.jeResilIgrico = true;
                    SceneManager.LoadScene("MainRoom");
                }
                else
                {
                    SceneManager.LoadScene("Igrica");
                }
            }
            else
            {
                ClearInputFieldsIgrica();
            }
        }
    }

    private string Vnos()
    {
        if (kajDelamo == 0)
            return GameObject.Find("PretvoriVDesetiskiRezultat").GetComponent<InputField>().text;
        if (kajDelamo == 1)
            return GameObject.Find("PretvoriVDvojiskiRezultat").GetComponent<InputField>().text;
        // K3 down to K0, so K0 is the lowest bit, as PINController reads K4..K0.
        string vnos = string.Empty;
        for (int i = 3; i >= 0; i--)
        {
            vnos = vnos + GameObject.Find("K" + i).GetComponent<InputField>().text;
        }
        return vnos;
    }

    //Izprazni polja za odgovor in izbere prvo polje, kjer začne PremikajFocus
    private void ClearInputFieldsIgrica()
    {
        if (kajDelamo == 0)
        {
            GameObject.Find("PretvoriVDesetiskiRezultat").GetComponent<InputField>().text = string.Empty;
        }
        else if (kajDelamo == 1)
        {
            GameObject.Find("PretvoriVDvojiskiRezultat").GetComponent<InputField>().text = string.Empty;
        }
        else
        {
            for (int i = 0; i <= 3; i++)
            {
                GameObject.Find("K" + i).GetComponent<InputField>().text = string.Empty;
            }
        }
        GameObject.Find(kajDelamo == 1 ? "K00" : "K0").GetComponent<InputField>().Select();
    }
}
