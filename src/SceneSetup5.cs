/*
 * Runs a timed level with no enemy waves: five gifts at once, then repeating gifts, three
 * free-ship kinds, and top, bottom and mixed asteroid streams. showBoss counts played seconds and,
 * at 50, starts the boss sequence and cancels itself.
 */
using UnityEngine;

public class SceneSetup5 : SceneSetup
{

    public GameObject freeship2Prefab;
    public GameObject freeship3Prefab;


    /// <summary>
    /// showBoss increments this once per played second.
    /// </summary>
    int countSecToShowBoss;

    // Start is called before the first frame update
    void Start()
    {
        startScene();
    }

    public override void startScene()
    {
        // A base of 4 starts the top stream at 5 seconds, the mixed stream at 6 and the bottom
        // stream at 9.
        float startMeteor = 4f;

        for (int i = 0; i < 5; i++)
        {
            randomGift();
        }
        InvokeRepeating("randomGift", 10f, 5f);

        InvokeRepeating("startFreeShip", 5f, 7f);
        InvokeRepeating("startFreeShip2", 4f, 5f);
        InvokeRepeating("startFreeShip3", 8f, 8f);
        InvokeRepeating("randomAsteroidTop", startMeteor + 1f, 1f);
        InvokeRepeating("randomAsteroidBottom", startMeteor + 5f, 3f);
        InvokeRepeating("randomAsteroidBoth", startMeteor + 2f, 4f);

        InvokeRepeating("showBoss", 1f, 1f);
    }

    public override void startFreeShip()
    {
        if (!Config.isPlayingGame())
        {
            return;
        }

        Instantiate(freeShip);
    }

    public void startFreeShip2()
    {
        if (!Config.isPlayingGame())
        {
            return;
        }

        Instantiate(freeship2Prefab);
    }

    public void startFreeShip3()
    {
        if (!Config.isPlayingGame())
        {
            return;
        }

        Instantiate(freeship3Prefab);
    }

    void showBoss()
    {
        if (!Config.isPlayingGame())
        {
            return;
        }

        countSecToShowBoss++;
        if (countSecToShowBoss >= 50)
        {
            prepareToShowBoss();
            CancelInvoke("showBoss");
        }
    }
}
