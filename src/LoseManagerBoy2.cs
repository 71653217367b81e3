/*
 * Runs the loss and continue flow for a runner scene. Start shows one randomly chosen entry of
 * QandAm, and Update watches the player's PlayerManager.lose2 flag each frame, freezing the game
 * and showing the lose canvas once it is true. RightAnswer clears lose2 and resumes play.
 * WorngAnswer leaves the game frozen and reveals backButton, and BackToScore then removes the G
 * objects and that button.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoseManagerBoy2 : MonoBehaviour {

	public GameObject player;
	public GameObject camera;
	public Canvas buttons;
	public Canvas lose;

	public GameObject QAndA;
	public GameObject QAndA2;
	public GameObject QAndA3;
	public GameObject QAndA4;
	public GameObject QAndA5;
	public GameObject QAndA6;
	public GameObject QAndA7;
	public GameObject QAndA8;
	public GameObject QAndA9;
	public GameObject QAndA10;
	public GameObject QAndA11;
	public GameObject QAndA12;
	public GameObject QAndA13;
	public GameObject QAndA14;
	public GameObject QAndA15;
	public GameObject QAndA16;
	public GameObject QAndA17;
	public GameObject QAndA18;
	public GameObject QAndA19;
	public GameObject QAndA20;

	public GameObject G1;
	public GameObject G2;
	public GameObject G3;
	public GameObject G4;
	public GameObject G5;
	public GameObject G6;
	public GameObject G7;
	public GameObject G8;
	public GameObject G9;
	public GameObject G10;
	public GameObject G11;
	public GameObject G12;
	public GameObject G13;
	public GameObject G14;
	public GameObject G15;
	public GameObject G16;
	public GameObject G17;
	public GameObject G18;
	public GameObject G19;
	public GameObject G20;

	public GameObject backButton;

	/// <summary>
	/// Indexed by Rnum from 1 to 9, so it needs at least ten entries; element 0 is never activated.
	/// </summary>
	public GameObject[] QandAm;

	public int Rnum;

	// Use this for initialization
	void Start () {
		lose.enabled = false;

		// The int overload of Random.Range excludes the upper bound, so Rnum is 1 to 9.
		Rnum = Random.Range(1,10);
		Debug.Log (Rnum);

		// Exactly one branch matches; for example Rnum 4 activates QandAm[4] and leaves every
		// other entry as the scene set it.
		if (Rnum == 1) {
			QandAm[1].SetActive (true);
		}
		if (Rnum == 2) {
			QandAm[2].SetActive (true);
		}
		if (Rnum == 3) {
			QandAm[3].SetActive (true);
		}
		if (Rnum == 4) {
			QandAm[4].SetActive (true);
		}
		if (Rnum == 5) {
			QandAm[5].SetActive (true);
		}
		if (Rnum == 6) {
			QandAm[6].SetActive (true);
		}
		if (Rnum == 7) {
			QandAm[7].SetActive (true);
		}
		if (Rnum == 8) {
			QandAm[8].SetActive (true);
		}
		if (Rnum == 9) {
			QandAm[9].SetActive (true);
		}
      }
	
	// Update is called once per frame
	void Update () {
		// The flag is checked every frame, so while lose2 stays true these steps repeat each
		// frame; setting Time.timeScale to 0 does not stop Update from running.
		if (player.GetComponent<PlayerManager> ().lose2 == true) {
			Debug.Log ("hi");
			player.GetComponent<PlayerManager> ().speed = 0;
			camera.GetComponent<AudioSource> ().enabled = false;
			Time.timeScale = 0;
			player.SetActive (false);
			buttons.enabled = false;
			lose.enabled = true;

		}
	}

	/// <summary>
	/// The game stays frozen and the lose canvas stays as it was, all twenty QAndA objects are
	/// removed, and backButton is made visible so the player can leave.
	/// </summary>
	public void WorngAnswer(){
		Time.timeScale = 0;
		player.SetActive(false);
		buttons.enabled = false;	
		Destroy (QAndA.gameObject);
		Destroy (QAndA2.gameObject);
		Destroy (QAndA3.gameObject);
		Destroy (QAndA4.gameObject);
		Destroy (QAndA5.gameObject);
		Destroy (QAndA6.gameObject);
		Destroy (QAndA7.gameObject);
		Destroy (QAndA8.gameObject);
		Destroy (QAndA9.gameObject);
		Destroy (QAndA10.gameObject);
		Destroy (QAndA11.gameObject);
		Destroy (QAndA12.gameObject);
		Destroy (QAndA13.gameObject);
		Destroy (QAndA14.gameObject);
		Destroy (QAndA15.gameObject);
		Destroy (QAndA16.gameObject);
		Destroy (QAndA17.gameObject);
		Destroy (QAndA18.gameObject);
		Destroy (QAndA19.gameObject);
		Destroy (QAndA20.gameObject);
		backButton.SetActive (true);
	}

	/// <summary>
	/// Undoes everything Update did on a loss and removes all QAndA and G objects and backButton,
	/// so play resumes at speed 0.5 whatever the speed was before the loss.
	/// </summary>
	public void RightAnswer(){
		player.SetActive(true);
		// This must be cleared before the next frame; with lose2 still true, Update would freeze
		// the game and hide the player again at once.
		player.GetComponent<PlayerManager> ().lose2 = false;
		player.GetComponent<PlayerManager> ().speed = .5f;
		Destroy (QAndA.gameObject);
		Destroy (QAndA2.gameObject);
		Destroy (QAndA3.gameObject);
		Destroy (QAndA4.gameObject);
		Destroy (QAndA5.gameObject);
		Destroy (QAndA6.gameObject);
		Destroy (QAndA7.gameObject);
		Destroy (QAndA8.gameObject);
		Destroy (QAndA9.gameObject);
		Destroy (QAndA10.gameObject);
		Destroy (QAndA11.gameObject);
		Destroy (QAndA12.gameObject);
		Destroy (QAndA13.gameObject);
		Destroy (QAndA14.gameObject);
		Destroy (QAndA15.gameObject);
		Destroy (QAndA16.gameObject);
		Destroy (QAndA17.gameObject);
		Destroy (QAndA18.gameObject);
		Destroy (QAndA19.gameObject);
		Destroy (QAndA20.gameObject);

		Destroy (G1.gameObject);
		Destroy (G2.gameObject);
		Destroy (G3.gameObject);
		Destroy (G4.gameObject);
		Destroy (G5.gameObject);
		Destroy (G6.gameObject);
		Destroy (G7.gameObject);
		Destroy (G8.gameObject);
		Destroy (G9.gameObject);
		Destroy (G10.gameObject);
		Destroy (G11.gameObject);
		Destroy (G12.gameObject);
		Destroy (G13.gameObject);
		Destroy (G14.gameObject);
		Destroy (G15.gameObject);
		Destroy (G16.gameObject);
		Destroy (G17.gameObject);
		Destroy (G18.gameObject);
		Destroy (G19.gameObject);
		Destroy (G20.gameObject);



		Destroy (backButton.gameObject);


		lose.enabled = false;
		buttons.enabled = true;
		// Time.timeScale is global, so it stays 0 from the loss until it is reset here.
		Time.timeScale = 1;
		player.GetComponent<PlayerManager>().enabled = true;
		camera.GetComponent<AudioSource>().enabled = true;


	}
	/// <summary>
	/// Removes the G objects and backButton without touching time scale, player or canvases, so the
	/// game remains frozen after it runs.
	/// </summary>
	public void BackToScore(){
		Debug.Log ("zg");
		Destroy (G1.gameObject);
		Destroy (G2.gameObject);
		Destroy (G3.gameObject);
		Destroy (G4.gameObject);
		Destroy (G5.gameObject);
		Destroy (G6.gameObject);
		Destroy (G7.gameObject);
		Destroy (G8.gameObject);
		Destroy (G9.gameObject);
		Destroy (G10.gameObject);
		Destroy (G11.gameObject);
		Destroy (G12.gameObject);
		Destroy (G13.gameObject);
		Destroy (G14.gameObject);
		Destroy (G15.gameObject);
		Destroy (G16.gameObject);
		Destroy (G17.gameObject);
		Destroy (G18.gameObject);
		Destroy (G19.gameObject);
		Destroy (G20.gameObject);
		Destroy (backButton.gameObject);
	}
}
