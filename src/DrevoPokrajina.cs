/*
 * Lets the player fell the tree once imaSekiro is set. A click plays the current sound, and 0.2
 * seconds later the tree plays the drevo clip, takes the felled sprite, moves to a fixed spot,
 * spawns drevoColliderPrefab and destroys vodaBlok.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DrevoPokrajina : MonoBehaviour
{
    private BooleanController booleanController;
    public Sprite drevoUsuto;
    public GameObject drevoColliderPrefab;
    private GameObject drevoColliderObjekt;
    public GameObject vodaBlok;
    public AudioClip drevo;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    private void OnMouseDown()
    {
        if (booleanController.imaSekiro == true)
        {
            // Removing the collider stops further clicks, so the tree is felled only once.
            Destroy(GetComponent<BoxCollider2D>());
            GetComponent<AudioSource>().Play();
            StartCoroutine(PocakajMalo());
        }
    }

    IEnumerator PocakajMalo()
    {
        // The delay lets the first sound start before the clip is swapped and played again.
        yield return new WaitForSeconds(0.2f);
        GetComponent<AudioSource>().clip = drevo;
        GetComponent<AudioSource>().Play();
        GetComponent<SpriteRenderer>().sprite = drevoUsuto;
        transform.position = new Vector3(10.885f, -3.89f, 0f);
        drevoColliderObjekt = Instantiate(drevoColliderPrefab) as GameObject;
        Destroy(vodaBlok);
    }
}
