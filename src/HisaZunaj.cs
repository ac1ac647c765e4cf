/*
 * Clicking this object loads the MainRoom scene unconditionally.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HisaZunaj : MonoBehaviour
{
    private void OnMouseDown()
    {
       
            SceneManager.LoadScene("MainRoom");
    }
}
