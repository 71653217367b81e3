/*
 * Drives the runner: Update pushes the player along x by speed every frame, the lane methods snap
 * z to fixed values, and Jump adds upward force only while the collision callbacks report contact.
 * Trigger pickups change the state: milk raises speed and score, coca lowers speed and uses up
 * bar1, bar2 and bar3 in turn, and a dumbbell starts a five-second boost that a coroutine ends
 * through dumbbellBoolOf. LoseManagerBoy2 reads lose2 to start its loss flow.
 */
using UnityEngine;
using System.Collections;

public class PlayerManager : MonoBehaviour {

	public float speed;
	public Transform player;
	Animator SpeedBar;

	private bool moveLeft;
	private bool moveRight;
	private bool jump;
	public float jumpForce;
	public float switchStreet;

	private Rigidbody r2d;
	private Animator anim;

 	public GameObject street;

	public bool grounded;
	public LayerMask whatIsGround;

	public float moveSideRight;// right
	public float moveSideLeft;// left
    public float moveSideMiddle;// middle
	BoxCollider myCollider;

	public bool lose;
	public bool lose2;
	public GameObject bar1;
	public GameObject bar2;
	public GameObject bar3;
	 
	public GameObject checkPoint;
	public GameObject timeBar;
	public GameObject timeBarinst;

	public bool dumbbellBool;
	public bool dumbbellBool2;
	public bool dumbbellBoolOf;

	public static PlayerManager insPlayer;

	// Use this for initialization
	void Start () {
		insPlayer = this;
		lose = false;
		r2d = gameObject.GetComponent<Rigidbody>();
		myCollider = GetComponent<BoxCollider> ();
		anim = GetComponent<Animator> ();

		Time.timeScale = 1;
		anim.Play ("RunMan");
        
    }
    /// <summary>
    /// After 5 seconds sets dumbbellBoolOf, which makes Update restore normal physics once.
    /// </summary>
    IEnumerator TurnOfDumbbell()
    {
    

        // This is checked synchronously inside StartCoroutine, before OnTriggerEnter clears
        // dumbbellBool2, so the wait begins only when the dumbbell branch ran first.
        if (dumbbellBool2)
        {
            print(Time.time);
            yield return new WaitForSeconds(5);
            print(Time.time);
            dumbbellBoolOf = true;
            
        }

    }
	// Update is called once per frame
	void Update () {
        // Restores what the boost changed; speed returns to 1 and jumpForce to 1600, not to the
        // values from before the pickup.
        if (dumbbellBoolOf)
        {

            speed = 1f;
            GetComponent<Collider>().enabled = true;
            GetComponent<Rigidbody>().useGravity = true;
            dumbbellBool = false;
            jumpForce = 1600;
            dumbbellBoolOf = false;
            
        }
		// Moves a fixed step per frame with no deltaTime, so Time.timeScale 0 does not stop it;
		// the pause scripts disable this component or zero speed instead.
		transform.position = new Vector3 (transform.position.x + speed, transform.position.y,	transform.position.z);
		if (moveLeft == true) {
			transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + switchStreet);
		}
		if (moveRight == true) {
			transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z - switchStreet);
		}
	}
	public void MoveRightStart(){
			transform.position = new Vector3 (transform.position.x, transform.position.y, moveSideRight);
	}
	public void MoveRightStop()
	{
		moveRight = false;
	}
	public void MoveLeftStart(){
			transform.position = new Vector3 (transform.position.x, transform.position.y, moveSideLeft);
	}
	public void MoveLeftStop()
	{
		moveLeft = false;
	}
	public void Jump(){
		// grounded is set by the collision callbacks below, so a jump is ignored while airborne.
		if (grounded == true) {
			r2d.AddForce (Vector3.up * jumpForce);
			anim.SetBool ("Jump", false);
		}
	}

	public void OnTriggerEnter(Collider other)
	{


		if (other.transform.tag == "Milk") {
			Destroy (other.gameObject);
			ScoreManagar.ins.AddScore();
			// The cap is checked before adding: speed 0.95 becomes 1.05, while 1.0 stays
			// unchanged.
			if (speed < 1f) {

				speed = speed + .1f;
			}
				
		}
		if (other.transform.tag == "Dumbbells") {
            dumbbellBool2 = true;
            StartCoroutine(TurnOfDumbbell());

		}
        // Runs in the same call right after the Dumbbells branch, so the boost starts at once:
        // collider and gravity are turned off, speed becomes 4 and jumpForce 0, and the touched
        // object is destroyed.
        if (dumbbellBool2)
        {
            Destroy(other.gameObject);
            jumpForce = 0;
            speed = 4f;
            GetComponent<Collider>().enabled = false;
            GetComponent<Rigidbody>().useGravity = false;
            dumbbellBool = true;
            dumbbellBool2 = false;
            
        }
		if (other.transform.tag == "Coca") {

			Debug.Log ("B6ee5");

			Destroy (other.gameObject);
			
			// The floor is checked before subtracting: 0.25 drops to 0.15, while 0.2 stays.
			if (speed > .2f) {

				speed = speed - .1f;
			
			}


			// Unity's bool conversion treats destroyed objects as false, so successive coca hits
			// remove bar1, then bar2, then hide bar3 and set lose2.
			if (bar1) {
				Destroy (bar1.gameObject);
				
			} else if (bar2) {
				Debug.Log ("bar2");
				Destroy (bar2.gameObject);
				
			} else if (bar3) {
				bar3.SetActive(false);
				lose2 = true;


			}


		}
		// This sets lose, not lose2, so LoseManagerBoy2 does not react to a barrier.
		if (other.transform.tag == "Barrier") {
			lose = true;
			Debug.Log ("Barrier");
			Destroy (other.gameObject);
			
		}
		if (other.transform.tag == "HotDog") {
			lose2 = true;
			Destroy (other.gameObject);
		}
		if (other.transform.tag == "checkpoint") {
			Debug.Log ("trigger");
			TimeBarManager.ins.PlayAnimation();


			}
	}
     void OnCollisionEnter(Collision other)
	{
		//To check grounded
		Debug.Log ("Enter" + other.gameObject.name);
		grounded = true;
		anim.SetBool ("Jump", grounded);
		anim.Play ("RunMan");
	}
    void OnCollisionStay(Collision other){
		Debug.Log ("Stay" + other.gameObject.name);
		grounded = true;

		anim.SetBool ("Jump", grounded);
		anim.Play ("RunMan");
}
	void OnCollisionExit(Collision other)
	{
		// Leaving any one contact clears grounded even if another contact remains; OnCollisionStay
		// sets it back on the next physics step.
		grounded = false;
		Debug.Log ("Exit" + other.gameObject.name);
		anim.SetBool ("Jump", grounded);
		anim.Play ("JumpMan");

	}

	void OnTriggerExit(Collider other)
	{
	}
}
