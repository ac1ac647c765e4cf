/*
 * Writes the session's safe code from BooleanController into this object's Text when the scene
 * starts, and also copies it into the public gesloSefa field.
 */
using UnityEngine;
using UnityEngine.UI;

public class GenerateSefGeslo : MonoBehaviour
{
    private BooleanController booleanController;
    private Text text;
    public int gesloSefa;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    // Start is called before the first frame update
    void Start()
    {
        gesloSefa = booleanController.gesloSefa;
        GetComponent<Text>().text = gesloSefa.ToString();
    }
}
