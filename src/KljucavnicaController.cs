/*
 * Runs the chest lock puzzle. Start creates five input fields, K0 to K4, and shows a random 4-bit
 * number in decimal. A Return press reads the fields as one binary number. A match opens the chest
 * in BooleanController and loads Baraka after 0.2 seconds; any other input clears the fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

public class KljucavnicaController : MonoBehaviour
{
    private float zamikKvadratka;
    private float zamikKvadratkaText;
    private Transform kvadratkiObject;
    private GameObject kvadratek;
    private string vnos;
    private string dodaj;
    private int vnosDecimal;
    public GameObject steviloZaUgotovit;
    private int bNumberDesetiski;
    private string bNumber;
    private int nicEna;
    public Transform kvadratkiSprites;
    public GameObject kvadratekTextPrefab;
    private GameObject kvadratekTextObject;
    private PremikajFocusKljucavnica pFocus;
    private BooleanController booleanController;

    private void Awake()
    {
        kvadratkiObject = GameObject.Find("Kvadratki").GetComponent<Transform>();
        pFocus = GameObject.Find("PremikajFocusKljucavnica").GetComponent<PremikajFocusKljucavnica>();
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }
    void Start()
    {
        Kljucavnica();
    }

    // Update is called once per frame
    void Update()
    {
        PreveriKljucavnica();
    }

    private void Kljucavnica()
    {
        zamikKvadratka = 0f;
        zamikKvadratkaText = 0f;
        for (int i = 0; i <= 4; i++)
        {
            kvadratekTextObject = Instantiate(kvadratekTextPrefab) as GameObject;
            // K0 lands rightmost at x 612, and each later field sits 101 further left, down to K4
            // at 208.
            kvadratekTextObject.transform.position = new Vector3(612 - zamikKvadratkaText, 350, 0f);
            kvadratekTextObject.transform.SetParent(kvadratkiObject);
            zamikKvadratkaText = zamikKvadratkaText + 101;
            kvadratekTextObject.name = "K" + i;
        }
        GameObject.Find("K0").GetComponent<InputField>().Select();
        // Sets the focus script's izbranLD to 0 to match the K0 field selected above.
        pFocus.izbranLD = 0;
        BinarnoStevilo();
        // For example, target bits 1011 show as 11.
        steviloZaUgotovit.GetComponent<Text>().text = Convert.ToInt32(bNumber, 2).ToString();
    }

    private void PreveriKljucavnica()
    {
        vnos = string.Empty;
        if (Input.GetKeyDown(KeyCode.Return))
        {
            // Reading from K4 down puts the leftmost field first as the most significant digit,
            // and an empty field adds nothing. So 1011 typed into K3 to K0, with K4 left blank,
            // reads as 11.
            for (int i = 4; i >= 0; --i)
            {
                kvadratek = GameObject.Find("K" + i);
                dodaj = kvadratek.GetComponent<InputField>().text;
                vnos = vnos + dodaj;
                Debug.Log("K" + i + ": " + dodaj);
            }

            try
            {
                vnosDecimal = Convert.ToInt32(vnos, 2);
            }
            catch (Exception e)
            {
                // Text that is not valid binary is logged and the fields are cleared.
                Debug.Log(e);
                ClearInputFieldsKljucavnica();
            }
            if (Convert.ToInt32(bNumber, 2) == vnosDecimal)
            {
                GetComponent<AudioSource>().Play();
                booleanController.chestIsOpen = true;
                StartCoroutine(PocakajMalo());

            }
            else
            {
                ClearInputFieldsKljucavnica();
            }
        }
    }
    private void ClearInputFieldsKljucavnica()
    {
        for (int i = 0; i <= 4; ++i)
        {
            GameObject.Find("K" + i).GetComponent<InputField>().text = string.Empty;

        }
        GameObject.Find("K0").GetComponent<InputField>().Select();
    }
    private void BinarnoStevilo()
    {
        // The leading 1 plus three random bits keeps the target between 8 and 15.
        bNumber = "1";
        for (int i = 0; i <= 2; ++i)
        {
            nicEna = UnityEngine.Random.Range(0, 2);
            bNumber += nicEna;
        }
    }

    /// <summary>
    /// The short wait lets the success sound start before the scene changes.
    /// </summary>
    IEnumerator PocakajMalo()
    {
        yield return new WaitForSeconds(0.2f);
        SceneManager.LoadScene("Baraka");
    }
}
