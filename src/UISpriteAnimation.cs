using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Steps its Image through SpriteFrames at FPS frames a second on the clock; at the end it starts
/// again when Loop is set, else it stops on the last frame.
/// </summary>
public class UISpriteAnimation : MonoBehaviour
{
    public List<Sprite> SpriteFrames = new List<Sprite>();
    public bool Loop = true;
    public float FPS = 10f;

    bool mPlaying;
    float mElapsed;
    bool mNativeSize;

    /// <summary>Plays the frames from the first; with nativeSize the image takes each frame's size.</summary>
    public void RebuildSpriteList(bool nativeSize)
    {
        mNativeSize = nativeSize;
        Play(true);
    }

    public void cds(bool nativeSize) { RebuildSpriteList(nativeSize); }
    public void FuncPlay(bool nativeSize) { RebuildSpriteList(nativeSize); }

    public void Play(bool fromStart)
    {
        if (fromStart)
        {
            mElapsed = 0f;
        }
        mPlaying = true;
        Show();
    }

    public void Stop()
    {
        mPlaying = false;
    }

    void Update()
    {
        if (!mPlaying)
        {
            return;
        }
        mElapsed += Time.deltaTime;
        Show();
    }

    void Show()
    {
        if (SpriteFrames.Count == 0 || FPS <= 0f)
        {
            return;
        }
        int frame = (int)(mElapsed * FPS);
        if (frame >= SpriteFrames.Count)
        {
            if (Loop)
            {
                frame %= SpriteFrames.Count;
            }
            else
            {
                frame = SpriteFrames.Count - 1;
                mPlaying = false;
            }
        }
        Image image = GetComponent<Image>();
        image.sprite = SpriteFrames[frame];
        if (mNativeSize)
        {
            image.SetNativeSize();
        }
    }
}
