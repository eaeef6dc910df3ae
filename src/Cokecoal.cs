using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Logs pointer events; t counts completed presses, raised only on pointer up.
/// </summary>
public class Cokecoal : MonoBehaviour,IPointerClickHandler, IPointerUpHandler, IPointerDownHandler
{
    Renderer rd = null;
    
    Color c;

    int t = 0;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        print ("SERVUS!");
    }
    public void OnPointerDown (PointerEventData eventData)
    {

        print ("Moin Nr. " + t + "!");

       
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // Post-increment prints the old count, so the first release prints 0.
        print ("Tschö " + t++ +"!");
    }
}
