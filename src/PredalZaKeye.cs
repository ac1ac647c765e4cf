using UnityEngine;
using UnityEngine.SceneManagement;
public class PredalZaKeye : MonoBehaviour
{
    public Sprite predalOdprtZica;
    public Sprite predalOdprtBrez;
    public Sprite predalZaprt;
    BooleanController booleanController;
    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    // Start is called before the first frame update
    void Start()
    {
        if (!booleanController.predalOdprtBrez && !booleanController.predalOdprtZica)
        {
            GetComponent<SpriteRenderer>().sprite = predalZaprt;
        }
        else if (booleanController.predalOdprtZica && !booleanController.predalOdprtBrez)
        {
            GetComponent<SpriteRenderer>().sprite = predalOdprtZica;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = predalOdprtBrez;
        }
    }

    private void OnMouseDown()
    {
        // The first check loads a new scene; the second still runs this frame, but with the flag
        // still false it does nothing.
        if (!booleanController.predalOdprtZica) //Če še ni odprt z žico ga loada za odpiranje
        {
            SceneManager.LoadScene("OdkleniPredal");
        }
        if (booleanController.predalOdprtZica) //Če je že odprt pa ga da v boolean odprt brez žice, spremeni sprite in pridobi stikalo
        {
            // Second click on an opened drawer empties it and hands over the cable.
            booleanController.predalOdprtBrez = true;
            booleanController.imaKabel = true;
            GetComponent<SpriteRenderer>().sprite = predalOdprtBrez;
        }
    }


    //Če je v boolean(v DontDestroyOnLoad object) spremenljivka predalOdprtZica true, predalOdprtBrez pa ne, se spremeni sprite
    void Update()
    {
        // Repeats the sprite choice each frame so a change made from another scene shows without
        // reloading.
        if (booleanController.predalOdprtZica && !booleanController.predalOdprtBrez)
        {
            GetComponent<SpriteRenderer>().sprite = predalOdprtZica;
        }
    }
}
