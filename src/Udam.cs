/*
 * Start hooks up only the BeGone button, whose handler shows Americana and hides Europe. The other
 * four serialized buttons get no listener here.
 */
using UnityEngine;
using UnityEngine.UI;


public class Udam : MonoBehaviour
{
    [SerializeField]
    private Button Briish;
    [SerializeField]
    private Button Barbar;
    [SerializeField]
    private Button Inquisitor;
    [SerializeField]
    private Button Rousseau;

    [SerializeField]
    private Button BeGone;
    public GameObject Americana;
    public GameObject Europe;
    // Start is called before the first frame update
    void Start()
    {
       
        BeGone.onClick.AddListener(BurgerKing);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void Briish_Empire()
    {
        print("Bloody Irish");
    }
    void BurgerKing()
    {
        Americana.SetActive(true);
        Europe.SetActive(false);
    }
}
