/*
 * Runs the lose screen and the question that follows a loss. Start hides the lose canvas and turns
 * on one random question from QandAm. Update watches the lose flag on the player's
 * PlayerManagerGirl; once it is set, Update freezes time, hides the player and shows the lose
 * canvas. RightAnswer clears the flag and undoes that freeze, while WorngAnswer and BackToScore
 * destroy the question objects and the G objects respectively.
 */
using UnityEngine;

public class LoseManager : MonoBehaviour
{
    public GameObject player, camera;
	public Canvas buttons, lose;
    /// <summary>
    /// Question objects destroyed by both answer handlers.
    /// </summary>
    public GameObject QAndA, QAndA2, QAndA3, QAndA4, QAndA5, QAndA6, QAndA7, QAndA8, QAndA9, QAndA10, QAndA11, QAndA12, QAndA13, QAndA14, QAndA15;
    public GameObject QAndA16, QAndA17, QAndA18, QAndA19, QAndA20;
    /// <summary>
    /// Objects destroyed by RightAnswer and BackToScore.
    /// </summary>
    public GameObject G1, G2, G3, G4, G5, G6, G7, G8, G9, G10, G11, G12, G13, G14, G15;
	public GameObject G16, G17, G18, G19, G20;
	public GameObject backButton;

    /// <summary>
    /// Indexed by Rnum; it needs ten entries (0 to 9), and any with a nonzero index must be
    /// assigned.
    /// </summary>
    public GameObject[] QandAm;

    public int Rnum;
	
	// Start is called before the first frame update
	void Start()
    {
        lose.enabled = false;

        // The integer version of Range excludes the maximum, so Rnum is 1 to 9.
        Rnum = Random.Range(1, 10);
        Debug.Log(Rnum);
        // Only one of these branches runs, turning on the single entry at index Rnum.
        if(Rnum == 1)
        {
            QandAm[1].SetActive(true);

        }
        if (Rnum == 2)
        {
            QandAm[2].SetActive(true);
        }
        if (Rnum == 3)
        {
            QandAm[3].SetActive(true);

        }
        if (Rnum == 4)
        {
            QandAm[4].SetActive(true);
        }
        if (Rnum == 5)
        {
            QandAm[5].SetActive(true);

        }
        if (Rnum == 6)
        {
            QandAm[6].SetActive(true);
        }
        if (Rnum == 7)
        {
            QandAm[7].SetActive(true);

        }
        if (Rnum == 8)
        {
            QandAm[8].SetActive(true);
        }
        if (Rnum == 9)
        {
            QandAm[9].SetActive(true);

        }
		
	}

    // Update is called once per frame
    void Update()
    {
        // Checked every frame; the player is deactivated below and only RightAnswer resets the
        // flag here, so this block reruns each frame until then.
        if(player.GetComponent<PlayerManagerGirl>().lose == true)
        {
            Debug.Log("hi");
            player.GetComponent<PlayerManagerGirl>().speed = 0.0f;
            camera.GetComponent<AudioSource>().enabled = false;

            // A time scale of 0 stops physics steps and makes Time.deltaTime zero, while UI button
            // callbacks still run.
            Time.timeScale = 0;

            player.SetActive(false);
            buttons.enabled = false;
			lose.enabled = true;

        }
        
    }

    /// <summary>
    /// Freezes the game as Update does but leaves the lose canvas as it is, removes every question
    /// object and shows the back button.
    /// </summary>
    public void WorngAnswer()
   { 
        Time.timeScale = 0;
		player.SetActive(false);
		buttons.enabled = false;
		Destroy(QAndA.gameObject);
		Destroy(QAndA2.gameObject);

		Destroy(QAndA3.gameObject);
		Destroy(QAndA4.gameObject);
		Destroy(QAndA5.gameObject);
		Destroy(QAndA6.gameObject);
		Destroy(QAndA7.gameObject);
		Destroy(QAndA8.gameObject);
		Destroy(QAndA9.gameObject);
		Destroy(QAndA10.gameObject);
		Destroy(QAndA11.gameObject);
		Destroy(QAndA12.gameObject);
		Destroy(QAndA13.gameObject);
		Destroy(QAndA14.gameObject);
		Destroy(QAndA15.gameObject);
		Destroy(QAndA16.gameObject);
		Destroy(QAndA17.gameObject);
		Destroy(QAndA18.gameObject);
		Destroy(QAndA19.gameObject);
		Destroy(QAndA20.gameObject);

        // The back button stays after this; RightAnswer and BackToScore destroy it.
        backButton.SetActive(true);





    }

