/*
 * Shows the score from ScoreKeeper on a UI text once, at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class FinalScore : MonoBehaviour
{
    public Text scoreText;

    private void Start()
    {
        scoreText.text = "FINAL SCORE: " + ScoreKeeper.score.ToString();
    }
}
