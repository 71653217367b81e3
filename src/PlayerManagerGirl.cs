/*
 * Moves a runner forward each frame, snaps it between lanes when the lane methods are called, and
 * applies pickup effects when it enters a trigger. A dumbbell makes the runner fast, gravity-free
 * and without a collider. A coroutine waits five seconds, then raises a flag that Update consumes
 * to restore the normal state. Collision callbacks keep grounded current, which Jump depends on,
 * and switch between the run and jump animations.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Girl runner; the same rules as PlayerManager but with its own score manager and animation names.
/// </summary>
public class PlayerManagerGirl : MonoBehaviour {
	
	public float speed;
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
	
	/// <summary>
	/// Assigned in Start, so it refers to the runner that started most recently.
	/// </summary>
	public static PlayerManagerGirl insPlayerGirl;
	
	// Use this for initialization
	void Start () {
		insPlayerGirl = this;
		lose = false;
		r2d = gameObject.GetComponent<Rigidbody>();
		myCollider = GetComponent<BoxCollider> ();
		anim = GetComponent<Animator> ();
		anim.Play ("GirlRun");
		Time.timeScale = 1;
		
	}
	/// <summary>
	/// StartCoroutine runs this up to the first yield at once, so dumbbellBool2 is still true here
	/// when OnTriggerEnter starts it.
	/// </summary>
	IEnumerator TurnOfDumbbell()
	{
		if (dumbbellBool2) {
			print(Time.time);
			yield return new WaitForSeconds(5);
			print(Time.time);
			dumbbellBoolOf = true;
			// Unlike the boy runner, jumpForce is restored here instead of in Update.
			jumpForce = 1600;
			
		}
		
	}
	// Update is called once per frame
	void Update () {
		// The flag is cleared in the same block, so the normal state is restored on a single frame
		// only.
		if (dumbbellBoolOf)
		{
			
			speed = 1f;
			GetComponent<Collider>().enabled = true;
			GetComponent<Rigidbody>().useGravity = true;
			dumbbellBool = false;
			dumbbellBoolOf = false;
			
		}
		// Speed is added per frame. At speed 4, the dumbbell state covers 400 units in 100 frames.
		transform.position = new Vector3 (transform.position.x + speed, transform.position.y,	transform.position.z);
		if (moveLeft == true) {
			transform.position = new Vector3 (transform.position.x, transform.position.y,
			                                  transform.position.z + switchStreet);
		}
		if (moveRight == true) {
			transform.position = new Vector3 (transform.position.x, transform.position.y,
			                                  transform.position.z - switchStreet);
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
		// During the dumbbell state jumpForce is 0, so this adds no lift even when grounded.
		if (grounded == true) {
			r2d.AddForce(Vector3.up *jumpForce);
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		
		
		if (other.transform.tag == "Milk") {
			Destroy (other.gameObject);
			ScoreManagarGirl.ins.AddScore();
			if (speed < 1f) {
				speed = speed + .1f;
			} 
		}
		if (other.transform.tag == "Dumbbells") {
            dumbbellBool2 = true;
            StartCoroutine(TurnOfDumbbell());

        }			
		
		// This must come after StartCoroutine. Clearing dumbbellBool2 first would make the
		// coroutine skip its wait and never end the dumbbell state.
		if (dumbbellBool2) {
			Destroy (other.gameObject);
            speed =4f;
            // With the collider off, no trigger or collision callbacks fire until Update turns it
            // back on.
            GetComponent<Collider>().enabled = false;
            GetComponent<Rigidbody>().useGravity = false;
            dumbbellBool = true;
			jumpForce = 0;
			dumbbellBool2 = false;
		}
		
		if (other.transform.tag == "Coca") {
			
			Debug.Log ("B6ee5");
			
			Destroy (other.gameObject);
			
			// For example, 0.25 falls to 0.15, and later soda leaves it there.
			if (speed > .2f) {
				speed = speed - .1f;
			}
			
			
			// After the three bars are used up, bar3 is only inactive and not destroyed, so later
			// soda still counts it as present and sets lose2 again.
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
		if (other.transform.tag == "Barrier") {
			lose = true;
			Debug.Log ("Barrier");
			Destroy (other.gameObject);
			
		}
		if (other.transform.tag == "HotDog") {
			lose2 = true;
			Destroy (other.gameObject);
		}
		// Reaching a checkpoint does not change speed, bars or the lose flags.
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
		// The clip played here is "RunGirl", while Start plays "GirlRun".
		anim.Play ("RunGirl");
	}
	void OnCollisionStay(Collision other){
		Debug.Log ("Stay" + other.gameObject.name);
		grounded = true;

		anim.SetBool ("Jump", grounded);
		anim.Play ("RunGirl");

}
	/// <summary>
	/// Leaving one collider clears grounded even while another still touches. OnCollisionStay sets
	/// it again on the next physics step.
	/// </summary>
	void OnCollisionExit(Collision other)
	{
		grounded = false;
		Debug.Log ("Exit" + other.gameObject.name);
		anim.SetBool ("Jump", grounded);
		anim.Play ("JumpGirl");
		
	}
}
