using UnityEngine;

/// <summary>
/// Spawns four opening gifts and resets the count so they don't count later.
/// </summary>
public class SceneSetup1 : SceneSetup
{

    // Start is called before the first frame update
    void Start()
    {
        Invoke("startScene", 1f);
        InvokeRepeating("startFreeShip", 10f, Random.Range(10f, 15f));
        for (int i = 0; i < 4; i++)
        {
            startFreeGift();
        }
        giftIndex = 0;

    }
}
