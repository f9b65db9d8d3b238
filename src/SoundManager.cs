using UnityEngine;

/// <summary>
/// Plays clips by name (Resources "Sound/&lt;name&gt;"): background music on one source, effects as
/// one-shots on another, and one looping background effect on a third. An empty name plays nothing.
/// </summary>
public class SoundManager : LMMonoSingleton<SoundManager>
{
    const string SoundFolder = "Sound/";

    AudioSource mMusic;
    AudioSource mEffect;
    AudioSource mLoopEffect;
    bool mLoopEffectPaused;

    void Awake()
    {
        mMusic = gameObject.AddComponent<AudioSource>();
        mMusic.loop = true;
        mEffect = gameObject.AddComponent<AudioSource>();
        mLoopEffect = gameObject.AddComponent<AudioSource>();
        mLoopEffect.loop = true;
    }

    static AudioClip Clip(string name)
    {
        return string.IsNullOrEmpty(name) ? null : Resources.Load<AudioClip>(SoundFolder + name);
    }

    #region Effects
    /// <summary>Plays the clip once on the effect source.</summary>
    public void PlayEffect(string name) { mEffect.PlayOneShot(Clip(name)); }
    public void PlaySound(string name) { PlayEffect(name); }
    public void playSound(string name) { PlayEffect(name); }
    public void playEffect(string name) { PlayEffect(name); }
    public void PlayEffectAudio(string name) { PlayEffect(name); }
    public void PlaySoundEffect(string name) { PlayEffect(name); }
    public void PlaySoundEffectAudioClip(string name) { PlayEffect(name); }
    public void PlayOneShot(string name) { PlayEffect(name); }
    public void PlayUIOneShot(string name) { PlayEffect(name); }
    public void PlaySe(string name) { PlayEffect(name); }
    public void PlayAsync(string name) { PlayEffect(name); }
    public void SEFadeIn(string name) { PlayEffect(name); }
    public void cbo(string name) { PlayEffect(name); }

    /// <summary>Plays the sound of a dragon slot event.</summary>
    public void cbm(FiveDragonEvent e) { PlayEffect(LMMonoSingleton<LocManager>.GetInstance().GetSoundName(e)); }

    /// <summary>Loops the clip as the background effect until it is stopped.</summary>
    public void PlayLoopSoundEffect(string name)
    {
        mLoopEffect.clip = Clip(name);
        mLoopEffect.Play();
        mLoopEffectPaused = false;
    }

    /// <summary>Stops the background effect if it is that clip.</summary>
    public void Stop(string name)
    {
        if (mLoopEffect.clip != null && mLoopEffect.clip.name == name)
        {
            StopBGPlayerEffectAudio();
        }
    }

    public void StopBGPlayerEffectAudio()
    {
        mLoopEffect.Stop();
        mLoopEffectPaused = false;
    }

    public void StopSoundEffect() { StopBGPlayerEffectAudio(); }

    public void StopAllpokerSound()
    {
        mEffect.Stop();
        StopBGPlayerEffectAudio();
    }

    /// <summary>True while the background effect is not paused, so a pause is needed.</summary>
    public bool GetBGEffectAudioPauseIfNeed() { return !mLoopEffectPaused; }

    public void PauseBGEffectAudioIfNeed()
    {
        if (!mLoopEffectPaused)
        {
            mLoopEffect.Pause();
            mLoopEffectPaused = true;
        }
    }

    public void UnPauseBGEffectAudioIfNeed()
    {
        if (mLoopEffectPaused)
        {
            mLoopEffect.UnPause();
            mLoopEffectPaused = false;
        }
    }
    #endregion

    #region Music
    /// <summary>Plays the clip as background music; without restart, the same clip keeps playing.</summary>
    public void PlayLobbyBGM(string name, bool restart)
    {
        AudioClip clip = Clip(name);
        if (!restart && mMusic.isPlaying && mMusic.clip == clip)
        {
            return;
        }
        mMusic.clip = clip;
        mMusic.Play();
    }

    public bool IsPlayBackgroundMusic() { return mMusic.isPlaying; }
    public void StopBackgroundMusic() { mMusic.Stop(); }
    public void RestartBackgroundMusic() { mMusic.Play(); }
    #endregion
}
