using UnityEngine;

/// <summary>
/// The equipped character, saved in PlayerPrefs, and each character's maximum power and life.
/// </summary>
public static class WeaponRefManager
{
    public const string currentCharacterKey = "CurrentCharacter";

    // Indexed by character; character 0 has PowerManager's defaults.
    static readonly int[] characterPower = { 200, 250, 300 };
    static readonly int[] characterHealth = { 100, 150, 200 };

    public static int getCurrentCharacterEquipped()
    {
        return PlayerPrefs.GetInt(currentCharacterKey, 0);
    }

    public static int getCurrentPowerValue()
    {
        return characterPower[getCurrentCharacterEquipped()];
    }

    public static int getCurrentHealthValue()
    {
        return characterHealth[getCurrentCharacterEquipped()];
    }
}
