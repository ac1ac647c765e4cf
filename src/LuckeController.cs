/*
 * Runs a grid puzzle of sixteen sprites under LuckeKvadratki, where a click on an object with this
 * script toggles its sprite between open and closed. On the next Update, the clicked instance
 * reads each row of four as a binary number, with open as 1, and compares it with that row's
 * target under Stevilke. When all four rows match, it sets predalOdprtZica and returns to MainRoom
 * after one second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LuckeController : MonoBehaviour
{
    public Sprite luckaOdprta;
    public Sprite luckaZaprta;
    /// <summary>
    /// Set by a click so the grid is checked once, on the frame after a change, by the clicked
    /// instance.
    /// </summary>
    private bool kliknjeno;
    private bool pravilnaVrstica;
    private GameObject stevilkeParent;
    private GameObject luckeParent;
    private string luckeValue;
    private BooleanController booleanController;

    private void Awake()
    {
        stevilkeParent = GameObject.Find("Stevilke");
        luckeParent = GameObject.Find("LuckeKvadratki");
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    void Start()
    {

        // Shows the session's four targets, each from 1 to 15, which BooleanController.Awake fixes
        // once.
        stevilkeParent.transform.GetChild(0).GetComponent<Text>().text = booleanController.stevilkaDesno1.ToString();
        stevilkeParent.transform.GetChild(1).GetComponent<Text>().text = booleanController.stevilkaDesno2.ToString();
        stevilkeParent.transform.GetChild(2).GetComponent<Text>().text = booleanController.stevilkaDesno3.ToString();
        stevilkeParent.transform.GetChild(3).GetComponent<Text>().text = booleanController.stevilkaDesno4.ToString();
        pravilnaVrstica = true;
        kliknjeno = false;
    }

    private void OnMouseDown()
    {
        GameObject.Find("SoundLucka").GetComponent<AudioSource>().Play();
        kliknjeno = true;
        if (GetComponent<SpriteRenderer>().sprite == luckaZaprta)
        {
            GetComponent<SpriteRenderer>().sprite = luckaOdprta;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = luckaZaprta;
        }
    }

    void Update()
    {
        if(kliknjeno == true)
        {
            pravilnaVrstica = true;
            for (int i = 0; i <= 3; ++i)
            {
                luckeValue = string.Empty;
                for (int j = 0; j <= 3; ++j)
                {
                    // Child 4 * i + j is row i, column j, so row 1 uses children 4 to 7. A row of
                    // closed, open, closed, open gives 0101, which is 5.
                    if (luckeParent.transform.GetChild(4 * i + j).GetComponent<SpriteRenderer>().sprite == luckaOdprta)
                        luckeValue += "1";
                    else
                        luckeValue += "0";
                }
                // The comparison is against the displayed text, so the Stevilke children must be
                // in row order.
                if (Convert.ToInt32(luckeValue, 2).ToString() != stevilkeParent.transform.GetChild(i).GetComponent<Text>().text)
                {
                    pravilnaVrstica = false;
                }
            }
            kliknjeno = false;
            if (pravilnaVrstica == true)
            {
                booleanController.predalOdprtZica = true;
                GameObject.Find("SoundPredal").GetComponent<AudioSource>().Play();
                StartCoroutine(PocakajMalo());
            }
        }
    }

    IEnumerator PocakajMalo()
    {
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("MainRoom");
    }
}
