using System;
using UnityEngine;

/// <summary>
/// Plays the game's sounds.
/// </summary>
public class AudioManager : Singleton<AudioManager>
{
    public void PlayBigSlotSound(GameObject owner, BigSlotAudioType type)
    {
        throw new NotImplementedException("The big slot: five reels, its win effects and its champion timers");
    }
}
