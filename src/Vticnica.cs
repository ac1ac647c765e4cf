/*
 * Shows one of two sprites based on flags kept on a shared BooleanController. Clicking while
 * imaKabel is true shows vticnicaCela and sets jeDodalKabel, which Start reads to pick the sprite
 * again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Vticnica : MonoBehaviour
{
    private BooleanController booleanController;
    public Sprite vticnicaCela;
    public Sprite vticnica;

    void Awake()
    {
        // Looked up in Awake so Start can read the flags. A scene object named BooleanController
        // with that component must exist.
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    private void OnMouseDown()
    {
        if(booleanController.imaKabel == true)
        {
            GetComponent<SpriteRenderer>().sprite = vticnicaCela;
            booleanController.jeDodalKabel = true;
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        if(booleanController.jeDodalKabel == true)
        {
            GetComponent<SpriteRenderer>().sprite = vticnicaCela;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = vticnica;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
