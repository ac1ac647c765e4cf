/*
 * Plays this object's AudioSource when IgrajZvok is called, then starts a coroutine that just
 * waits 0.2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ButtonSound : MonoBehaviour
{
    public void IgrajZvok()
    {
        GetComponent<AudioSource>().Play();
        StartCoroutine(PocakajMalo());
    }

    IEnumerator PocakajMalo()
    {
        yield return new WaitForSeconds(0.2f);
    }

}
