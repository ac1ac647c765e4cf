/*
 * Creates one sekiraPrefab copy once the shared chestIsOpen flag is set and imaSekiro is still
 * false; the local jeSekiraVPlayerju flag, cleared in Start, stops a new copy every frame after.
 */
using UnityEngine;

public class SekiraSpawner : MonoBehaviour
{
    BooleanController booleanController;
    public GameObject sekiraPrefab;
    GameObject sekiraObject;

    bool jeSekiraVPlayerju;
    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    void Start()
    {
        jeSekiraVPlayerju = false;
    }
   
    void Update()
    {
        if (booleanController.chestIsOpen == true && booleanController.imaSekiro == false && jeSekiraVPlayerju == false)
        {
            sekiraObject = Instantiate(sekiraPrefab) as GameObject;
            jeSekiraVPlayerju = true;
        }
        
    }
}
