/*
 * Toggles a bar between two states on alternate AnimBalken calls. The first call sets the
 * Animator's "Pressed" flag and shifts the object by minus (x, y); the next call clears the flag
 * and shifts it back by (x, y). The clicked field records which state is current.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BalkenSw : MonoBehaviour
{
    public Animator anim;

    string Moving_Animation = "Pressed";

    /// <summary>
    /// Counts calls in both directions.
    /// </summary>
    public int i;

    [SerializeField]
    private float x;
    [SerializeField]
    private float y;

    /// <summary>
    /// False means the bar is in its resting position.
    /// </summary>
    bool clicked;

    private void Awake()
    {
        
        
    }
    void Start()
    {
        
    }

    
    // Update is called once per frame
    void Update()
    {
        
        
    }
    public void AnimBalken() 
    {
        if (clicked == false)
        {
            clicked = true;
            
            if (clicked == true)
            {
                anim = this.GetComponent<Animator>();
                print ("Pressed is false " + anim.GetBool(Moving_Animation));
                print (i++);
                anim.SetBool(Moving_Animation, true);
                // With x = 1 and y = 0.5, a position of (3, 2) becomes (2, 1.5), and the next call
                // restores (3, 2).
                transform.position -= new Vector3(x, y, 0);
                print ("Pressed is true " + anim.GetBool(Moving_Animation));

            }
                
            if (clicked == false)
            {
                print(":(");
                return;
            }
        }
        else  
        {
            clicked = false;
                
            if (clicked == false)
            {
                anim = this.GetComponent<Animator>();
                print ("Pressed is true " + anim.GetBool(Moving_Animation));
                print (i++); 
                anim.SetBool(Moving_Animation, false);
                transform.position += new Vector3(x, y, 0);
                print ("Pressed is false " + anim.GetBool(Moving_Animation));
            }
                    
            if (clicked == true)
            {
                print(":(");
            }
        }
    }
}
