/*
 * Clicking plays this object's sound, then after 0.4 seconds loads SvetZunajFinal, so the sound
 * starts before the scene is replaced.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Vrata : MonoBehaviour
{
    private void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        StartCoroutine(PocakajMalo());
    }

    IEnumerator PocakajMalo() //Da je vmes en kratek delay za zvok
    {
        yield return new WaitForSeconds(0.4f);
        SceneManager.LoadScene("SvetZunajFinal");
    }
}
