/*
 * Handles trigger hits on an obstacle: a Player hit ends the game, and reaching an End-tagged
 * object removes the obstacle.
 */
using UnityEngine;

public class ObstacleCollision : MonoBehaviour
{
    public GameObject parent;
    public GameObject gameManager;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))  // Check for Player collision
        {
            gameManager.GetComponent<EndGame>().GameOver();
        }

        if (collision.gameObject.CompareTag("End"))     // Check for End collision
        {
            // Destroys parent rather than this object, so the whole obstacle goes, not just this
            // collider.
            Destroy(parent);
        }
    }
}
