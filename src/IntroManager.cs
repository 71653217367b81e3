/*
 * Shows the intro at load with the popup hidden; LoadPopUp swaps them and mutes camera audio.
 */
using UnityEngine;
using UnityEngine.Video;

public class IntroManager : MonoBehaviour
{
	public GameObject mainIntro, popUp, camera;

	private void Awake()
	{
		mainIntro.SetActive(true);
		popUp.SetActive(false);
	}

	public void LoadPopUp()
	{
		mainIntro.SetActive(false);
		camera.GetComponent<AudioSource>().enabled = false;
		popUp.SetActive(true);
	}
}
