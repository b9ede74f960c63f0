/*
 * Checks whether the other object in a 3D collision carries the Fish tag.
 */
using UnityEngine;

public class Left_Collider : MonoBehaviour
{
    private void OnCollisionEnter(Collision collision)
    {
        var touchFish = collision.gameObject.tag == "Fish";
    }
}
