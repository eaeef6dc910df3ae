/*
 * Keeps one persistent music player that follows scene changes: each frame Update maps the active
 * scene's name to a track index, and the switching method stops the other two sources and starts
 * the chosen one. Awake lets the first instance survive scene loads and destroys later copies, so
 * the static Instance keeps pointing at the first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AudioManager : MonoBehaviour
{
    public static AudioManager Instance;

    string MainMenu = "MainMenu";

    string Level_1 = "Level_1";
    string Level_2 = "Level_2";
    string Level_3 = "Level_3";
    string Level_4 = "Level_4";
    string Credits = "Credits";

    [SerializeField]
    private GameObject A;
      
    [SerializeField]
    private GameObject B;
    [SerializeField]
    private GameObject C;

    /// <summary>
    /// Track index set in Update: 0 plays A, 1 plays B, 2 plays C. It keeps its last value when the
    /// scene name matches none of the listed scenes.
    /// </summary>
    int V;

    private void FuckYouJohnny()
    {
        if (V == 0)
        {
            B.GetComponent<AudioSource>().Stop();
            C.GetComponent<AudioSource>().Stop();
            // The isPlaying check lets a track run on between scenes of the same group instead of
            // restarting. For example, Level_1 and Level_2 both give 1.
            if (!A.GetComponent<AudioSource>().isPlaying)
            A.GetComponent<AudioSource>().Play();
        }
            else if (V == 1)
        {
            A.GetComponent<AudioSource>().Stop();
            C.GetComponent<AudioSource>().Stop();
            if (!B.GetComponent<AudioSource>().isPlaying)
            B.GetComponent<AudioSource>().Play();
        }
            else if (V == 2)
            {
                A.GetComponent<AudioSource>().Stop();
                B.GetComponent<AudioSource>().Stop();
                 if (!C.GetComponent<AudioSource>().isPlaying)
                C.GetComponent<AudioSource>().Play();
            }
    }

    private void Awake()
    {
        if(Instance != null)
        {
            Destroy(gameObject);
            return;
        }

        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       Scene scene = SceneManager.GetActiveScene();

        if(scene.name == MainMenu || scene.name == Credits)
        V = 0;
        else if (scene.name == Level_1 || scene.name == Level_2)
        V = 1;
        else if (scene.name == Level_3 || scene.name == Level_4)
        V = 2;
        else
        Debug.Log(V);
            
        FuckYouJohnny();

    }
}
