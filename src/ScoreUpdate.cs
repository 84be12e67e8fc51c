/*
 * Shows the shared score on a UI text and raises it by one on each UpdateScore call.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreUpdate : MonoBehaviour
{
    public Text scoreText;

    private void Start()
    {
        scoreText.text = ScoreKeeper.score.ToString();
    }

    public void UpdateScore()
    {
        ScoreKeeper.score += 1;
        scoreText.text = ScoreKeeper.score.ToString();
    }
}
