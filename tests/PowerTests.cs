using UnityEngine;
using Xunit;

public class PowerTests
{
    [Fact]
    public void startUpFillsLifeAndPowerToTheEquippedCharactersLimits()
    {
        try
        {
            foreach ((int character, string life, string power) in new[] { (0, "100 / 100", "200 / 200"), (1, "150 / 150", "250 / 250") })
            {
                PlayerPrefs.SetInt(WeaponRefManager.currentCharacterKey, character);
                Scene.load(0);
                Scene.run(0.5f);
                PowerManager manager = PowerManager.getInstance();
                Assert.Equal(life, manager.lifeTxt.text);
                Assert.Equal(power, manager.powerTxt.text);
                Assert.Equal(1f, manager.lifeLine.transform.localScale.x);
                Assert.Equal(1f, manager.powerLine.transform.localScale.x);
            }
        }
        finally
        {
            PlayerPrefs.SetInt(WeaponRefManager.currentCharacterKey, 0);
        }
    }

    [Fact]
    public void powerIsSpentAllOrNothingAndComesBackEachSecondWhilePlaying()
    {
        Scene.load(0);
        Scene.run(0.5f);
        PowerManager manager = PowerManager.getInstance();

        Assert.False(manager.decreasePower(201));
        Assert.Equal(200, manager.getCurrentPower());
        Assert.True(manager.decreasePower(15));
        Assert.Equal("185 / 200", manager.powerTxt.text);

        Scene.run(1f);
        Assert.Equal(195, manager.getCurrentPower());
        Scene.run(1f);
        Assert.Equal("200 / 200", manager.powerTxt.text);

        Config.setPlayingGame(false);
        Assert.True(manager.decreasePower(50));
        Scene.run(3f);
        Assert.Equal(150, manager.getCurrentPower());
    }

    [Fact]
    public void lifeHitsHurtAndOnlyDamagePastTheLifeLeftEndsTheGame()
    {
        Scene.load(4);
        Scene.run(0.5f);
        PowerManager manager = PowerManager.getInstance();
        bool alive = false;

        string printed = Scene.printed(() => alive = manager.decreaseLife(40));
        Assert.True(alive);
        Assert.Contains("Play metalHit", printed);
        Assert.Contains("Instantiate HurtEffect at (-6.00, 0.00, 0.00)", printed);
        Assert.Equal("60 / 100", manager.lifeTxt.text);
        Assert.Equal(0.6f, manager.lifeLine.transform.localScale.x, 0.0001f);

        Assert.True(manager.decreaseLife(60));
        Assert.Equal("0 / 100", manager.lifeTxt.text);
        Assert.True(Config.isPlayingGame());

        printed = Scene.printed(() => alive = manager.decreaseLife(1));
        Assert.False(alive);
        Assert.Contains("Play metalHit", printed);
        Assert.Contains("Play exploise", printed);
        Assert.Contains("SetActive LosePanel true", printed);
        Assert.False(Config.isPlayingGame());
        Assert.DoesNotContain("Instantiate", Scene.run(20f));
    }

    [Fact]
    public void aSecondPowerManagerDestroysItsOwnObject()
    {
        Scene.load(0);
        PowerManager first = PowerManager.getInstance();

        PowerManager second = new GameObject("PowerManager").AddComponent<PowerManager>();

        Assert.True(second == null);
        Assert.Same(first, PowerManager.getInstance());
        Scene.run(1.5f);
        Assert.Equal("100 / 100", first.lifeTxt.text);
    }
}
