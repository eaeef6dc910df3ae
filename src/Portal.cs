/*
 * Loads a scene by build index in the background and mirrors its progress in the fill amount of an
 * image each frame until the load completes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Portal : MonoBehaviour
{
    public GameObject LoadingScreen;
    public Image WheatleyRail;

    public void LoadAperture(int SceneID)
    {
        StartCoroutine(LoadSceneAsync(SceneID));
    }

    IEnumerator LoadSceneAsync(int SceneID)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(SceneID);

        while (!operation.isDone)
        {
            // LoadSceneAsync progress holds at 0.9 until the scene activates, so dividing by 0.9
            // maps it onto 0 to 1. For example, a progress of 0.45 fills half the bar.
            float MissionFill = Mathf.Clamp01(operation.progress / 0.9f);
            WheatleyRail.fillAmount = MissionFill;
            // Waits one frame so the bar redraws between progress checks.
            yield return null;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
