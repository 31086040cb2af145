using UnityEngine;

/// <summary>
/// Whether a level is being played, and the play field's corners in world units as the 2D camera
/// sees them (orthographic size 5 at 16:9).
/// </summary>
public static class Config
{
    static bool playingGame;

    public static Vector3 vTopLeft = new Vector3(-5f * 16f / 9f, 5f, 0f);
    public static Vector3 vTopRight = new Vector3(5f * 16f / 9f, 5f, 0f);
    public static Vector3 vBottomLeft = new Vector3(-5f * 16f / 9f, -5f, 0f);

    public static bool isPlayingGame()
    {
        return playingGame;
    }

    public static void setPlayingGame(bool playing)
    {
        playingGame = playing;
    }
}
