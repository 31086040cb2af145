using UnityEngine;

/// <summary>
/// Plays the game's sound effects through the AudioSource on its object.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager instance = null;

    public AudioClip metalHit;
    public AudioClip exploise;

    AudioSource audioSource;

    void Awake()
    {
        instance = this;
        audioSource = GetComponent<AudioSource>();
    }

    public static SoundManager getInstance()
    {
        return instance;
    }

    public void playMetalHit()
    {
        audioSource.PlayOneShot(metalHit);
    }

    public void playExploise()
    {
        audioSource.PlayOneShot(exploise);
    }
}
