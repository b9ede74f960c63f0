/*
 * Makes this object's sprite fully transparent on trigger contact with an object tagged Finish.
 */
using UnityEngine;

public class WinProzrachnost : MonoBehaviour
{
    public SpriteRenderer sr;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Finish")
        {
            sr = GetComponent<SpriteRenderer>();
            sr.color = new Color(1, 1, 1, 0);
        }
    }
}
