/*
 * Drives a level by spawning enemy waves, free ships, asteroids and gift boxes, and finally the
 * boss. In the base flow, startScene creates the wave for waveIndex. Each nextWave call advances
 * the index and replaces the wave until maxWave is passed; then prepareToShowBoss shows a warning
 * and spawns the boss four seconds later. Subclasses schedule these methods by name with Invoke
 * and InvokeRepeating, and the timed spawners return early while Config says the game is not being
 * played. giftIndex counts the gifts created and picks their types.
 */
using UnityEngine;

public class SceneSetup : MonoBehaviour
{

    public GameObject[] asteroidPrefabs;
    public EnemyWave enemyWave;
    public EnemyFreeShip freeShip;
    public BoxGift boxGift;
    public Boss boss;

    protected EnemyWave enemyWaveInstance;

    protected int waveIndex;
    protected int maxWave;

    protected int giftIndex;

    public virtual void startScene()
    {
        enemyWaveInstance = Instantiate(enemyWave);

        // The wave object itself reports how many waves the level has.
        maxWave = enemyWaveInstance.getMaxWave();

        enemyWaveInstance.initEnemies(waveIndex);

        InvokeRepeating("randomAsteroidBoth", 3f, 6f);
    }

    public virtual void startEnemyWaveNum(int waveNum)
    {
        enemyWaveInstance = Instantiate(enemyWave);
        enemyWaveInstance.initEnemies(waveNum);
    }

    public virtual void startFreeShip()
    {
        if (!Config.isPlayingGame())
        {
            return;
        }

        EnemyFreeShip eShip;

        int extraShips = 0;

        // From the last wave on, three ships spawn per call instead of one.
        if (waveIndex >= maxWave)
        {
            extraShips = 2;
        }

        for (int i = 0; i <= extraShips; i++)
        {
            eShip = Instantiate(freeShip);
            // Ships get level 2 after wave index 4 and level 1 for indexes 3 and 4. Earlier ships
            // keep their default level.
            if (waveIndex > 4)
            {
                eShip.setLevel(2);
            }
            else if (waveIndex > 2)
            {
                eShip.setLevel(1);
            }
        }
    }

    public virtual void nextWave()
    {
        waveIndex++;

        // Example: with maxWave 3, indexes 1 to 3 rebuild the scene with a new wave, and index 4
        // starts the boss sequence.
        if (waveIndex <= maxWave)
        {
            Destroy(enemyWaveInstance.gameObject);
            startScene();
        }
        else
        {
            prepareToShowBoss();
        }
    }

    public void prepareToShowBoss()
    {
        GameManager.getInstance().showWarningPanel();

        // The boss is spawned four seconds after the warning panel is shown.
        Invoke("displayTheBoss", 4f);
    }

    public void displayTheBoss()
    {
        Instantiate(boss);
    }

    public EnemyWave getEnemyWave()
    {
        return enemyWaveInstance;
    }

    public virtual void initGift(Vector3 pos, int giftType = 0)
    {
        BoxGift giftBox = Instantiate(boxGift, pos, Quaternion.identity);
        // The first four gifts (giftIndex 0 to 3) are type 2. After that the type cycles 0, 1, 2,
        // starting at giftIndex 4, which gives (4 + 2) % 3 = 0.
        if (giftIndex <= 3)
        {
            giftBox.setType(2);
        }
        else
        {
            giftBox.setType((giftIndex + 2) % 3);
        }
        giftIndex++;
    }

    protected void randomAsteroidTop()
    {
        if (!Config.isPlayingGame())
        {
            return;
        }

        // The float range is truncated to an index into asteroidPrefabs.
        int ranAst = (int)Random.Range(0f, asteroidPrefabs.Length);
        float ranPosY = Random.Range(Config.vTopLeft.y, 0f);
        // The spawn x is 2 to 10 units beyond the x of Config.vTopRight.
        float ranCamX = Config.vTopRight.x + Random.Range(2f, 10f);

        Instantiate(asteroidPrefabs[ranAst], new Vector3(ranCamX, ranPosY, 0f), Quaternion.identity);
    }

    protected void randomAsteroidBottom()
    {
        if (!Config.isPlayingGame())
        {
            return;
        }

        int ranAst = (int)Random.Range(0f, asteroidPrefabs.Length);
        float ranPosY = Random.Range(Config.vBottomLeft.y, 0f);
        float ranCamX = Config.vTopRight.x + Random.Range(2f, 10f);

        Instantiate(asteroidPrefabs[ranAst], new Vector3(ranCamX, ranPosY, 0f), Quaternion.identity);
    }

    protected void randomAsteroidMiddle()
    {
        if (!Config.isPlayingGame())
        {
            return;
        }

        int ranAst = (int)Random.Range(0f, asteroidPrefabs.Length);
        // Halving each edge's y gives a narrower band than randomAsteroidBoth.
        float ranPosY = Random.Range(Config.vTopLeft.y / 2f, Config.vBottomLeft.y / 2f);
        float ranCamX = Config.vTopRight.x + Random.Range(2f, 10f);

        Instantiate(asteroidPrefabs[ranAst], new Vector3(ranCamX, ranPosY, 0f), Quaternion.identity);
    }

    protected void randomAsteroidBoth()
    {
        if (!Config.isPlayingGame())
        {
            return;
        }

        int ranAst = (int)Random.Range(0f, asteroidPrefabs.Length);
        float ranPosY = Random.Range(Config.vTopLeft.y, Config.vBottomLeft.y);
        float ranCamX = Config.vTopRight.x + Random.Range(2f, 10f);

        Instantiate(asteroidPrefabs[ranAst], new Vector3(ranCamX, ranPosY, 0f), Quaternion.identity);
    }

    public void randomGift()
    {
        if (!Config.isPlayingGame())
        {
            return;
        }

        // Cancelling stops only later repeats. The call that reaches the cap of 15 still creates
        // its gift.
        if (giftIndex >= 15)
        {
            CancelInvoke("randomGift");
        }

        float ranPosY = Random.Range(Config.vTopLeft.y, Config.vBottomLeft.y);
        float ranCamX = Config.vTopRight.x + Random.Range(2f, 10f);

        initGift(new Vector3(ranCamX, ranPosY, -1f), 0);
    }

    public void startFreeGift()
    {
        // Unlike randomGift, this spawns even when the game is not being played and never cancels
        // any repeats.
        float ranPosY = Random.Range(Config.vTopLeft.y, Config.vBottomLeft.y);
        float ranCamX = Config.vTopRight.x + Random.Range(2f, 10f);

        initGift(new Vector3(ranCamX, ranPosY, -1f), 0);

    }
}
