using UnityEngine;

/// <summary>
/// Plays the game's sounds on the engine's audio.
/// </summary>
public class AudioManager : Singleton<AudioManager>
{
    public void PlayBigSlotSound(GameObject owner, BigSlotAudioType type)
    {
        AudioSource source = owner.GetComponent<AudioSource>() ?? owner.AddComponent<AudioSource>();
        source.clip = new AudioClip();
        source.clip.name = "bigslot_" + type;
        source.Play();
    }
}
