/*
 * Moves one of two inherited objects with the horizontal and vertical input axes on each physics
 * step. The static Zelda value picks the object: 1 moves WeißerRiese and 2 moves Shadow.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class BarMove : Toxicity  
{
    // Start is called before the first frame update
    void Start()
    {

    }

    void FixedUpdate()
    {
        movementX = Input.GetAxisRaw("Horizontal");
        movementY = Input.GetAxisRaw("Vertical");
        Buche();
    }
    public void Buche()
    {
        if (Toxicity.Zelda == 1 && WeißerRiese != null)
        
        {
            // Each step is the axis value times deltaTime times moveForce. With both axes at 1,
            // deltaTime 0.02 and moveForce 10, the object moves 0.2 units on each axis.
            WeißerRiese.transform.position += new Vector3(0f, movementY, 0f) * Time.deltaTime * moveForce;
            WeißerRiese.transform.position += new Vector3(movementX, 0f, 0f) * Time.deltaTime * moveForce;
        }
        else if (Toxicity.Zelda == 2 && Shadow != null)
        {
            Shadow.transform.position += new Vector3(0f, movementY, 0f) * Time.deltaTime * moveForce;
            Shadow.transform.position += new Vector3(movementX, 0f, 0f) * Time.deltaTime * moveForce;
        }
        else 
        {
            print("WOW!"); 
        }

        
    }

    public void Tot()
    {
        if(WeißerRiese == null && Shadow == null)
        {
        print("Tja");
        }
        else
        {
            print("Andrew Tates");
        }
    }
}
