/*
 * Gives each fish a random mass and speed, then slides it leftward every physics step.
 */
using UnityEngine;

public class FishMove : MonoBehaviour
{
    [SerializeField]
    private GameObject fish;
    [SerializeField] 
    private float speed;
    public float mass;
    public Rigidbody2D rb;

    private void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        rb.mass = Random.Range(1, 10);
        // Integer Random.Range excludes its maximum, so speed is 5 to 9 and mass is 1 to 9.
        speed = Random.Range(5, 10);
    }

    private void FixedUpdate()
    {
        fish.transform.Translate(-1 * speed * Time.deltaTime, 0, 0);
    }
}
