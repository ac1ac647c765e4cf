using UnityEngine;

public class Stikalo2 : MonoBehaviour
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
        if (booleanController.stikalo2)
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
        vsaStikala = string.Empty; //Iz sistemskih razlogov, da se string ponastavi
        // Cleared first, so 0 stands until the next Update sets the new value.
        booleanController.vpaljenaJama = 0; //Ponastavi, če je bil predhodno kateri priključen da se spet zajame bolj jasno
        booleanController.stikalo2 = !booleanController.stikalo2;
        GetComponent<AudioSource>().Play();

        if (GetComponent<SpriteRenderer>().sprite == stikalo0)
        {
            GetComponent<SpriteRenderer>().sprite = stikalo1;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = stikalo0;
        }
        // Set last, after the sprite flips, so the next Update reads the new state.
        kliknjeno = true;
       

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
            // Child order under Stikala sets the bit order: child 0 is the top bit.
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
            // Gives 0 to 7; e.g. off, on, off gives "010" = 2, which opens Tunel1.
            booleanController.vpaljenaJama = System.Convert.ToInt32(vsaStikala, 2);
            kliknjeno = false;
        }
    }
}
