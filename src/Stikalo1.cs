using UnityEngine;

public class Stikalo1 : MonoBehaviour
{
    public Sprite stikalo0;
    public Sprite stikalo1;
    GameObject stikalaParent;
    string vsaStikala;
    bool kliknjeno = false;
    BooleanController booleanController;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
        stikalaParent = GameObject.Find("Stikala");
    }

    // Start is called before the first frame update
    void Start()
    {
        if (booleanController.stikalo1)
        {
            GetComponent<SpriteRenderer>().sprite = stikalo1;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = stikalo0;
        }

        kliknjeno = false;
        vsaStikala = string.Empty;
    }
   

    private void OnMouseDown()
    {

        // The string is rebuilt from scratch on each click; without the reset the bits of old
        // clicks would pile up.
        vsaStikala = string.Empty; //Iz sistemskih razlogov, da se string ponastavi
        kliknjeno = true;
        // The saved switch state flips together with the sprite, so both stay in step.
        booleanController.stikalo1 = !booleanController.stikalo1;
        GetComponent<AudioSource>().Play();

        if (GetComponent<SpriteRenderer>().sprite == stikalo0)
        {
            GetComponent<SpriteRenderer>().sprite = stikalo1;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = stikalo0;
        }

    }


    // Update is called once per frame
    void Update()
    {
        VpaliLucJama();
    }

    private void VpaliLucJama() //Metoda vzame trenutna stikala in jih spremeni v string, nato iz stringa konvertira v integer, ki pove, v kateri jami se prižge luč
    {
        if (kliknjeno)
        {
            // Reads the first three children of Stikala in order, child 0 becoming the highest
            // bit.
            for (int i = 0; i <= 2; i++)
            {
                if (stikalaParent.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite == stikalo0)
                {
                    vsaStikala = vsaStikala + "0";
                }
                else
                {
                    vsaStikala = vsaStikala + "1";
                }
            }
            // Three switches give 0 to 7, e.g. on, on, off gives "110" = 6, the tunnel that lights
            // up.
            booleanController.vpaljenaJama = System.Convert.ToInt32(vsaStikala, 2);
            kliknjeno = false;
        }
    }
}
