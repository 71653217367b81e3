using UnityEngine;

/// <summary>
/// Same as PauseManager but for PlayerManagerGirl and with different level indices. Only LoadPause,
/// ReturnToGame and ReturnToGameArb toggle the camera audio here.
/// </summary>
public class PauseManagerGirl : MonoBehaviour {

	public Canvas pause;
	public Transform player;
	public GameObject camera;
	public Transform fakePlayer;
	// Use this for initialization
	void Start () {
		pause.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void LoadPause(){
		pause.enabled = true;
		Time.timeScale = 0;
		player.GetComponent<PlayerManagerGirl>().enabled = false;
		camera.GetComponent<AudioSource>().enabled = false;
		
	}
	public void ReturnToGame(){
		pause.enabled = false;
		Time.timeScale = 1;
		player.GetComponent<PlayerManagerGirl>().enabled = true;
		camera.GetComponent<AudioSource>().enabled = true;
	}
	
	public void RestartGame(){
		// Level 3 is the girl restart; the Arabic restart uses 9.
		Application.LoadLevel (3);
		Time.timeScale = 1;
		player.GetComponent<PlayerManagerGirl>().enabled = true;
		
	}
	
	public void ReturnHome(){
		Application.LoadLevel (5);
		Time.timeScale = 1;
		player.GetComponent<PlayerManagerGirl>().enabled = true;
		
	}
	public void ReturnHomeArb(){
		Application.LoadLevel (0);
		Time.timeScale = 1;
		player.GetComponent<PlayerManagerGirl>().enabled = true;
		
	}
		
	public void ReturnToGameArb(){
		pause.enabled = false;
		Time.timeScale = 1;
		player.GetComponent<PlayerManagerGirl>().enabled = true;
		camera.GetComponent<AudioSource>().enabled = true;
		
	}
	
	public void RestartGameArb(){
		Application.LoadLevel (9);
		Time.timeScale = 1;
		player.GetComponent<PlayerManagerGirl>().enabled = true;
		
		
	}
	
}
