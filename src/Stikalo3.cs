using UnityEngine;

public class Stikalo3 : MonoBehaviour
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
        if (booleanController.stikalo3)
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
        // Resets the string before the next Update appends three fresh bits.
        vsaStikala = string.Empty; //Iz sistemskih razlogov, da se string ponastavi
        GetComponent<AudioSource>().Play();
        kliknjeno = true;
        booleanController.stikalo3 = !booleanController.stikalo3;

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
            // Reads all three switches, not just this one, so any switch yields the full code.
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
            // Gives 0 to 7; e.g. all on gives "111" = 7, which opens Tunel2.
            booleanController.vpaljenaJama = System.Convert.ToInt32(vsaStikala, 2);
            kliknjeno = false;
        }
    }
}
