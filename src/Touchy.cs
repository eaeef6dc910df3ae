using UnityEngine;

/// <summary>
/// Destroys Enemies-tagged objects entering its trigger.
/// </summary>
public class Touchy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Not a Unity message name, so Unity never calls it and Player objects are not removed here.
    /// </summary>
    private void CollisionEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player")) 
        {

            Destroy(collision.gameObject);
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Enemies")) 
        {

            Destroy(collision.gameObject);
        }
    }

}
