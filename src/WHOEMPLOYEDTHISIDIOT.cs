/*
 * Base class for selectable objects. Auswahl compares this object's name with the names of Rita,
 * Otis and Genf and stores the match in a static selection field shared by all instances and
 * subclasses. Reiswaffel reads that field to decide which object to move. Each match also tints
 * Trender with its own alpha.
 */
using UnityEngine;
using UnityEngine.UI;


public class WHOEMPLOYEDTHISIDIOT : MonoBehaviour
{
    public GameObject Rita;
    public GameObject Otis;
    public GameObject Genf;
    public GameObject Thing1;
    public GameObject Thing2;
    public static int Terraria;
    string Rita2;
    string Otis2;
    string Genf2;
    [HideInInspector]
    public float movementX;

    [SerializeField]
    private SpriteRenderer Trender;
    [SerializeField]
    private Color myColor;

    // Start is called before the first frame update
    void Start()
    {
        // Because alpha is set to 1 here, Frankfurt applies myColor fully opaque.
        myColor.a = 1f;
    }

    public float moveForce = 10f;

    public void Frankfurt()
    {
        Trender.color = myColor;
        print("Frank");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Auswahl()
    {
        Rita2 = Rita.name;
        Otis2 = Otis.name;
        Genf2 = Genf.name;

        print ("Start");
        print(this.name);

        // Names are compared in order, so if two objects share a name the earlier branch wins.
        // Example: an object named like Otis sets the selection to 2 and the alpha to 0.6.
        if (this.name == Rita2)
        {
            print("T-Bagged");

            myColor.a = .9f;
            Trender.color = myColor;

            Terraria = 1;
            Thing1.SetActive(true);
            Thing2.SetActive(true);
        }

        else if (this.name == Otis2)
        {
            print("Trolled");

            myColor.a = .6f;
            Trender.color = myColor;

            Terraria = 2;
        }
        else if (this.name == Genf2)
        {
            
            print("Griefed XD");

            myColor.a = .3f;
            Trender.color = myColor;
            Terraria = 3;
            Thing1.SetActive(true);
            Thing2.SetActive(true);
        }
        else
        { 
            // When no name matches, the selection is left unchanged and the sprite is made fully
            // transparent.
            print ("Holz");

            myColor.a = 0f;
            Trender.color = myColor;
        }
    }
}
