/*
 * Clicking a figure runs Triell, which caches the Rigidbody2D and name of WeißerRiese and Shadow
 * and, when this object's name matches one of them, sets the static Zelda to 1 or 2, shows
 * Trevor_Philips_Industries and leaves only the chosen body non-kinematic. Each frame, Update
 * reads the space bar and Alice shrinks the selected figure, then starts a coroutine that restores
 * its scale ten seconds later. CancelCulture and OnDestroy clear the selection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Toxicity : MonoBehaviour, IPointerClickHandler
{
    public GameObject WeißerRiese;
    public GameObject Shadow;
    public GameObject Trevor_Philips_Industries;
    /// <summary>
    /// Shared by every Toxicity instance: 0 means no figure is selected, 1 means WeißerRiese and 2
    /// means Shadow. Alice reads it to pick which figure the space bar shrinks.
    /// </summary>
    public static int Zelda;
    string weißerRiese;
    string shadow;
    public float moveForce = 10f;
    [HideInInspector] public float movementX;
    [HideInInspector] public float movementY;
    Rigidbody2D WRB;
    Rigidbody2D SRB;
    /// <summary>
    /// Leer holds this frame's space press. LeerW and LeerS, shared by every instance, stay true
    /// while a shrink of that figure is waiting to be undone, so a press shrinks it only once.
    /// </summary>
    bool Leer; static bool LeerW; static bool LeerS;
    bool Warten;
    [HideInInspector] public bool Ignoriert;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // GetKeyDown is true only in the frame the key goes down, so holding space still counts as
        // one press.
        Leer = Input.GetKeyDown(KeyCode.Space);
        Alice();
    }
    void Triell()
    {
        if(WeißerRiese != null && Shadow != null)
        {
            WRB = WeißerRiese.GetComponent<Rigidbody2D>();
            SRB = Shadow.GetComponent<Rigidbody2D>();
            weißerRiese = WeißerRiese.name;
            shadow = Shadow.name;
            print("Alrighty");
        }
        else if (WeißerRiese != null && Shadow == null)
        {
            WRB = WeißerRiese.GetComponent<Rigidbody2D>();
            weißerRiese = WeißerRiese.name;
            print("Okay...");
        }
        else if (WeißerRiese == null && Shadow != null)
        {
            SRB = Shadow.GetComponent<Rigidbody2D>();
            shadow = Shadow.name;
            print("Red weiter...");
        }
        else if (WeißerRiese == null && Shadow == null)
        {
            print("Toll");
        }
        else
        {
            print("WTF?");
        }

        // Selection works by comparing this object's name with the cached names, so the component
        // must sit on one of the two figures, or Zelda is left unchanged.
        if (name == weißerRiese)
        {
            print("Einfach riesig!");
            Zelda = 1;
            Trevor_Philips_Industries.SetActive(true);
            WRB.isKinematic = false;
            if(Shadow != null)
            {
                SRB.isKinematic = true;
            }

            
        }
        else if(name == shadow)
        {
            print("I am the Ultimate Life Form");
            Zelda = 2;
            Trevor_Philips_Industries.SetActive(true);
            SRB.isKinematic = false;
            if (WeißerRiese != null)
            {
                WRB.isKinematic = true;
            }
                
        }
        else
        {
            print("Marcel Davis");
        }
    }
    public void CancelCulture()
    {
        Zelda = 0;
        Trevor_Philips_Industries.SetActive(false);
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        print("SERVUS!");
        Triell();
    }
    private void OnDestroy()
    {
        LeerW = LeerS = false;
        if (Trevor_Philips_Industries != null)
        {
            print("Tuberkulose");
            Zelda = 0;
            Trevor_Philips_Industries.SetActive(false);
        }
       
    }
    void Alice()
    {
        // Example: a scale of (1, 1, 1) becomes (0.9, 0.9, 1), because the vector's z is 0. Weiß
        // adds the 0.1 back after ten seconds.
        if (Leer && Zelda == 1 && !LeerW && WeißerRiese != null)
        {

            print("Leer" + Leer);
            WeißerRiese.transform.localScale -= new Vector3(0.1f, 0.1f);
            
        
         
            print("Hi");
            LeerW = true;
            StartCoroutine(Weiß());
        }
        if (Leer && Zelda == 2 && !LeerS && Shadow != null)
        {
            print("Leer" + Leer);
            Shadow.transform.localScale -= new Vector3(0.1f, 0.1f);
            print("Moin");
            LeerS = true;
            StartCoroutine(Schwarz());
        }
    }
    IEnumerator Weiß()
    {
        Debug.Log("ALDI NORD");
       
        yield return new WaitForSeconds(10);
        print("Cassablanca");
        WeißerRiese.transform.localScale += new Vector3(0.1f, 0.1f);
        LeerW = false;
    }
    IEnumerator Schwarz()
    {
        Debug.Log("ALDI SÜD");
       
        yield return new WaitForSeconds(10);
        print("Im Westen nichts Neues");
        Shadow.transform.localScale += new Vector3(0.1f, 0.1f);
        LeerS = false;
    }
}
