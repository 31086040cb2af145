using UnityEngine;

/// <summary>
/// The level's boss.
/// </summary>
public class Boss : MonoBehaviour
{
    void Start()
    {
        // The boss arrives at full life.
        PowerManager.getInstance().setBossLife(1f);
    }
}
