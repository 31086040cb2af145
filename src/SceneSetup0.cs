/*
 * Starts the base wave flow after one second and repeats free ships at one random 10 to 15 second
 * interval. It spawns three gifts, resets their count, and creates each gift with the type it is
 * given.
 */
using UnityEngine;

public class SceneSetup0 : SceneSetup
{

    // Start is called before the first frame update
    void Start()
    {
        Invoke("startScene", 1f);
        InvokeRepeating("startFreeShip", 10f, Random.Range(10f, 15f));
        for (int i = 0; i < 3; i++)
        {
            startFreeGift();
        }
        giftIndex = 0;
    }

    public override void initGift(Vector3 pos, int giftType = 0)
    {
        BoxGift giftBox = Instantiate(boxGift, pos, Quaternion.identity);
        giftBox.setType(giftType);
        giftIndex++;
    }
}
