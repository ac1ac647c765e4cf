using UnityEngine;

public class TipkaSef : MonoBehaviour
{
    int stevilka;

    // Start is called before the first frame update
    void Start()
    {

    }

    private void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        // The key's digit is its position among its siblings, so key order in the hierarchy sets
        // the value.
        stevilka = transform.GetSiblingIndex();
        GesloSefTipkeController.SestaviGeslo(stevilka);
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
