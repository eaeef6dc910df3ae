/*
 * Wires three buttons in Start. The first plays and the second stops the AudioSource on the
 * AudioManager instance's own object, and the third shows Pop while hiding Metal.
 */
using UnityEngine;
using UnityEngine.UI;

public class MickGordon : MonoBehaviour
{
    [SerializeField]
    private Button DoomSlayer;

    [SerializeField]
    private Button Blazkowicz;
    

    [SerializeField]
    private Button PopStarXY;
    
    public GameObject Pop;
    public GameObject Metal;

    // Start is called before the first frame update
    void Start()
    {
       DoomSlayer.onClick.AddListener(Doom);
       Blazkowicz.onClick.AddListener(Wolfenstein_The_New_Order);
       PopStarXY.onClick.AddListener(PopAlbumXY);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void Doom()
    {
        
        // This source belongs to the AudioManager object itself, not to the A, B or C tracks that
        // its Update switches.
        AudioManager.Instance.GetComponent<AudioSource>().Play();
    }
    void Wolfenstein_The_New_Order()
    {
        AudioManager.Instance.GetComponent<AudioSource>().Stop();
    }

    void PopAlbumXY()
    {
        Pop.SetActive(true);
        Metal.SetActive(false);
    }
}
