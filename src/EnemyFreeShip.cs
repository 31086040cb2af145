using UnityEngine;

/// <summary>
/// An enemy ship that flies on its own, outside the waves.
/// </summary>
public class EnemyFreeShip : MonoBehaviour
{
    int level;

    public void setLevel(int shipLevel)
    {
        level = shipLevel;
    }

    public int getLevel()
    {
        return level;
    }
}
