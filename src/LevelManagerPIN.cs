/*
 * Each click plays a sound and compares the PinKoda text, read as a binary number, with
 * BooleanController.PIN; on a match, TablicaMenu loads after 0.2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class LevelManagerPIN : MonoBehaviour
{
    BooleanController booleanController;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    private void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        // With PIN 10, the text 1010 matches.
        if (booleanController.PIN == Convert.ToInt32(GameObject.Find("PinKoda").GetComponent<Text>().text,2))
        {
            StartCoroutine(PocakajMalo());
        }
    }

    IEnumerator PocakajMalo()
    {
        yield return new WaitForSeconds(0.2f);
        SceneManager.LoadScene("TablicaMenu");
    }


}
