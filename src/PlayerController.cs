/*
 * Reads raw axis input each frame into a velocity and applies it through the Rigidbody in physics
 * steps, stopping when health runs out or the finish is reached.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{

    public float speed;
    public Animator anim;
    public Rigidbody2D rb;
    public Vector2 moveVelocity;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (HealthBar.fill <= 0){
            speed = 0;
        }
        var moveInput = new Vector2(
            Input.GetAxisRaw("Horizontal"),
            Input.GetAxisRaw("Vertical")
            );
        // Normalizing keeps diagonal input such as (1,1) at the same speed as straight movement.
        moveVelocity = moveInput.normalized * speed;
    }

    private void FixedUpdate()
    {
        rb.MovePosition(rb.position+ moveVelocity*Time.fixedDeltaTime);
        anim.SetFloat("moveV", Mathf.Abs(moveVelocity.x));
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Finish"){
            speed = 0;
        }
    }
}
