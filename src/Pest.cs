using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows or hides the Audio object from the toggle state.
/// </summary>
public class Pest : MonoBehaviour
{
    public Toggle Lied;

    
    [SerializeField]
    private GameObject Audio;

    // Start is called before the first frame update
    void Start()
    {

        // Starts with music on; Merchant_of_the_Void must be bound to the toggle for changes to
        // apply.
        Lied.isOn = true;
    }

    // Update is called once per frame
    void Update()
    {
       

    }
    public void Merchant_of_the_Void()
    {
        
        
        if (Lied.isOn)
        {
            Audio.SetActive(true);
        }
        else if(!Lied.isOn)
        {
            Audio.SetActive(false);
        }
    }
}
