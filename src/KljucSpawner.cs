using UnityEngine;

/// <summary>
/// Spawns the key once the safe is open, if the key has not been taken yet.
/// </summary>
public class KljucSpawner : MonoBehaviour
{
    private BooleanController booleanController;
    public GameObject kljucPrefab;
    private GameObject kljucObject;
    private bool jeKljuc;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }
    // Start is called before the first frame update
    void Start()
    {
        jeKljuc = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(booleanController.sefOdprt == true && booleanController.imaKljuc == false && jeKljuc == false)
        {
            kljucObject = Instantiate(kljucPrefab) as GameObject;
            // Flag stops a new key being spawned every frame while the conditions hold.
            jeKljuc = true;
        }
    }
}
