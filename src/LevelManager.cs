/*
 * LoadLevel loads the named scene after a 0.2-second wait; because the wait runs as a coroutine,
 * the caller returns at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    public void LoadLevel (string name)
    {
        StartCoroutine(PocakajMalo(name));
    }

    IEnumerator PocakajMalo(string name)
    {
        yield return new WaitForSeconds(0.2f);
        SceneManager.LoadScene(name);
    }
}
