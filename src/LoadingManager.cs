/*
 * Loads a scene by build index in the background while filling a slider and a percentage text on a
 * loading screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingManager : MonoBehaviour
{

    public GameObject loadingScreen;
    public Slider slider;
    public Text loadingText;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void LoadLevel(int sceneIndex)
    {
        StartCoroutine(LoadAsynchronously(sceneIndex));
    }

    IEnumerator LoadAsynchronously (int sceneIndex)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);
        loadingScreen.SetActive(true);

        while (!operation.isDone)
        {
            // Unity reports async load progress only up to 0.9 before activation, so dividing by
            // 0.9 maps it to 0 to 1; for example 0.45 shows 50%.
            float progress = Mathf.Clamp01(operation.progress / .9f);
            slider.value = progress;
            loadingText.text= Mathf.Floor(progress * 100) + "%";
            
            yield return null;
        }
    }
}
