/*
 * Keeps this object's sprite in step with flags in BooleanController, so its state survives scene
 * loads. Start picks one of four sprites from those flags. Each click checks imaListekZgoraj and
 * imaListekSpodaj, which Listki sets, to choose the sprite and update the flags; once listCel is
 * set, a click loads ListSestevanje.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ListPIN : MonoBehaviour
{
    private BooleanController booleanController;
    public Sprite listCel;
    public Sprite listStrgan;
    public Sprite listStrganSpodaj;
    public Sprite listStrganZgoraj;


    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    // Start is called before the first frame update
    void Start()
    {

        // Order matters here. listStrgan stays true until a click with a piece in hand, and
        // listCel is tested before listStrganZgoraj because that flag stays set after the sprite
        // becomes whole.
        if (booleanController.listStrgan == true)
        {
            GetComponent<SpriteRenderer>().sprite = listStrgan;
        }
        else if (booleanController.listCel == true)
        {
            GetComponent<SpriteRenderer>().sprite = listCel;
        }
        else if (booleanController.listStrganZgoraj == true)
        {
            GetComponent<SpriteRenderer>().sprite = listStrganZgoraj;
        }
        else if (booleanController.imaListekZgoraj == true)
        {
            GetComponent<SpriteRenderer>().sprite = listStrganSpodaj;
        }
    }

    private void OnMouseDown()
    {
        // LoadScene takes effect later, so the branches below still run. The click that completes
        // the sprite sets listCel only after this check, so a second click opens ListSestevanje.
        if (booleanController.listCel == true)
        {
            SceneManager.LoadScene("ListSestevanje");
        }

        if (booleanController.imaListekZgoraj == false && booleanController.imaListekSpodaj == false)
        {
            GetComponent<SpriteRenderer>().sprite = listStrgan;
        }
        else if (booleanController.imaListekSpodaj == true && booleanController.imaListekZgoraj == false)
        {
            GetComponent<SpriteRenderer>().sprite = listStrganZgoraj;
            GetComponent<AudioSource>().Play();
            booleanController.listStrganZgoraj = true;
            booleanController.listStrgan = false;
        }
        else if (booleanController.imaListekSpodaj == false && booleanController.imaListekZgoraj == true)
        {
            GetComponent<SpriteRenderer>().sprite = listStrganSpodaj;
            GetComponent<AudioSource>().Play();
            booleanController.listStrganSpodaj = true;
            booleanController.listStrgan = false;
        }
        else
        {
            // The sound plays only on the change to whole, not on later clicks.
            if(GetComponent<SpriteRenderer>().sprite != listCel)
            {
                GetComponent<AudioSource>().Play();
            }
            GetComponent<SpriteRenderer>().sprite = listCel;
            booleanController.listCel = true;
            booleanController.listStrgan = false;
        }
    }
}
