using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PINController : MonoBehaviour
{
    private Text stevilo1;
    private Text stevilo2;
    private BooleanController booleanController;

    string vnos;
    GameObject kvadratek;
    string dodaj;
    int vsota;
    int vnosDecimal;

    int izbranLD; //Izbran je LevoDesno, po katerem se izbira input polja

    void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();

        stevilo1 = GameObject.Find("Stevilo1").GetComponent<Text>();
        stevilo2 = GameObject.Find("Stevilo2").GetComponent<Text>();
    }

    // Start is called before the first frame update
    void Start()
    {
        // The answer is computed once at scene start from the two binary strings kept across
        // scenes.
        booleanController.PIN = Convert.ToInt32(booleanController.bNumer1PIN, 2) + Convert.ToInt32(booleanController.bNumer2PIN, 2);
        stevilo1.text = booleanController.bNumer1PIN;
        stevilo2.text = booleanController.bNumer2PIN;

        izbranLD = 0;
        // Focus starts on K0, which matches izbranLD being 0.
        GameObject.Find("K0").GetComponent<InputField>().Select();
    }

    // Update is called once per frame
    void Update()
    {
        FocusPIN();
        PreveriPIN();
    }

    /// <summary>
    /// Only compares on the frame Enter goes down; with no Enter it just clears the entered string.
    /// </summary>
    private void PreveriPIN()
    {
        vnos = string.Empty;
        if (Input.GetKeyDown(KeyCode.Return)) //Če pritisnemo enter, pogledamo vnos, če je pin pravilen, nadaljujemo
        {
            // Fields are read from K4 down to K0, so K4 becomes the most significant bit of the
            // entered binary number.
            for (int i = 4; i >= 0; i--) //Naredimo za vsako polje posebej, pucamo vsako in shranimo čez dodaj, potem za vse skupaj("vnos") (for gre od 4 pa do 0)
            {
                kvadratek = GameObject.Find("K" + i);
                dodaj = kvadratek.GetComponent<InputField>().text;
                vnos = vnos + dodaj;
                Debug.Log("K" + i + ": " + dodaj);
            }
            // Target is the decimal sum of both shown binary numbers, e.g. "101" + "11" gives 5 +
            // 3 = 8, so the player must enter 01000.
            vsota = Convert.ToInt32(booleanController.bNumer1PIN, 2) + Convert.ToInt32(booleanController.bNumer2PIN, 2); //Konvertiramo binarno število v decimalno in ju seštejemo

            try //Preverjamo, če je možno konvertirati binarno v decimalno, če se ne, potem se zaganja ClearInputFieldsPIN() in nam Debug.Log(e) popiše kar se hoče popisat
            {
                // Any character other than 0 or 1, or all fields empty, makes the conversion
                // throw.
                vnosDecimal = Convert.ToInt32(vnos, 2); //Spremenimo v decimalno število 
            }
            catch (Exception e)
            {
                Debug.Log(e);
                ClearInputFieldsPIN();
                // No sum is negative, so an entry that is not binary never matches, even a sum of 0.
                vnosDecimal = -1;
            }

            if (vsota == vnosDecimal)  //Če je vnos nastavljen v pravo zaporedje (Če je decimalna vsota binarnih števil enaka decimalnemu vnosu) potem gremo nazaj v Igro
            {
                SceneManager.LoadScene("MainRoom");
            }
            else
            {
                ClearInputFieldsPIN();
            }
        }

    }
    
    private void FocusPIN() //Premika fokus med vnosnimi polji PIN kode
    {
        // Left arrow raises the index, so focus walks K0 to K4 and wraps back to K0 after K4.
        if (Input.GetKeyDown(KeyCode.LeftArrow)) //Leva puščica, fokus se premika od desne proti levi
        {
            izbranLD = izbranLD + 1;
            izbranLD = Mathf.Abs(izbranLD % 5);
            GameObject.Find("K" + izbranLD).GetComponent<InputField>().Select();
        }
        if (Input.GetKeyDown(KeyCode.RightArrow)) //Desna puščica, fokus se premika od leve proti desni
        {
            // C# remainder keeps the sign, so -1 % 5 is -1; adding 5 wraps it to K4.
            izbranLD = izbranLD - 1;
            izbranLD = izbranLD % 5;
            if (izbranLD<0)
            {
                izbranLD = 5 + izbranLD;
            }
            GameObject.Find("K" + izbranLD).GetComponent<InputField>().Select();
        }

    }

    private void ClearInputFieldsPIN() //Če je kodo popolnoma narobe vnesel 
    {
        for (int i = 0; i <= 4; i++)
        {
            GameObject.Find("K" + i).GetComponent<InputField>().text = string.Empty;
        }
        GameObject.Find("K0").GetComponent<InputField>().Select();
    }
}
