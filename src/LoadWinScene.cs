using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadWinScene : MonoBehaviour
{
    /// <summary>
    /// Any 2D trigger contact loads the win screen; the collider is not checked.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D coll)
    {
        SceneManager.LoadScene("WinScreen");
    }
}
