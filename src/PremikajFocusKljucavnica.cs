using UnityEngine;
using UnityEngine.UI;
public class PremikajFocusKljucavnica : MonoBehaviour
{
    /// <summary>
    /// Public, so the starting field can be set in the inspector; it should match the field that
    /// has focus first.
    /// </summary>
    public int izbranLD; //Izbran je LevoDesno, levo desno se premika input polja pri kodah
    public int izbranGD; //Izbran je GorDol
    private GameController gameController;

    void Awake()
    {

    }

    // Start is called before the first frame update
    void Start()
    {

        
    }

  

    // Update is called once per frame
    void Update()
    {
        FocusKljucavnica();
    }

    private void FocusKljucavnica() //Premika fokus med vnosnimi polji kode
    {
        if (Input.GetKeyDown(KeyCode.LeftArrow)) //Leva puščica, fokus se premika od desne proti levi
        {
            // Same wraparound as in the PIN terminal: 4 goes to 0 on left, 0 goes to 4 on right,
            // over K0 to K4.
            izbranLD = izbranLD + 1;
            izbranLD = Mathf.Abs(izbranLD % 5);
            GameObject.Find("K" + izbranLD).GetComponent<InputField>().Select();
        }
        if (Input.GetKeyDown(KeyCode.RightArrow)) //Desna puščica, fokus se premika od leve proti desni
        {
            izbranLD = izbranLD - 1;
            izbranLD = izbranLD % 5;
            if (izbranLD < 0)
            {
                izbranLD = 5 + izbranLD;
            }
            GameObject.Find("K" + izbranLD).GetComponent<InputField>().Select();
        }

    }
}
