/*
 * Moves whichever of Rita, Otis or Genf is picked by the base class's static selection value,
 * which Auswahl sets. Update calls Tanne every frame so the object follows the horizontal axis;
 * Eiche pushes the same object right by a fixed amount on each call.
 */
using UnityEngine;

public class Reiswaffel : WHOEMPLOYEDTHISIDIOT
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Tanne();
    }
    public void Tanne()
    {
        print ("Terraria = " + Terraria);
        if (WHOEMPLOYEDTHISIDIOT.Terraria == 1)
        {
            movementX = Input.GetAxisRaw("Horizontal");
            // With the axis at 1, deltaTime 0.02 and moveForce 10, the object moves 0.2 units
            // right per frame.
            Rita.transform.position += new Vector3(movementX, 0f, 0f) * Time.deltaTime * moveForce;
        }
        else if (WHOEMPLOYEDTHISIDIOT.Terraria == 2)
        {
            movementX = Input.GetAxisRaw("Horizontal");
            Otis.transform.position += new Vector3(movementX, 0f, 0f) * Time.deltaTime * moveForce;
        }
        else if (WHOEMPLOYEDTHISIDIOT.Terraria == 3)
        {
            movementX = Input.GetAxisRaw("Horizontal");
            Genf.transform.position += new Vector3(movementX, 0f, 0f) * Time.deltaTime * moveForce;
        }

        else 
        {
            print("NOOO! =(");
            
            
        }
    }
    public void Eiche()
    {
        print ("Terraria = " + Terraria);
        if (WHOEMPLOYEDTHISIDIOT.Terraria == 1)
        {
            // Fixed push of 10 times deltaTime times moveForce. With deltaTime 0.02 and moveForce
            // 10, that is 2 units per call.
            Rita.transform.position += new Vector3(10f, 0f, 0f) * Time.deltaTime * moveForce;
        }
        else if (WHOEMPLOYEDTHISIDIOT.Terraria == 2)
        {
            Otis.transform.position += new Vector3(10f, 0f, 0f) * Time.deltaTime * moveForce;
        }
        else if (WHOEMPLOYEDTHISIDIOT.Terraria == 3)
        {
            Genf.transform.position += new Vector3(10f, 0f, 0f) * Time.deltaTime * moveForce;
        }

        else 
        {
            print("WHY? ;(");
            
            
        }
    }
}
