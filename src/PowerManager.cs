/*
 * Keeps the player's life and power counts, mirrors them onto bar images and "current / max"
 * texts, and shows or hides a boss life bar. The first instance in a scene becomes the static
 * singleton, and later duplicates destroy their own object in Awake. Start reads the maxima from
 * WeaponRefManager, fills both counts, and then regenerates power once per second while Config
 * reports play. Other objects spend power with decreasePower and take hits with decreaseLife,
 * which ends the game when a hit is larger than the remaining life.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerManager : MonoBehaviour
{
    public static PowerManager instance = null;

    public Image lifeLine;
    public Image powerLine;

    public Image bossLife;
    public Image bossLifeBg;
    public Image bossLifeIcon;

    public Text lifeTxt;
    public Text powerTxt;

    public int powerRestoreStep;

    int currentPower;
    int currentLife;

    /// <summary>
    /// These defaults hold only until setupCharacterPower replaces them in Start.
    /// </summary>
    int maxPower = 200;
    int maxLife = 100;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    void Start()
    {
        // The maxima must be set before refill, or both counts would fill to the defaults above.
        setupCharacterPower(WeaponRefManager.getCurrentCharacterEquipped());
        refill();

        // The first call comes after one second and then repeats every second. The string must
        // match the method name.
        InvokeRepeating("autoRestorePower", 1f, 1f);
    }

    public static PowerManager getInstance()
    {
        return instance;
    }

    public void initPower()
    {
        setBossLife(0f);
    }

    public void setupCharacterPower(int characterIndex)
    {
        maxPower = WeaponRefManager.getCurrentPowerValue();
        maxLife = WeaponRefManager.getCurrentHealthValue();

    }

    public int getCurrentPower()
    {
        return currentPower;
    }

    void autoRestorePower()
    {
        if (Config.isPlayingGame() && currentPower < maxPower)
        {
            // Example: with maxPower 200, currentPower 195 and a step of 10, the sum 205 is
            // clamped to 200.
            currentPower += powerRestoreStep;

            if (currentPower > maxPower)
            {
                currentPower = maxPower;
            }

            updateUIPower();
        }
    }

    public void refill()
    {
        currentPower = maxPower;
        currentLife = maxLife;
        updateUI();
    }

    public void refillPower()
    {
        currentPower = maxPower;
        updateUIPower();
    }

    public void refillLife()
    {
        currentLife = maxLife;
        updateUILife();
    }

    public void setBossLife(float lifeVal)
    {
        // Zero hides the bar, its background and its icon. Any other value shows all three and
        // becomes the bar's vertical scale.
        if (lifeVal == 0)
        {
            bossLife.enabled = false;
            bossLifeBg.enabled = false;
            bossLifeIcon.enabled = false;
        }
        else
        {
            bossLife.enabled = true;
            bossLifeBg.enabled = true;
            bossLifeIcon.enabled = true;
            bossLife.transform.localScale = new Vector3(1f, lifeVal, 1f);
        }
    }

    public bool decreasePower(int val)
    {
        // A cost equal to the remaining power is allowed and leaves 0. A larger cost changes
        // nothing and returns false.
        if (val <= currentPower)
        {
            currentPower -= val;
            updateUIPower();
            return true;
        }
        else
        {
            // out of power
            return false;
        }
    }

    public bool decreaseLife(int val)
    {
        // The hit sound plays on every call, including the one that ends the game.
        SoundManager.getInstance().playMetalHit();

        // Damage equal to the remaining life leaves 0 and returns true without ending the game.
        // Only larger damage plays the explosion and calls endGame(false), and it leaves the life
        // count and bar unchanged.
        if (val <= currentLife)
        {
            currentLife -= val;
            updateUILife();
            Player.getInstance().hurtMeEffect();
            return true;
        }
        else
        {
            // out of life

            SoundManager.getInstance().playExploise();

            GameManager.getInstance().endGame(false);
            return false;
        }
    }

    public void updateUI()
    {
        updateUILife();
        updateUIPower();
    }

    public void updateUILife()
    {
        // The float cast keeps the ratio fractional. For example, 75 of 100 gives an x scale of
        // 0.75 and the text "75 / 100".
        float lifeVal = (float)currentLife / maxLife;
        lifeLine.transform.localScale = new Vector3(lifeVal, 1f, 1f);

        lifeTxt.text = currentLife.ToString() + " / " + maxLife;
    }

    public void updateUIPower()
    {
        float powerVal = (float)currentPower / maxPower;
        powerLine.transform.localScale = new Vector3(powerVal, 1f, 1f);

        powerTxt.text = currentPower.ToString() + " / " + maxPower;
    }
}
