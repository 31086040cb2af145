using UnityEngine;

/// <summary>
/// Waits two seconds before the first wave; opening gifts don't count later.
/// </summary>
public class SceneSetup3 : SceneSetup
{

    // Start is called before the first frame update
    void Start()
    {
        Invoke("startScene", 2f);
        InvokeRepeating("startFreeShip", 10f, Random.Range(10f, 15f));
        for (int i = 0; i < 3; i++)
        {
            startFreeGift();
        }
        giftIndex = 0;
    }
}
