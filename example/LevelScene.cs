using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What a level's scene holds in the editor, built on the stand-in engine with blank placeholders
/// for art. Prefabs are left inactive, so only their copies wake.
/// </summary>
public static class LevelScene
{
    public static SceneSetup build(int level)
    {
        PowerManager power = new GameObject("PowerManager").AddComponent<PowerManager>();
        power.lifeLine = image("LifeLine");
        power.powerLine = image("PowerLine");
        power.bossLife = image("BossLife");
        power.bossLifeBg = image("BossLifeBg");
        power.bossLifeIcon = image("BossLifeIcon");
        power.lifeTxt = new GameObject("LifeTxt").AddComponent<Text>();
        power.powerTxt = new GameObject("PowerTxt").AddComponent<Text>();
        power.powerRestoreStep = 10;

        GameManager game = new GameObject("GameManager").AddComponent<GameManager>();
        game.warningPanel = hidden("WarningPanel");
        game.winPanel = hidden("WinPanel");
        game.losePanel = hidden("LosePanel");

        GameObject sound = new GameObject("SoundManager");
        sound.AddComponent<AudioSource>();
        SoundManager soundManager = sound.AddComponent<SoundManager>();
        soundManager.metalHit = new AudioClip { name = "metalHit" };
        soundManager.exploise = new AudioClip { name = "exploise" };

        Player player = new GameObject("Player").AddComponent<Player>();
        player.transform.position = new Vector3(-6f, 0f, 0f);
        player.hurtEffect = hidden("HurtEffect");

        System.Type setupType = typeof(SceneSetup).Assembly.GetType("SceneSetup" + level);
        SceneSetup setup = (SceneSetup)new GameObject(setupType.Name).AddComponent(setupType);
        setup.asteroidPrefabs = new GameObject[] { hidden("Asteroid0"), hidden("Asteroid1"), hidden("Asteroid2") };
        setup.enemyWave = hidden("EnemyWave").AddComponent<EnemyWave>();
        setup.enemyWave.waves = new GameObject[7];
        for (int i = 0; i < setup.enemyWave.waves.Length; i++)
        {
            setup.enemyWave.waves[i] = hidden("Wave" + i);
        }
        setup.freeShip = hidden("FreeShip").AddComponent<EnemyFreeShip>();
        setup.boxGift = hidden("BoxGift").AddComponent<BoxGift>();
        setup.boss = hidden("Boss").AddComponent<Boss>();
        // Levels from 4 on have a second free ship type, and from 5 on a third.
        setupType.GetField("freeship2Prefab")?.SetValue(setup, hidden("FreeShip2"));
        setupType.GetField("freeship3Prefab")?.SetValue(setup, hidden("FreeShip3"));
        return setup;
    }

    static Image image(string name)
    {
        return new GameObject(name).AddComponent<Image>();
    }

    /// <summary>
    /// A hidden object: a panel, or a prefab.
    /// </summary>
    static GameObject hidden(string name)
    {
        GameObject hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }
}
