/*
 * Holds health in a static field that the player also reads, draws it on a fill image, and raises
 * it on bubble triggers.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour
{
    public Image bar;
    public static float fill;
    public Animator anim;

    void Start()
    {
        fill = 1;
        anim = GetComponent<Animator>();
    }

    public void PlayAnim()
    {
        anim.SetTrigger("Death");
    }

    private void Update()
    {
        bar.fillAmount = fill;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Bubble")
            fill += 0.05f;
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        fill -= 0.1f;
        // Each collision subtracts 0.1, so about ten collisions from full reach zero and fire the
        // death trigger.
        if (fill <= 0)
        {
            PlayAnim();
        }
    }
}
