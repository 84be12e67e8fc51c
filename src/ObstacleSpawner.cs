using UnityEngine;

public class ObstacleSpawner : MonoBehaviour
{
    public GameObject obstacle;         // Obstacle prefab
    public GameObject spawnPoint;       // Spawn point game object
    /// <summary>
    /// Starts at 1 so the first obstacle appears after one second, later ones every two.
    /// </summary>
    private float Timer = 1f;           // Spawn timer
    private Vector2 spawnPos;           // Spawning positions

    private void Update()
    {
        Timer -= Time.deltaTime;

        if (Timer <= 0.0f)
        {
            Spawn();
            // Resets rather than adding, so a long frame never spawns two obstacles at once.
            Timer = 2f;
        }
    }

    private void Spawn()
    {
        // Height is random between -4 and 0; x comes from the spawn point.
        spawnPos = new Vector2(spawnPoint.transform.position.x, Random.Range(-4f, 0f));
            
        Instantiate(obstacle, spawnPos, spawnPoint.transform.rotation);         // Gets spawn point and spawns the obstacle there
    }
}
