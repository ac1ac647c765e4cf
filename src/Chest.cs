/*
 * Shows the chest open or closed from BooleanController.chestIsOpen when the scene starts; while
 * it is closed, a click loads the Kljucavnica scene, where KljucavnicaController sets that flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Chest : MonoBehaviour
{
    private BooleanController booleanController;
    public Sprite chestOpen;
    public Sprite chestClosed;

    private void Awake()
    {
        booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();
    }

    // Start is called before the first frame update
    void Start()
    {
        if (booleanController.chestIsOpen == true)
        {
            GetComponent<SpriteRenderer>().sprite = chestOpen;
            transform.position = transform.position + new Vector3(0, 0.4f, 0);
            // Without its collider the open chest no longer receives OnMouseDown, so it cannot be
            // clicked again.
            Destroy(GetComponent<BoxCollider2D>());
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = chestClosed;
        }

    }

    private void OnMouseDown()
    {
        if (booleanController.chestIsOpen == false)
        {
            SceneManager.LoadScene("Kljucavnica");
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