    public void RightAnswer()
    {
        // Reactivating the player and clearing lose together stop Update from freezing the game
        // again on the next frame.
        player.SetActive(true);
		player.GetComponent<PlayerManagerGirl>().lose = false;
        // Restores the speed to 0.5, replacing the 0 that Update set.
        player.GetComponent<PlayerManagerGirl>().speed = .5f;
		Destroy(QAndA.gameObject);
		Destroy(QAndA2.gameObject);

		Destroy(QAndA3.gameObject);
		Destroy(QAndA4.gameObject);
		Destroy(QAndA5.gameObject);
		Destroy(QAndA6.gameObject);
		Destroy(QAndA7.gameObject);
		Destroy(QAndA8.gameObject);
		Destroy(QAndA9.gameObject);
		Destroy(QAndA10.gameObject);
		Destroy(QAndA11.gameObject);
		Destroy(QAndA12.gameObject);
		Destroy(QAndA13.gameObject);
		Destroy(QAndA14.gameObject);
		Destroy(QAndA15.gameObject);
		Destroy(QAndA16.gameObject);
		Destroy(QAndA17.gameObject);
		Destroy(QAndA18.gameObject);
		Destroy(QAndA19.gameObject);
		Destroy(QAndA20.gameObject);
		
		// Destroy takes effect at the end of the frame, so these objects still exist for the rest
		// of this call.
		Destroy(G1.gameObject);
		Destroy(G2.gameObject);
		Destroy(G3.gameObject);
		Destroy(G4.gameObject);
		Destroy(G5.gameObject);
		Destroy(G6.gameObject);
		Destroy(G7.gameObject);
		Destroy(G8.gameObject);
		Destroy(G9.gameObject);
		Destroy(G10.gameObject);
		Destroy(G11.gameObject);
		Destroy(G12.gameObject);
		Destroy(G13.gameObject);
		Destroy(G14.gameObject);
		Destroy(G15.gameObject);
		Destroy(G16.gameObject);
		Destroy(G17.gameObject);
		Destroy(G18.gameObject);
		Destroy(G19.gameObject);
		Destroy(G20.gameObject);
		Destroy(backButton.gameObject);
		
		lose.enabled = false;
		buttons.enabled = true;
		// Setting the time scale back to 1 resumes normal game time after either freeze.
		Time.timeScale = 1;

		player.GetComponent<PlayerManagerGirl>().enabled = true;
        camera.GetComponent<AudioSource>().enabled = true;
    }

    public void BackToScore()
    {
		// Removes only the G objects and the back button, leaving the time scale and player state
		// unchanged.
		Destroy(G1.gameObject);
		Destroy(G2.gameObject);
		Destroy(G3.gameObject);
		Destroy(G4.gameObject);
		Destroy(G5.gameObject);
		Destroy(G6.gameObject);
		Destroy(G7.gameObject);
		Destroy(G8.gameObject);
		Destroy(G9.gameObject);
		Destroy(G10.gameObject);
		Destroy(G11.gameObject);
		Destroy(G12.gameObject);
		Destroy(G13.gameObject);
		Destroy(G14.gameObject);
		Destroy(G15.gameObject);
		Destroy(G16.gameObject);
		Destroy(G17.gameObject);
		Destroy(G18.gameObject);
		Destroy(G19.gameObject);
		Destroy(G20.gameObject);
		Destroy(backButton.gameObject);
	}
}
