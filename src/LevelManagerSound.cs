/*
 * LoadLevel plays this object's sound and loads the named scene 0.1 seconds later, so the click is
 * heard before the scene changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManagerSound : MonoBehaviour
{
    public void LoadLevel(string name)
    {
        GetComponent<AudioSource>().Play();
        StartCoroutine(PocakajMalo(name));
    }

    IEnumerator PocakajMalo(string name)
    {
        yield return new WaitForSeconds(0.1f);
        SceneManager.LoadScene(name);
    }
}
