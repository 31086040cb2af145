using UnityEngine;

/// <summary>
/// Begins and ends play and shows the level's warning, win and lose panels.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance = null;

    public GameObject warningPanel;
    public GameObject winPanel;
    public GameObject losePanel;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        Config.setPlayingGame(true);
        // The boss bar stays hidden until the boss arrives.
        PowerManager.getInstance().initPower();
    }

    public static GameManager getInstance()
    {
        return instance;
    }

    public void showWarningPanel()
    {
        warningPanel.SetActive(true);
    }

    public void endGame(bool win)
    {
        Config.setPlayingGame(false);
        if (win)
        {
            winPanel.SetActive(true);
        }
        else
        {
            losePanel.SetActive(true);
        }
    }
}
