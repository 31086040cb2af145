using UnityEngine;

/// <summary>
/// Holds a level's enemy waves, one prefab a wave, and brings one in as its own child.
/// </summary>
public class EnemyWave : MonoBehaviour
{
    public GameObject[] waves;

    /// <summary>
    /// The index of the last wave.
    /// </summary>
    public int getMaxWave()
    {
        return waves.Length - 1;
    }

    /// <summary>
    /// The wave is a child, so destroying this object removes it too.
    /// </summary>
    public void initEnemies(int waveNum)
    {
        Instantiate(waves[waveNum], transform);
    }
}
