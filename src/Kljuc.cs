using UnityEngine;

public class Kljuc : MonoBehaviour
{
    BooleanController booleanController;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    private void OnMouseDown()
    {
        // Taking the key opens the shed: BarakaZunaj, PlayerController and KljucSpawner read the flag.
        booleanController.imaKljuc = true;
        Destroy(gameObject);
    }
}
