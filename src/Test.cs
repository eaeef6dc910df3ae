using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Applies myColor to an Image; Start forces its alpha to 1.
/// </summary>
public class Test : MonoBehaviour
{
    [SerializeField]
    private Image myImage;

    [SerializeField]
    private Color myColor;

    // Start is called before the first frame update
    void Start()
    {
        myColor.a = 1f;
    }

    public void Frankfurt()
    {
        myImage.color = myColor;
        print("Frank");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
