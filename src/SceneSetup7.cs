/*
 * Runs a timed level with one mixed asteroid stream at one per second, five opening gifts,
 * repeating gifts and three free-ship kinds. showBoss counts played seconds, launches waves 3, 6
 * and 4 at seconds 10, 30 and 45, and starts the boss sequence at 60.
 */
using UnityEngine;

public class SceneSetup7 : SceneSetup
{

    public GameObject freeship2Prefab;
    public GameObject freeship3Prefab;


    /// <summary>
    /// Counts played seconds since the level started.
    /// </summary>
    int countSecToShowBoss;

    // Start is called before the first frame update
    void Start()
    {
        startScene();
    }

    public override void startScene()
    {
        float startMeteor = 3f;

        for (int i = 0; i < 5; i++)
        {
            randomGift();
        }
        InvokeRepeating("randomGift", 10f, 5f);

        InvokeRepeating("startFreeShip", 5f, 7f);
        InvokeRepeating("startFreeShip2", 4f, 5f);
        InvokeRepeating("startFreeShip3", 8f, 8f);
        // This stream starts at 5 seconds, startMeteor plus 2.
        InvokeRepeating("randomAsteroidBoth", startMeteor + 2f, 1f);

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


    /// <summary>
    /// This destroys the current wave only. waveIndex stays unchanged, so the base path from
    /// nextWave to the boss is not used.
    /// </summary>
    public override void nextWave()
    {
        Destroy(enemyWaveInstance.gameObject);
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
        // Fifteen played seconds pass after the last wave at 45 before the boss warning.
        if (countSecToShowBoss >= 60)
        {
            prepareToShowBoss();
            CancelInvoke("showBoss");
        }


        switch (countSecToShowBoss)
        {
            case 10:
                startEnemyWaveNum(3);
                break;
            case 30:
                startEnemyWaveNum(6);
                break;
            case 45:
                startEnemyWaveNum(4);
                break;
            default:
                break;
        }
    }
}
