/*
 * Steps an Animator through a fixed ladder of "Progress" values, one step per call of AnimBalken,
 * printing one letter per step. Each call sets "Pressed" and reads "Blocked". If the bar is not
 * blocked, Progress moves from its current value to the next listed value, and the step from 0.94
 * to 1 also sets "Free". If it is blocked, "Pressed" is cleared instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class Balken : MonoBehaviour
{
    public Animator anim;
    /// <summary>
    /// Call counter, printed and incremented on each AnimBalken call.
    /// </summary>
    int i;

    private string Moving_Animation = "Pressed";
    private string End_Animation = "Blocked";
    private string Progress_Animation = "Progress";
    private string Layer_Free = "Free";
    /// <summary>
    /// Number of seconds Warten waits.
    /// </summary>
    int t = 60;
    bool g;
    float p;


    [SerializeField]
    private float x;
    [SerializeField]
    private float y;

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
        {
            
            // The Animator is fetched again on every call, so the public anim field always ends up
            // holding this object's own Animator.
            anim = this.GetComponent<Animator>();
            print ("Pressed? " + anim.GetBool(Moving_Animation));
            print ("Versuch Nummer " + i++);
            // progress is read before this call changes anything and selects the switch case; p
            // holds the value written back.
            float progress = anim.GetFloat(Progress_Animation);

            print (progress + " Das hier ist -1, right?");

            anim.SetBool(Moving_Animation, true);
            print ("Button was pressed " + anim.GetBool(Moving_Animation));
            // Blocked is read after Pressed has been set, and only a false value allows a step.
            g = anim.GetBool(End_Animation);
            p = anim.GetFloat(Progress_Animation);


            print ("Path blocked " + g);

            if (g == false)
            {
                // Cases match the float exactly, so Progress must hold one of the listed values.
                // Any other value, such as 0.5, matches nothing, and the call then changes only
                // Pressed. Example: Progress 0.07 becomes 0.14, and the next call turns 0.14 into
                // 0.2.
                switch(progress)
                    {
                        case -1:
                        p = 0f;
                        print("P");
                        print (p + " sollte Null sein");
                        anim.SetFloat(Progress_Animation, p);
                        Warten();
                        // Blocked is cleared only on the first two steps, from -1 and from 0.
                        anim.SetBool(End_Animation, false);
                        break;
                        case 0:
                        p = 0.07f;
                        print("I");
                        print (p + " sollte 0.07 sein");
                        anim.SetFloat(Progress_Animation, p);
                        Warten();
                        anim.SetBool(End_Animation, false);
                        break;
                        case 0.07f:
                        p = 0.14f;
                        print("Z");
                        print (p + " sollte 0.14 sein");
                        anim.SetFloat(Progress_Animation, p);
                        Warten();
                        break; 
                        case 0.14f:
                        p = 0.2f;
                        print("Z");
                        anim.SetFloat(Progress_Animation, p);
                        break;
                        case 0.2f:
                        p = 0.27f;
                        print ("A");
                        anim.SetFloat(Progress_Animation, p);
                        break;
                        case 0.27f:
                        p = 0.34f;
                        print ("K");
                        anim.SetFloat(Progress_Animation, p);
                        break;
                        case 0.34f:
                        p = 0.4f;
                        print ("U");
                        anim.SetFloat(Progress_Animation, p);
                        break;
                        case 0.4f:
                        p = 0.47f;
                        print ("C");
                        anim.SetFloat(Progress_Animation, p);
                        break;
                        case 0.47f:
                        p = 0.54f;
                        print ("H");
                        anim.SetFloat(Progress_Animation, p);
                        break;
                        case 0.54f:
                        p = 0.6f;
                        print ("E");
                        anim.SetFloat(Progress_Animation, p);
                        break;
                        case 0.6f:
                        p = 0.67f;
                        print("N");
                        anim.SetFloat(Progress_Animation, p);
                        break;
                        case 0.67f:
                        p = 0.74f;
                        print("B");
                        anim.SetFloat(Progress_Animation, p);
                        break;
                        case 0.74f:
                        p = 0.8f;
                        print("R");
                        anim.SetFloat(Progress_Animation, p);
                        break;
                        case 0.8f:
                        p = 0.87f;
                        print("O");
                        anim.SetFloat(Progress_Animation, p);
                        break;
                        case 0.87f:
                        p = 0.94f;
                        print("T");
                        anim.SetFloat(Progress_Animation, p);
                        Warten();
                        break;
                        case 0.94f:
                        // Final step: Progress reaches 1 and Free is set. There is no case for 1,
                        // so later calls leave Progress at 1.
                        p = 1f;
                        anim.SetBool(Layer_Free, true);
                        print("!!JA!!");
                        anim.SetFloat(Progress_Animation, p);
                        break;
                    }
            }
            else
            {
                print(":(");
                // Only the p field is reset here; the animator's Progress parameter keeps its
                // current value.
                p = -1;
                anim.SetBool(Moving_Animation, false);
            }
            
            
            // Read back after the switch so the printout shows the value the animator now holds.
            progress = anim.GetFloat(Progress_Animation);
            print (progress + " (Welche Animation gerade ausgeführt wird)");
            print("-----------------------------------------------------------");

        }
    }

    /// <summary>
    /// Waits t seconds when run as a coroutine.
    /// </summary>
    IEnumerator Warten()
    {
        yield return new WaitForSeconds(t);
    }
}
