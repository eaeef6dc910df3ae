/*
 * Keeps one persistent manager that shows the HeatherMason object when Escape is pressed. It loads
 * the next level once no object tagged Balken_tag is left in the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    [SerializeField]
    private GameObject HeatherMason;
    [SerializeField]
    private GameObject HarryMason;
    [SerializeField]
    private GameObject CherylMason;


    private string Balken_tag = "Balken_tag";
    GameObject[] Tetris;

    private string MainMenu = "MainMenu";
    string Credits = "Credits";

    private void Awake()
    {
        // The first instance keeps itself, HeatherMason and HarryMason across scene loads; any
        // later copy destroys its own object.
        if(instance == null)
        {
         instance = this;
        DontDestroyOnLoad(gameObject);
        DontDestroyOnLoad(HeatherMason);
        DontDestroyOnLoad(HarryMason);
        }
        
        else
        {
             Destroy(gameObject);
        }
        
       
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Alessa_Gillespie();

        Scene scene = SceneManager.GetActiveScene();

        // Escape is handled before this check, so in the main menu HeatherMason is hidden again in
        // the same frame.
        if (scene.name == MainMenu)
        {
            HeatherMason.SetActive(false);
            return;
        }

        // The credits scene is excluded, so it never triggers a load of the next scene.
        if (scene.name != Credits)
        {
            if (GameObject.FindGameObjectsWithTag(Balken_tag).Length == 0)
            ScenesManager.Instance.LoadNextScene();
        }
    }

    void Alessa_Gillespie()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            HeatherMason.SetActive(true);
            print(HeatherMason.activeSelf);
        }
        
    }
}
