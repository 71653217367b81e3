/*
 * Runs a lose-and-question flow for a player object that carries a PlayerManagerGirl component.
 * Start hides the lose canvas and activates one randomly picked entry of QandAm. Update polls the
 * player's lose2 flag every frame and, while it is set, freezes time, mutes the camera, hides the
 * player and the buttons canvas, and shows the lose canvas. The public methods then resolve that
 * state: WorngAnswer removes the question objects and reveals backButton, BackToScore removes the
 * G objects, and RightAnswer removes everything, clears lose2 and restores normal play.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoseManager2 : MonoBehaviour
{
    /// <summary>
    /// Must carry a PlayerManagerGirl component, which Update and RightAnswer fetch with
    /// GetComponent on each use rather than caching it.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Needs an AudioSource, which is switched off when the lose state starts and back on in
    /// RightAnswer.
    /// </summary>
    public GameObject camera;
    /// <summary>
    /// Both canvases are toggled through Canvas.enabled, so their GameObjects stay active and only
    /// their rendering changes.
    /// </summary>
    public Canvas buttons;
    public Canvas lose;
    /// <summary>
    /// The twenty QAndA objects are destroyed by both WorngAnswer and RightAnswer, so every field
    /// must be assigned or reading its gameObject throws.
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
    /// G1 to G20 are destroyed by RightAnswer and BackToScore but left untouched by WorngAnswer.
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
    /// Stays hidden until WorngAnswer activates it; RightAnswer and BackToScore destroy it.
    /// </summary>
    public GameObject backButton;
    public GameObject[] QandAm;
    /// <summary>
    /// Public, so it shows in the Inspector, but Start overwrites any value set there.
    /// </summary>
    public int Rnum;

    void Start()
    {
        // Hidden at start; Update enables it once lose2 becomes true.
        lose.enabled = false;
        // Integer Random.Range excludes its upper bound, so Rnum falls in 1 to 9.
        Rnum = Random.Range(1, 10);
        Debug.Log(Rnum);
        // Each roll only activates QandAm[Rnum]. Other entries keep whatever active state the
        // scene gave them, so QandAm must hold at least ten elements.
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
        // A timeScale of 0 does not stop Update, so this block reruns every frame while lose2
        // stays true; only RightAnswer clears the flag.
        if (player.GetComponent<PlayerManagerGirl>().lose2 == true)
        {
            Debug.Log("hi");
            // RightAnswer sets speed back to 0.5, so that is the speed play resumes at regardless
            // of its earlier value.
            player.GetComponent<PlayerManagerGirl>().speed = 0;
            camera.GetComponent<AudioSource>().enabled = false;
            Time.timeScale = 0;
            player.SetActive(false);
            buttons.enabled = false;
            lose.enabled = true;
        }
    }
    /// <summary>
    /// Keeps time frozen and the player hidden, removes all question objects and shows backButton;
    /// the lose canvas stays visible because it is not touched here.
    /// </summary>
    public void WorngAnswer()
    {
        Time.timeScale = 0;
        player.SetActive(false);
        buttons.enabled = false;
        // Destroy takes effect at the end of the frame, so all twenty objects disappear together
        // after this method returns.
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
        // Activated rather than destroyed, so the button survives for RightAnswer or BackToScore
        // to remove.
        backButton.SetActive(true);
    }
    public void RightAnswer()
    {
        player.SetActive(true);
        // Without this reset the next Update would find lose2 still true and immediately freeze
        // the game again.
        player.GetComponent<PlayerManagerGirl>().lose2 = false;
        player.GetComponent<PlayerManagerGirl>().speed = 0.5f;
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
        // This class never disables the component itself; the call only ensures it is running
        // before time resumes.
        player.GetComponent<PlayerManagerGirl>().enabled = true;
        camera.GetComponent<AudioSource>().enabled = true;
    }
    /// <summary>
    /// Removes only the G objects and backButton; time stays at 0, the player stays inactive and
    /// the lose canvas stays shown.
    /// </summary>
    public void BackToScore()
    {
        Debug.Log("5");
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
