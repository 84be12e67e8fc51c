/*
 * Moves an obstacle at a constant velocity, by default leftward at 2 units per second.
 */
using UnityEngine;

public class Move : MonoBehaviour
{
    public Vector2 speed = new Vector2(-2, 0); // Obstacle speed
    private Rigidbody2D rb;

    private void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    private void Update()
    {
        // Set every frame, so any other change to the body's velocity is overwritten.
        rb.velocity = speed;
    }
}
