using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Clicks on this object run the inherited Auswahl, which compares this object's name against Rita,
/// Otis and Genf to pick the steered bar.
/// </summary>
public class Buttons : WHOEMPLOYEDTHISIDIOT , IPointerClickHandler{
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
        Auswahl();
    }
}
