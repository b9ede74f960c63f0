/*
 * Counts bubbles that enter this object's trigger, destroying each one, and writes the total to a
 * text label every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public int score;
    [SerializeField]
    private Text scoreText;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Bubble")
        {
            Destroy(collision.gameObject);
            score++;
        }
    }

    private void Update()
    {
        scoreText.text = score.ToString();
    }
}
