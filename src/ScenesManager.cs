/*
 * Loads scenes by enum name, by the next build index, or directly as the first level or the main
 * menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScenesManager : MonoBehaviour
{
    public static ScenesManager Instance;

    public enum Scene
    {
        MainMenu,
        Level_1,
        Level_2,
        Level_3,
        Level_4


    }

    private void Awake()
    {
        // Each Awake overwrites Instance, so the most recently awakened object is used.
        Instance = this;
    }

    public void LoadScene(Scene scene)
    {
        // Enum names are passed as scene names, so they must match the scene names exactly.
        SceneManager.LoadScene(scene.ToString());
    }

    public void LoadNewGame()
    {
        SceneManager.LoadScene(Scene.Level_1.ToString());
    }

    public void LoadNextScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void LoadMainMenu()
    {
        SceneManager.LoadScene(Scene.MainMenu.ToString());
    }

    
}
