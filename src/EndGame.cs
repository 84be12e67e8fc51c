/*
 * Loads the scene named by endScreen when GameOver is called, ending play.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndGame : MonoBehaviour
{
    public string endScreen;

    public void GameOver()
    {
        SceneManager.LoadScene(endScreen);
    }
}
