/*
 * Destroys any object tagged Balken_tag or VerBar that enters this trigger collider.
 */
using UnityEngine;

public class Borders : MonoBehaviour
{
    private string Balken_tag = "Balken_tag";
    /// <summary>
    /// Every entering collider is logged, whatever its tag.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        
        Debug.Log("HELP ;(");

    if(collision.CompareTag(Balken_tag))
    {

       Destroy(collision.gameObject);

    }

    if(collision.CompareTag("VerBar"))
    {
        Destroy(collision.gameObject);
    }
    }

}
