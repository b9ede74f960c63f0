/*
 * Slides the assigned bubble object leftward at a constant speed every physics step.
 */
using UnityEngine;

public class BubbleMove : MonoBehaviour
{
    [SerializeField]
    private GameObject bubble;

    [SerializeField] 
    private float speed;

    private void FixedUpdate()
    {
        bubble.transform.Translate(-1* speed * Time.deltaTime, 0, 0);
    }
}
