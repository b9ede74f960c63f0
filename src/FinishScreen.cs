/*
 * Shows this object's sprite once an object tagged "Charcter" enters its trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class FinishScreen : MonoBehaviour
{
    public SpriteRenderer sr;

    private void Start()
    {
        sr = GetComponent<SpriteRenderer>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Charcter")
        {
            // White with alpha 1 shows the sprite untinted and fully opaque.
            sr.color = new Color(1, 1, 1, 1);
        }
    }
}
