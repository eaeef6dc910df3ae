/*
 * Fades a CanvasGroup out once Be_Gone sets the flag, then hides the Fenster window.
 */
using UnityEngine;
using UnityEngine.UI;

public class NeverFadeAway : MonoBehaviour
{
    [SerializeField] private CanvasGroup Anzeige;
    [SerializeField] private bool FadeOut;
    [SerializeField] private GameObject Fenster;
    public void Be_Gone()
    {
        FadeOut = true;
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (FadeOut == true && Anzeige.alpha >= 0)
        {
            // Alpha drops by the frame time, so a fade from full opacity takes about one second.
            // When alpha reaches 0, the flag is cleared and the window is hidden.
            Anzeige.alpha -= Time.deltaTime;
            if (Anzeige.alpha == 0)
            {
                FadeOut = false;
                Fenster.SetActive(false);
            }
        }
    }
}
