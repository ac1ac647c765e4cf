using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerController : MonoBehaviour
{
	public float moveSpeed;
	public float jumpPower;

	private Rigidbody2D rb;
	private bool canJump;
	private bool vrataHisa; //Če stoji pri vratih hiše
	private bool vrataBaraka; //Če stoji pri vratih barake
	private bool tunel1; //Ali stoji player na vhodu v tunel, podobno je pri tunel2
	private bool tunel2;
	private bool exit1; //Ali je player pri izhodu iz tunela, s tipko gor gre ven
	private bool exit2;

	Animator animator;
	BooleanController booleanController;

	public AudioClip vrata;
	public AudioClip doorClosed;

	void Awake()
	{
		booleanController = GameObject.Find("BooleanController").GetComponent<BooleanController>();

		rb = GetComponent<Rigidbody2D>();
		animator = GetComponent<Animator>();
	}

	void Start()
	{
		// Only the outdoor scene restores the saved position; every other scene puts the player at
		// (1, 0, 0).
		if (SceneManager.GetActiveScene().name == "SvetZunajFinal")
        {
			transform.position = booleanController.playerPosition;
        }
		else
        {
			gameObject.transform.position = new Vector3(1, 0, 0);
		}

		vrataHisa = false;
	}

	// Update is called once per frame
	void Update()
    {
		if (SceneManager.GetActiveScene().name == "SvetZunajFinal")
        {
            // Position is saved every frame so returning to the outdoor scene puts the player back
            // where they left.
            booleanController.playerPosition = gameObject.transform.position;
        }

        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
			// Both states are set in one frame, so the animator only sees the last value, 4.
			animator.SetInteger("State", 3);
			animator.SetInteger("State", 4);

		}
		else if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			// Same here: only 2 reaches the animator this frame.
			animator.SetInteger("State", 1);
			animator.SetInteger("State", 2);
		}
		else if (Input.GetKeyUp(KeyCode.RightArrow))
        {
			animator.SetInteger("State", 1);
		}
		else if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
			animator.SetInteger("State", 3);
		}

		if (Input.GetKey(KeyCode.LeftArrow))
		{
			transform.position += Vector3.left * moveSpeed * Time.deltaTime;
			transform.rotation = Quaternion.identity;
		}
		else if (Input.GetKey(KeyCode.RightArrow))
		{
			transform.position += Vector3.right * moveSpeed * Time.deltaTime;
			transform.rotation = Quaternion.identity;
		}

		// canJump turns true again only on touching an object tagged Tla.
		if (Input.GetKeyDown(KeyCode.Space) && canJump)
		{
			rb.AddForce(Vector3.up * jumpPower);
			canJump = false;
		}

		// The branches are an else-if chain, so at most one Up action runs per press, in this
		// order.
		if (Input.GetKeyDown(KeyCode.UpArrow) && vrataHisa == true) //Če stojim na vrati in drugič pritisnem na gor, grem skozi
		{
			GetComponent<AudioSource>().clip = vrata;
			GetComponent<AudioSource>().Play();
			StartCoroutine(PocakajMalo());
		}
		else if (Input.GetKeyDown(KeyCode.UpArrow) && vrataBaraka == true && booleanController.imaKljuc) //Če stojim na vrati in drugič pritisnem na gor, če imam zraven še ključ, vstopim v baraka
		{
			GetComponent<AudioSource>().clip = vrata;
			// The clip is set but not played, and LoadScene runs right away, so the coroutine
			// never gets to finish.
			StartCoroutine(PocakajMalo());
			SceneManager.LoadScene("Baraka");
		}
		else if (Input.GetKeyDown(KeyCode.UpArrow) && vrataBaraka == true && booleanController.imaKljuc == false)
		{
			GetComponent<AudioSource>().clip = doorClosed;
			GetComponent<AudioSource>().Play();
		}
		else if (Input.GetKeyDown(KeyCode.UpArrow) && tunel1 == true && booleanController.vpaljenaJama == 2) //Na Update() ob kliku strelice UP, gre v scene v katero pelje tunel. (Na istem delu kode)
		{
			SceneManager.LoadScene("Tunel1");
		}
		else if (Input.GetKeyDown(KeyCode.UpArrow) && tunel2 == true && booleanController.vpaljenaJama == 7)
		{
			SceneManager.LoadScene("Tunel2");
		}
		else if (Input.GetKeyDown(KeyCode.UpArrow) && exit1 == true)
		{
			SceneManager.LoadScene("SvetZunajFinal");
		}
		else if (Input.GetKeyDown(KeyCode.UpArrow) && exit2 == true)
		{
			SceneManager.LoadScene("SvetZunajFinal");
		}
	}

	IEnumerator PocakajMalo()
    {
		
		yield return new WaitForSeconds(0.2f);
		SceneManager.LoadScene("MainRoom");
    }
		
	
    private void OnTriggerEnter2D(Collider2D other)  //Za vrata in tunel 
	{

		if (other.name == "VrataHisa")
		{
			vrataHisa = true;
		}
		else if(other.name == "VrataBaraka")
        {
			vrataBaraka = true;
         }
		else if (other.name == "Tunel2")
		{
			// The trigger named Tunel2 sets tunel1, and Tunel7 sets tunel2; the names follow the
			// tunnel index, not the flag.
			tunel1 = true;
        }
		else if (other.name == "Tunel7")
		{
			tunel2 = true;
		}
		else if (other.name == "Exit1")
		{
			exit1 = true;
		}
		else if (other.name == "Exit2")
        {
			exit2 = true;
        }
		

	}

	private void OnTriggerExit2D(Collider2D other)
	{
		// Leaving any trigger clears all flags, so overlapping triggers lose the state of the one
		// still touched.
		vrataHisa = false;
		vrataBaraka = false;
		tunel1 = false;
		tunel2 = false;
		exit1 = false;
		exit2 = false;
	}

	private void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.tag == "Tla")
		{
			canJump = true;
		}
	}


}
