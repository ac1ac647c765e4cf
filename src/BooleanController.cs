/*
 * Stores the game's progress in one object that survives scene loads, and other scripts find it by
 * the name BooleanController to read or write its public fields. Awake keeps only the first copy
 * and sets the starting values. Start builds two random binary strings and launches a countdown
 * that is shown only in SvetZunajFinal and loads PadelPlaz when it ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class BooleanController : MonoBehaviour
{
    //ID uporabimo, da vemo, ali je v igri samo en BooleanController
    private static BooleanController booleanController;

    public Vector3 playerPosition;
    public bool predalOdprtBrez;
    public bool predalOdprtZica;

    /// <summary>
    /// Each is drawn from 1 to 15, so it fits in four binary digits; LuckeController shows these as
    /// the targets of its four rows.
    /// </summary>
    public int stevilkaDesno1;
    public int stevilkaDesno2;
    public int stevilkaDesno3;
    public int stevilkaDesno4;

    public bool chestIsOpen;
    public bool imaSekiro;

    public bool poznaPin;
    public bool jeResilIgrico;

    public int gesloSefa;
    public bool sefOdprt;
    public bool slikaPremaknjena;
    public bool imaKljuc;
    public bool sefOdklenjen;

    //Stikala
    public bool imaKabel;
    public bool jeDodalKabel;
    public bool stikalo1;
    public bool stikalo2;
    public bool stikalo3;
    public int vpaljenaJama;
    public bool jama1;
    public bool jama2;


    //Pin liste
    public bool imaListekZgoraj;
    public bool imaListekSpodaj;
    public bool listStrganZgoraj;
    public bool listStrganSpodaj;
    public bool listStrgan;
    public bool listCel;

    //PIN
    public int PIN;
    public string bNumer1PIN;
    public string bNumer2PIN;
    private int nicEna;

    public int kateraIgra = 0;

    public int potrebneTocke;

    private Text timerPrikaz;

    private void Awake()
    {
        // ta koda se nahaja v Awake funkciji, da deluje celo igro (Awake se kliče pred Startom)
        if (booleanController != null)
        {
            // A second copy appears when a scene holding one is reloaded; destroying it keeps the
            // first copy's state. Destroy takes effect only at the end of the frame, so the copy is
            // deactivated at once, where GameObject.Find in other scripts' Awake cannot see it.
            gameObject.SetActive(false);
            Destroy(gameObject);
        }
        else
        {
            booleanController = this;
            DontDestroyOnLoad(gameObject);
        }


        // The kept copy runs Awake once, so these random codes stay fixed for the session. Integer
        // Range excludes its maximum, so gesloSefa is 1001 to 9998 and always has four digits.
        gesloSefa = UnityEngine.Random.Range(1001, 9999);
        playerPosition = new Vector3(3, -2.88f, 0);
        predalOdprtZica = false;
        predalOdprtBrez = false;
        stevilkaDesno1 = UnityEngine.Random.Range(1, 16);
        stevilkaDesno2 = UnityEngine.Random.Range(1, 16);
        stevilkaDesno3 = UnityEngine.Random.Range(1, 16);
        stevilkaDesno4 = UnityEngine.Random.Range(1, 16);
        chestIsOpen = false;
        imaSekiro = false;
        poznaPin = false;
        jeResilIgrico = false;
        sefOdprt = false;
        slikaPremaknjena = false;
        imaKljuc = false;
        sefOdklenjen = false;

        //Stikala
        imaKabel = false;
        jeDodalKabel = false;
        stikalo1 = false;
        stikalo2 = false;
        stikalo3 = false;
        vpaljenaJama = 0;
        jama1 = false;
        jama2 = false;

        //Pin liste
        listStrgan = true;
        imaListekZgoraj = false;
        imaListekSpodaj = false;
        listStrganSpodaj = false;
        listStrganZgoraj = false;
        listCel = false;

        //PIN
        PIN = 10;

        kateraIgra = 0;
        potrebneTocke = 300;
    }

    /// <summary>
    /// Runs only on the kept copy, because the duplicate is deactivated in Awake and so no second
    /// countdown starts.
    /// </summary>
    void Start()
    {
        BinarnoStevilo();
        // 1800 seconds gives a 30-minute limit, and the coroutine keeps running across scene loads
        // because this object persists.
        StartCoroutine(TimerIgrice(1800));
    }

    void BinarnoStevilo()
    {
        //Klucavnica
        bNumer1PIN = string.Empty;
        bNumer2PIN = string.Empty;
        // Four passes, each appending the int 0 or 1 as a character, give strings such as 0110.
        for (int i = 0; i <= 3; ++i)
        {
            nicEna = UnityEngine.Random.Range(0, 2);
            bNumer1PIN += nicEna;
        }
        for (int i = 0; i <= 3; ++i)
        {
            nicEna = UnityEngine.Random.Range(0, 2);
            bNumer2PIN += nicEna;
        }
    }

    IEnumerator TimerIgrice(float time)
    {
        float timer = 0;

        yield return null;
        
        while (timer < time)
        {
            timer += Time.deltaTime;

            if (SceneManager.GetActiveScene().name == "SvetZunajFinal")
            {
                if (timerPrikaz == null)
                {
                    timerPrikaz = GameObject.Find("TimerPrikaz").GetComponent<Text>();
                }
                // With timer at 61.5, 1738.5 seconds remain, which is 28 minutes and 58 seconds,
                // shown as 28m:58s.
                TimeSpan timeSpan = TimeSpan.FromSeconds(time - timer);
                string cas = string.Format("{0:D2}m:{1:D2}s", timeSpan.Minutes, timeSpan.Seconds);
                Debug.Log(cas);

                timerPrikaz.text = "Preostali čas: " + cas;
            }
            else
            {
                // The old Text was destroyed with its scene, so dropping the reference here forces
                // a fresh lookup on returning to SvetZunajFinal.
                timerPrikaz = null;
            }
            
            yield return null;
        }

        SceneManager.LoadScene("PadelPlaz");
    }

}
