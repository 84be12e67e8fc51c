/// <summary>
/// Holds the score in a static field, so it persists across scene loads and reaches the end screen.
/// </summary>
public static class ScoreKeeper
{
    public static int score;
}
