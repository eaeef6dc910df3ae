/*
 * Switches menu panels: Start attaches a handler to four buttons, and each handler turns
 * GameObjects on or off to swap which panel is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class Snake : MonoBehaviour
{
    [SerializeField] private Button Indiana_Jones;
    [SerializeField] private Button Nathan_Drake;
    [SerializeField] private Button Lara_Croft;
    [SerializeField] private Button Edward_Kennway;
    [SerializeField] private Button Vaas_Montenegro;
    public GameObject Adventure;
    public GameObject Torch;
    public GameObject Idiot;
    public GameObject Sam;
    public GameObject SelfDoubt;
    public GameObject Treassure;
    public GameObject Insanity;
    // Start is called before the first frame update
    void Start()
    {
        // Start runs once per component, so these listeners are added only once, even if the
        // object is disabled and enabled again.
        Nathan_Drake.onClick.AddListener(Is_that_a_Popcorn_Machine);
        Lara_Croft.onClick.AddListener(Help_Jonah);
        Edward_Kennway.onClick.AddListener(I_am_not_an_easy_man_to_call_a_friend_am_I);
        Vaas_Montenegro.onClick.AddListener(Did_I_ever_tell_you_the_Definition_of_Insanity);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Replaces the Adventure panel with Sam.
    /// </summary>
    void Is_that_a_Popcorn_Machine()
    {
        Adventure.SetActive(false);
        Sam.SetActive(true);
    }

    /// <summary>
    /// Besides replacing Adventure with SelfDoubt, it swaps Idiot out for Torch, so four objects
    /// change state in one click.
    /// </summary>
    void Help_Jonah()
    {
        Adventure.SetActive(false);
        SelfDoubt.SetActive(true);
        Idiot.SetActive(false);
        Torch.SetActive(true);
    }

    /// <summary>
    /// Replaces the Adventure panel with Treassure.
    /// </summary>
    void I_am_not_an_easy_man_to_call_a_friend_am_I()
    {
        Adventure.SetActive(false);
        Treassure.SetActive(true);
    }

    /// <summary>
    /// Only hides Insanity and shows nothing in its place.
    /// </summary>
    void Did_I_ever_tell_you_the_Definition_of_Insanity()
    {
        Insanity.SetActive(false);
    }
}
