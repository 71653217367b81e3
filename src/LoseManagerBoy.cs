/*
 * Runs a lose-and-question flow for a player object that carries a PlayerManager component. Start
 * hides the lose canvas and shows one randomly chosen entry of QandAm. Each frame Update checks
 * the player's lose flag and, while it holds, stops the player, mutes the camera, sets timeScale
 * to 0 and swaps the buttons canvas for the lose canvas. WorngAnswer, RightAnswer and BackToScore
 * then destroy different groups of scene objects, and only RightAnswer clears lose and resumes
 * play.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoseManagerBoy : MonoBehaviour
{
    /// <summary>
    /// Must carry a PlayerManager component; it is looked up with GetComponent every time it is
    /// used.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Needs an AudioSource, disabled by Update in the lose state and re-enabled by RightAnswer.
    /// </summary>
    public GameObject camera;
    /// <summary>
    /// Shown and hidden via Canvas.enabled, leaving the GameObjects themselves active.
    /// </summary>
    public Canvas buttons;
    public Canvas lose;
    /// <summary>
    /// Every QAndA field must be assigned, since WorngAnswer and RightAnswer both read gameObject
    /// on each one to destroy it.
    /// </summary>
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
    /// <summary>
    /// Only RightAnswer and BackToScore destroy these twenty objects.
    /// </summary>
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
    /// <summary>
    /// Hidden until WorngAnswer activates it, later destroyed by RightAnswer or BackToScore.
    /// </summary>
    public GameObject backButton;
    public GameObject[] QandAm;
    /// <summary>
    /// Any Inspector value is replaced in Start.
    /// </summary>
    public int Rnum;

    void Start()
    {
        // Stays hidden until the player's lose flag is seen in Update.
        lose.enabled = false;
        // Integer Random.Range excludes its upper bound, so Rnum falls in 1 to 9.
        Rnum = Random.Range(1, 10);
        Debug.Log(Rnum);
        // Only QandAm[Rnum] is activated. The array needs at least ten elements, and other
        // entries keep their scene state.
        if (Rnum == 1)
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
        // Update keeps running at timeScale 0, so these steps repeat each frame until RightAnswer
        // sets lose back to false.
        if (player.GetComponent<PlayerManager>().lose == true)
        {
            Debug.Log("hi");
            // Play later resumes at the fixed speed of 0.5 set in RightAnswer, not at the speed
            // before the loss.
            player.GetComponent<PlayerManager>().speed = 0;
            camera.GetComponent<AudioSource>().enabled = false;
            Time.timeScale = 0;
            player.SetActive(false);
            buttons.enabled = false;
            lose.enabled = true;
        }
    }
    /// <summary>
    /// Leaves time frozen and the lose canvas shown, removes every question object and reveals
    /// backButton.
    /// </summary>
    public void WorngAnswer()
    {
        Time.timeScale = 0;
        player.SetActive(false);
        buttons.enabled = false;
        // Destruction is deferred to the end of the frame, so the objects all vanish at once after
        // this method finishes.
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
        // SetActive keeps the button alive so RightAnswer or BackToScore can destroy it later.
        backButton.SetActive(true);
    }
    /// <summary>
    /// Undoes the lose state: clears lose so Update stops re-freezing, restores speed, time,
    /// canvases and audio, and destroys the question objects, the G objects and backButton.
    /// </summary>
    public void RightAnswer()
    {
        player.SetActive(true);
        // If lose stayed true, the next Update would hide the player and set timeScale to 0 again.
        player.GetComponent<PlayerManager>().lose = false;
        player.GetComponent<PlayerManager>().speed = 0.5f;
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
        Time.timeScale = 1;
        // Nothing in this class disables the component, so this only makes sure it runs once time
        // resumes.
        player.GetComponent<PlayerManager>().enabled = true;
        camera.GetComponent<AudioSource>().enabled = true;
    }
    /// <summary>
    /// Destroys just the G objects and backButton; time, the player and the lose canvas are left as
    /// they were.
    /// </summary>
    public void BackToScore()
    {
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
