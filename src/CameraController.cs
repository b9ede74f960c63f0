/*
 * Follows the player horizontally each frame, while height and depth stay fixed from the offset
 * values.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public Transform playerTransform;
    public Vector3 offset;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(playerTransform.position.x + offset.x+2.9f, offset.y+1.89f, offset.z);
    }
}
