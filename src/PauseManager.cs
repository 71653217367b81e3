/*
 * Pauses and resumes play by toggling the pause canvas, Time.timeScale, the player's PlayerManager
 * and the camera's AudioSource together, and leaves for other scenes by build index. Each leaving
 * method resets timeScale to 1 because the value is global and would otherwise keep the loaded
 * scene frozen after a pause.
 */
using UnityEngine;

public class PauseManager : MonoBehaviour {

	public Canvas pause;
	public Transform player;
	public GameObject camera;
	// Use this for initialization
	void Start () {
		pause.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Disabling PlayerManager is what stops forward motion, since its Update moves the player a
	/// fixed step per frame whatever timeScale is.
	/// </summary>
	public void LoadPause(){
		pause.enabled = true;
		Time.timeScale = 0;
		player.GetComponent<PlayerManager>().enabled = false;
		camera.GetComponent<AudioSource> ().enabled = false;

	}
	public void ReturnToGame(){
		pause.enabled = false;
		Time.timeScale = 1;
		player.GetComponent<PlayerManager>().enabled = true;
		camera.GetComponent<AudioSource>().enabled = true;
	}

	public void RestartGame(){
		Application.LoadLevel (2);
		Time.timeScale = 1;
		player.GetComponent<PlayerManager> ().enabled = true;
		camera.GetComponent<AudioSource>().enabled = true;
	}

	public void ReturnHome(){
		Application.LoadLevel (5);
		Time.timeScale = 1;
		player.GetComponent<PlayerManager> ().enabled = true;
		camera.GetComponent<AudioSource>().enabled = true;
	}
	public void ReturnHomeArb(){
		Time.timeScale = 1;
		pause.enabled = false;
		Application.LoadLevel (0);
		player.GetComponent<PlayerManager> ().enabled = true;
		camera.GetComponent<AudioSource>().enabled = true;
	}
		
	public void ReturnToGameArb(){
		pause.enabled = false;
		Time.timeScale = 1;
		player.GetComponent<PlayerManager> ().enabled = true;
		camera.GetComponent<AudioSource>().enabled = true;
	}

	public void RestartGameArb(){
		Application.LoadLevel (8);
		Time.timeScale = 1;
		player.GetComponent<PlayerManager> ().enabled = true;
		camera.GetComponent<AudioSource>().enabled = true;


	}

}
