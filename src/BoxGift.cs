using UnityEngine;

/// <summary>
/// A gift box of a given type for the player to pick up.
/// </summary>
public class BoxGift : MonoBehaviour
{
    int type;

    public void setType(int giftType)
    {
        type = giftType;
    }

    public int getType()
    {
        return type;
    }
}
