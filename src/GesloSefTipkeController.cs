/*
 * Collects keypad digits in static fields so key buttons can call SestaviGeslo without a
 * reference; Awake rebinds the static Text each time the scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class GesloSefTipkeController : MonoBehaviour
{
    public static GesloSefTipkeController instance;
    public static string userInput;
    private static Text geslo;
    public BooleanController booleanController;

    private void Awake()
    {
        instance = this;
        geslo = GameObject.Find("Geslo").GetComponent<Text>();
    }

    // Start is called before the first frame update
    void Start()
    {
        geslo.text = string.Empty;
        userInput = string.Empty;
    }

    // Update is called once per frame
    void Update()
    {
            
    }

    public static void SestaviGeslo(int tipka)
    {
        // The check still allows a digit at length 8, so input stops at nine digits.
        if (userInput.Length <= 8)
        {
            userInput += tipka.ToString();
        }
        geslo.text = userInput;
    }
}
