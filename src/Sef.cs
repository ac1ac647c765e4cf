using UnityEngine;
using UnityEngine.SceneManagement;

public class Sef : MonoBehaviour
{
    public Sprite sefZaprt; //Odprt in zakrit sprite in to se lahko nastavijo iz inspektorja
    public Sprite sefOdprt;
    BooleanController booleanController;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    void Start()
    {
        if (booleanController.sefOdprt) //Na začetku pogleda in spremeni sprite glede na sef stanje
        {
            GetComponent<SpriteRenderer>().sprite = sefOdprt;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = sefZaprt;
        }
    }

    private void OnMouseDown()
    {
        // Unlocking happens in the SefGeslo scene; here a click either goes there or opens the
        // safe.
        if (!booleanController.sefOdklenjen) //Če ni odklenjen, naloži sceno za vnos gesla
        {
            SceneManager.LoadScene("SefGeslo"); 
        }
        else //Če je odklenjen ga odpre in mu odstrani collider da se lahko vzame ključ
        {
            GetComponent<AudioSource>().Play();
            booleanController.sefOdprt = true;
            GetComponent<SpriteRenderer>().sprite = sefOdprt;
            // Height grows by 0.22 each time this runs; the collider removal below keeps it to one
            // click.
            transform.localScale += new Vector3(0, 0.22f, 0);
            // Without the collider the safe no longer catches clicks, so the key behind it can be
            // clicked.
            Destroy(GetComponent<BoxCollider2D>());
        }
    }
}
