/*
 * Menu button handlers that start a fresh game or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{
    string game = "Main"; // Hardcoded game scene

    public void StartGame()
    {
        // Reset so the static score does not carry over from the previous run.
        ScoreKeeper.score = 0;
        SceneManager.LoadScene(game);
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
