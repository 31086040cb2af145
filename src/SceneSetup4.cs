/*
 * Runs a timed level with no enemy waves: five gifts up front, then repeating gifts, two free-ship
 * kinds and three asteroid streams, the top stream fastest at one per second. After 50 played
 * seconds, showBoss starts the boss sequence and cancels itself.
 */
using UnityEngine;

public class SceneSetup4 : SceneSetup
{
    public GameObject freeship2Prefab;


    int countSecToShowBoss;

    // Start is called before the first frame update
    void Start()
    {
        startScene();
    }

    public override void startScene()
    {
        // The asteroid delays are offsets from this base: the top stream starts at 4 seconds, the
        // mixed stream at 5 and the bottom stream at 8.
        float startMeteor = 3f;

        for (int i = 0; i < 5; i++)
        {
            randomGift();
        }
        InvokeRepeating("randomGift", 10f, 5f);

        InvokeRepeating("startFreeShip", 5f, 7f);
        InvokeRepeating("startFreeShip2", 4f, 5f);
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
