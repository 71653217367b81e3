/*
 * Switches between menu panels by making one of main, options, info and credits active, and loads
 * scenes by build index from button handlers. The two scene-load handlers that start play set a
 * pair of flags, and the score managers read these flags through the static ins reference to
 * choose label language. Volume goes through the global AudioListener, so it affects every sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScenesManager : MonoBehaviour {

    /// <summary>
    /// Set in Start, so a script that reads it earlier in the first frame still sees the value it
    /// held before.
    /// </summary>
    public static ScenesManager ins;

    public GameObject main;
    public GameObject character;
    public GameObject options;
    public GameObject game;
    public GameObject info;
    public GameObject credits;
    public Canvas intro;
    public Text soundText;
    public bool loadArbBool;
    public bool loadBool;


    Animator anim;

    /// <summary>
    /// Awake runs before Start, so main is shown and the other panels are hidden before the first
    /// frame. Each reference is null-checked here, unlike in the handlers below.
    /// </summary>
    void Awake() {

        if (options != null) {
            options.SetActive(false);
        }

        if (info != null) {
            info.SetActive(false);
        }

        if (main != null) {
            main.SetActive(true);
        }

        if (credits != null) {
            credits.SetActive(false);
        }


    }
    void Start ()
    {
        anim = GetComponent<Animator>();
        ins = this;
    }

    /// <summary>
    /// Volume 1 is full and 0 is silent. The label shows the text set by whichever handler ran
    /// last.
    /// </summary>
    public void MuteSounds() {
        soundText.text = "ON";
        AudioListener.volume = 1;
    }
    public void UnMuteSounds()
    {
        Debug.Log("Mute");
        soundText.text = "OFF";
        AudioListener.volume = 0;
    }

    public void OptionON()
    {
       options.SetActive(true);
       info.SetActive(false);
       main.SetActive(false);
       credits.SetActive(false);
    }

    public void REturnOn()
    {
        options.SetActive(false);
        info.SetActive(false);
        main.SetActive(true);
        credits.SetActive(false);
    }

    public void LoadOn()
    {
        // The two flags are exclusive: this handler and LoadOnArb each set one flag true and the
        // other false.
        Application.LoadLevel(1);
        loadArbBool = false;
        loadBool = true;
    }

    public void LoadHome()
    {
        Application.LoadLevel(5);
    }


    public void LoadInfo()
    {
        options.SetActive(false);
        info.SetActive(true);
        main.SetActive(false);
        credits.SetActive(false);
    }
    public void LoadCredits()
    {
        options.SetActive(false);
        info.SetActive(false);
        main.SetActive(false);
        credits.SetActive(true);

        // Plays the Credits state on the Animator fetched in Start, so an Animator must sit on
        // this same object.
        anim.Play("Credits");
    }

    public void LoadArb()
    {
        Application.LoadLevel(0);
        options.SetActive(false);
        info.SetActive(false);
        main.SetActive(true);
        credits.SetActive(false);
    }

    public void LoadOnArb()
    {
        Application.LoadLevel(7);
        loadArbBool = true;
        loadBool = false;
    }

    public void LoadIntro()
    {
        Application.LoadLevel(4);
    }

    public void LoadIntroArb()
    {
        Application.LoadLevel(6);
    }
}
