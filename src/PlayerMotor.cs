/*
 * Turns a 2D input vector into the player's Rigidbody2D velocity; InputManager calls it each
 * frame.
 */
using UnityEngine;

public class PlayerMotor : MonoBehaviour
{
    private Rigidbody2D rb;
    public float speed = 5.0f;      //Movement Speed
    private Vector2 playerInput = Vector2.zero;
    float inputX;
    float inputY;

    private void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    /// <summary>
    /// Velocity is the input scaled by speed, e.g. input (1, 0) with speed 5 gives (5, 0), and zero
    /// input stops the body.
    /// </summary>
    public void ProcessMovement(Vector2 input)
    {
        playerInput = Vector2.zero;

        playerInput += new Vector2(input.x * speed, input.y * speed);

        rb.velocity = playerInput;
    }
}
