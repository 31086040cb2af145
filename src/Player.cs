using UnityEngine;

/// <summary>
/// The player's ship.
/// </summary>
public class Player : MonoBehaviour
{
    public static Player instance = null;

    public GameObject hurtEffect;

    void Awake()
    {
        instance = this;
    }

    public static Player getInstance()
    {
        return instance;
    }

    public void hurtMeEffect()
    {
        Instantiate(hurtEffect, transform.position, Quaternion.identity);
    }
}
