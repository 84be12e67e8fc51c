/*
 * Reads the on-foot movement vector every frame and passes it to the PlayerMotor on the same
 * object; the action map is enabled and disabled along with this component.
 */
using UnityEngine;

public class InputManager : MonoBehaviour
{
    public PlayerInput playerInput;
    public PlayerInput.OnFootActions onFoot;

    private PlayerMotor playerMotor;

    private void Awake()
    {
        // Built in Awake because OnEnable runs after it and needs onFoot already set.
        playerInput = new PlayerInput();
        onFoot = playerInput.OnFoot;

        playerMotor = GetComponent<PlayerMotor>();
    }

    private void Update()
    {
        //tell the player to Move using the value from input
        playerMotor.ProcessMovement(onFoot.Movement.ReadValue<Vector2>());
    }

    private void OnEnable()
    {
        onFoot.Enable();
    }

    private void OnDisable()
    {
        onFoot.Disable();
    }
}
