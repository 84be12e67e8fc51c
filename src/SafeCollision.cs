/*
 * Adds a point each time the Player enters this trigger, through the Player's ScoreUpdate.
 */
using UnityEngine;

public class SafeCollision : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))                      // Check for Player collision (Tag)
        {
            // Requires the Player object to carry a ScoreUpdate component.
            collision.gameObject.GetComponent<ScoreUpdate>().UpdateScore();
        }
    }
}
