/*
 * Runs a timed level instead of the base wave chain. startScene spawns four gifts, then schedules
 * repeating gifts, three kinds of free ship and two asteroid streams. showBoss counts played
 * seconds, launching waves 1, 2, 3 and 4 at seconds 10, 30, 50 and 60, and starts the boss
 * sequence at 60.
 */
using UnityEngine;

public class SceneSetup10 : SceneSetup
{

    public GameObject freeship2Prefab;
    public GameObject freeship3Prefab;


    /// <summary>
    /// Counts only seconds in play, because showBoss returns early otherwise.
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

        for (int i = 0; i < 4; i++)
        {
            randomGift();
        }
        InvokeRepeating("randomGift", 10f, 5f);

        InvokeRepeating("startFreeShip", 5f, 7f);
        InvokeRepeating("startFreeShip2", 4f, 5f);
        InvokeRepeating("startFreeShip3", 8f, 8f);
        InvokeRepeating("randomAsteroidTop", startMeteor + 1f, 3f);
        InvokeRepeating("randomAsteroidBoth", startMeteor + 2f, 3f);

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
    /// This only removes the current wave. waveIndex never advances, so the base path from nextWave
    /// to the boss is not used.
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
        if (countSecToShowBoss >= 60)
        {
            // At second 60 the boss warning starts, and the switch below still launches wave 4 in
            // the same call.
            prepareToShowBoss();
            CancelInvoke("showBoss");
        }

        switch (countSecToShowBoss)
        {
            case 10:
                startEnemyWaveNum(1);
                break;
            case 30:
                startEnemyWaveNum(2);
                break;
            case 50:
                startEnemyWaveNum(3);
                break;
            case 60:
                startEnemyWaveNum(4);
                break;
            default:
                break;
        }
    }
}
