/*
 * At scene start, turns every lit child tunnel sprite to its unlit form, then lights the child at
 * index vpaljenaJama minus 1 from the shared BooleanController, leaving all unlit when that value
 * is 0.
 */
using UnityEngine;

public class Tuneli : MonoBehaviour
{
    BooleanController booleanController;
    public Sprite tunelOdprtVpaljen;
    public Sprite tunelOdprtVgasnjen;
    public Sprite tunelZaprtVpaljen;
    public Sprite tunelZaprtVgasnjen;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    // Start is called before the first frame update
    void Start() //Ob začetku scene se vsi tuneli ugasnejo, nato se prižge tisti, ki ustreza vpaljenaJama
    {
        // Lit sprites are found by sprite.name, so this relies on the sprite assets being named
        // exactly like these strings rather than on the inspector fields.
        for (int i = 0; i <= transform.childCount - 1; i++)
        {
            if (transform.GetChild(i).GetComponent<SpriteRenderer>().sprite.name == "tunelOdprtVpaljen")
            {
                transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = tunelOdprtVgasnjen;
            }
            else if (transform.GetChild(i).GetComponent<SpriteRenderer>().sprite.name == "tunelZaprtVpaljen")
            {
                transform.GetChild(i).GetComponent<SpriteRenderer>().sprite = tunelZaprtVgasnjen;
            }
        }

        // vpaljenaJama acts as a 1-based child index: the Stikalo scripts read three switches such
        // as 0, 1, 1 as binary 011, giving 3, which lights child 2.
        if (booleanController.vpaljenaJama!=0)
        {

            // An open tunnel gets the lit open sprite and a closed one the lit closed sprite, so
            // whether it is open is kept and only the lighting changes.
            if (transform.GetChild(booleanController.vpaljenaJama - 1).GetComponent<SpriteRenderer>().sprite == tunelOdprtVgasnjen)
            {
                transform.GetChild(booleanController.vpaljenaJama - 1).GetComponent<SpriteRenderer>().sprite = tunelOdprtVpaljen;
            }
            else if (transform.GetChild(booleanController.vpaljenaJama - 1).GetComponent<SpriteRenderer>().sprite == tunelOdprtVgasnjen)
            {
                transform.GetChild(booleanController.vpaljenaJama - 1).GetComponent<SpriteRenderer>().sprite = tunelOdprtVpaljen;
            }
            else if (transform.GetChild(booleanController.vpaljenaJama - 1).GetComponent<SpriteRenderer>().sprite == tunelZaprtVgasnjen)
            {
                transform.GetChild(booleanController.vpaljenaJama - 1).GetComponent<SpriteRenderer>().sprite = tunelZaprtVpaljen;
            }
            else if (transform.GetChild(booleanController.vpaljenaJama - 1).GetComponent<SpriteRenderer>().sprite == tunelZaprtVgasnjen)
            {
                transform.GetChild(booleanController.vpaljenaJama - 1).GetComponent<SpriteRenderer>().sprite = tunelZaprtVpaljen;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
