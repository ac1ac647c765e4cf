/*
 * Handles a collectible piece named ListekZgoraj or ListekSpodaj. Awake removes it if
 * BooleanController already records it as taken. Touching its trigger plays a sound, and 0.1
 * seconds later the matching flag is set and the piece is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Listki : MonoBehaviour
{
    private BooleanController booleanController;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
        // This check is needed because the piece is recreated on every scene load, while the taken
        // flags persist.
        if (booleanController.imaListekZgoraj == true && this.gameObject.name == "ListekZgoraj")
        {
            Destroy(this.gameObject);
        }
        if (booleanController.imaListekSpodaj == true && this.gameObject.name == "ListekSpodaj")
        {
            Destroy(this.gameObject);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (this.gameObject.name == "ListekZgoraj")
        {
            GetComponent<AudioSource>().Play();
            StartCoroutine(PocakajMaloZgoraj());
        }
        else if (this.gameObject.name == "ListekSpodaj")
        {
            GetComponent<AudioSource>().Play();
            StartCoroutine(PocakajMaloSpodaj());
        }
    }

    IEnumerator PocakajMaloZgoraj()
    {
        // The delay lets the pickup sound start before destroying the object also removes its
        // AudioSource.
        yield return new WaitForSeconds(0.1f);
        booleanController.imaListekZgoraj = true;
        Destroy(this.gameObject);
    }

    IEnumerator PocakajMaloSpodaj()
    {
        yield return new WaitForSeconds(0.1f);
        booleanController.imaListekSpodaj = true;
        Destroy(this.gameObject);
    }
}
