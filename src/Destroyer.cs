/*
 * Removes any object tagged Bubble or Fish that enters this object's 2D trigger.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "Bubble" || other.gameObject.tag == "Fish")
        {
            Destroy(other.gameObject);
        }
    }
}
