using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    [Theory]
    [InlineData(0, 1f)]
    [InlineData(1, 1f)]
    [InlineData(2, 1f)]
    [InlineData(3, 2f)]
    public void waveLevelsRunTheirWavesInOrderThenTheBoss(int level, float firstWave)
    {
        SceneSetup setup = Scene.load(level);
        Scene.run(firstWave - 0.5f);
        Assert.Empty(Object.FindObjectsOfType<EnemyWave>());
        Scene.run(0.5f);

        for (int wave = 0; ; wave++)
        {
            EnemyWave current = Assert.Single(Object.FindObjectsOfType<EnemyWave>());
            GameObject enemies = current.transform.GetChild(0).gameObject;
            Assert.Equal("Wave" + wave, enemies.name);
            if (wave == current.getMaxWave())
            {
                break;
            }
            setup.nextWave();
            Assert.True(enemies == null);
        }

        Assert.Contains("SetActive WarningPanel true", Scene.printed(setup.nextWave));
        Assert.DoesNotContain("Boss", Scene.run(3.5f));
        Assert.Contains("Instantiate Boss", Scene.run(0.5f));
        Assert.True(PowerManager.getInstance().bossLife.enabled);
        Assert.Equal(1f, PowerManager.getInstance().bossLife.transform.localScale.y);
    }

    [Fact]
    public void freeShipsRiseInLevelWithTheWavesAndComeInThreesAfterTheLast()
    {
        SceneSetup setup = Scene.load(1);
        Scene.run(1.5f);
        int[] shipLevels()
        {
            int before = Object.FindObjectsOfType<EnemyFreeShip>().Length;
            setup.startFreeShip();
            return Object.FindObjectsOfType<EnemyFreeShip>().Skip(before).Select(ship => ship.getLevel()).ToArray();
        }
        void nextWaves(int count)
        {
            for (int i = 0; i < count; i++)
            {
                setup.nextWave();
            }
        }

        Assert.Equal(new[] { 0 }, shipLevels());
        nextWaves(3);
        Assert.Equal(new[] { 1 }, shipLevels());
        nextWaves(2);
        Assert.Equal(new[] { 2 }, shipLevels());
        nextWaves(2);
        Assert.Equal(new[] { 2, 2, 2 }, shipLevels());

        Config.setPlayingGame(false);
        Assert.Empty(shipLevels());
    }

    [Fact]
    public void giftsStartAsType2ThenCycleAndTheRepeatStopsAfterIndex15()
    {
        Scene.load(0);
        Scene.run(0.5f);
        Assert.Equal(new[] { 0, 0, 0 }, giftTypes());

        Scene.load(4);
        Scene.run(80f);
        Assert.Equal(new[] { 2, 2, 2, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2 }, giftTypes());
    }

    static int[] giftTypes()
    {
        return Object.FindObjectsOfType<BoxGift>().Select(gift => gift.getType()).ToArray();
    }

    [Theory]
    [InlineData("randomAsteroidTop", 0f, 5f)]
    [InlineData("randomAsteroidBottom", -5f, 0f)]
    [InlineData("randomAsteroidMiddle", -2.5f, 2.5f)]
    [InlineData("randomAsteroidBoth", -5f, 5f)]
    public void asteroidsAppearBeyondTheRightEdgeWithinTheirStreamsBand(string stream, float bottom, float top)
    {
        SceneSetup setup = Scene.load(0);
        Scene.run(0.5f);
        for (int i = 0; i < 50; i++)
        {
            setup.Invoke(stream, 0f);
        }
        Scene.run(0f);

        Vector3[] spawns = Object.FindObjectsOfType<Transform>().Where(t => t.name.StartsWith("Asteroid")).Select(t => t.position).ToArray();
        Assert.Equal(50, spawns.Length);
        Assert.All(spawns, spawn => Assert.InRange(spawn.x, 8.88f + 2f, 8.89f + 10f));
        Assert.All(spawns, spawn => Assert.InRange(spawn.y, bottom, top));
    }

    [Theory]
    [InlineData(4, "50 Warning, 54 Boss")]
    [InlineData(5, "50 Warning, 54 Boss")]
    [InlineData(6, "10 Wave3, 30 Wave6, 45 Wave4, 50 Warning, 54 Boss")]
    [InlineData(7, "10 Wave3, 30 Wave6, 45 Wave4, 60 Warning, 64 Boss")]
    [InlineData(8, "10 Wave3, 30 Wave6, 45 Wave4, 60 Warning, 64 Boss")]
    [InlineData(9, "10 Wave3, 30 Wave4, 50 Wave5, 60 Warning, 60 Wave6, 64 Boss")]
    [InlineData(10, "10 Wave1, 30 Wave2, 50 Wave3, 60 Warning, 60 Wave4, 64 Boss")]
    [InlineData(11, "10 Wave1, 30 Wave3, 50 Wave4, 60 Warning, 60 Wave5, 64 Boss")]
    [InlineData(12, "10 Wave1, 30 Wave2, 50 Wave3, 60 Warning, 60 Wave4, 64 Boss")]
    [InlineData(13, "10 Wave1, 30 Wave3, 50 Wave4, 60 Warning, 60 Wave5, 64 Boss")]
    public void timedLevelsStartTheirWavesAndWarnOnSchedule(int level, string schedule)
    {
        SceneSetup setup = Scene.load(level);
        MatchCollection events = Regex.Matches(Scene.run(65f), @"\[\s*(\d+)\.0\] (?:Instantiate (Wave\d|Boss)|SetActive (Warning)Panel true)");
        Assert.Equal(schedule, string.Join(", ", events.Select(e => e.Groups[1].Value + " " + e.Groups[2].Value + e.Groups[3].Value)));

        if (level >= 6)
        {
            int waves = Object.FindObjectsOfType<EnemyWave>().Length;
            Assert.Matches(@"^\[ 65\.0\] Destroy EnemyWave\s*$", Scene.printed(setup.nextWave));
            Assert.Equal(waves - 1, Object.FindObjectsOfType<EnemyWave>().Length);
        }
    }

    [Fact]
    public void bossBarIsHiddenAtZeroAndOtherwiseShowsItsHeight()
    {
        Scene.load(0);
        Scene.run(0.5f);
        PowerManager manager = PowerManager.getInstance();
        Image[] bar = { manager.bossLife, manager.bossLifeBg, manager.bossLifeIcon };
        Assert.All(bar, part => Assert.False(part.enabled));

        manager.setBossLife(0.4f);
        Assert.All(bar, part => Assert.True(part.enabled));
        Assert.Equal(0.4f, manager.bossLife.transform.localScale.y);

        manager.setBossLife(0f);
        Assert.All(bar, part => Assert.False(part.enabled));
    }
}
