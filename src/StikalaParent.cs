using UnityEngine;

public class StikalaParent : MonoBehaviour
{
    public int stevilkaLevo;
    public int stevilkaDesno;

    // Start is called before the first frame update
    void Start()
    {
        // Right digit is 0 to 9 and left is 1 to 9, since the int upper bound of Random.Range is
        // exclusive.
        stevilkaDesno = Random.Range(0, 10);
        stevilkaLevo = Random.Range(1, 10);

    }

    // Update is called once per frame
    void Update()
    {

    }
}
