/*
 * Shows a jackpot amount as one text per decimal digit, each rising from a lower start height to
 * its resting height one after another. Init must run first to read both heights from the first
 * two texts; Play then writes the digits, hooks the button and starts the Progress coroutine. A
 * first button press skips to the finished layout and a second hides the panel. With no presses,
 * the panel hides itself five seconds after the last digit starts moving. Stop and OnDisable both
 * halt the coroutine and snap the digits into place.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIGame5JackpotWin : MonoBehaviour
{
    [SerializeField]
    private Text[] mJackpotCountText;
    [SerializeField]
    private Button mControlButton;
    [SerializeField]
    private float mPositionFromY = -20f;
    [SerializeField]
    private float mPositionToY;
    private int mCurClickCount;
    private Tweener[] mTextTweener;
    private float mTextFlyTime = 0.3f;
    private float mTextGapTime = 0.1f;
    private float mTotalTime = 5f;
    private Coroutine mProgressCor;
    private bool mIsInGap = true;
    public void Init()
    {
        // The first text's current height becomes the target and the second's the start, so at
        // least two texts are needed.
        mPositionToY = mJackpotCountText[0].transform.localPosition.y;
        mPositionFromY = mJackpotCountText[1].transform.localPosition.y;
    }
    public void Play(long score)
    {
        mIsInGap = true;
        // The listener added here is removed again in OnDisable.
        mControlButton.onClick.AddListener(OnControlBtnHandler);
        mCurClickCount = 0;
        mTextTweener = new Tweener[mJackpotCountText.Length];
        gameObject.SetActive(true);
        setText(score);
        mProgressCor = StartCoroutine(Progress());
    }
    private void OnControlBtnHandler()
    {
        mCurClickCount++;
        // First press: all digits finish at once, and the pending automatic hide is cancelled.
        if (mCurClickCount == 1)
        {
            StopTextProcess();
            if (mProgressCor != null)
            {
                StopCoroutine(mProgressCor);
                mProgressCor = null;
            }
        }
        if (mCurClickCount == 2)
        {
            mIsInGap = false;
            gameObject.SetActive(false);
        }
    }
    private void StopTextProcess()
    {
        if (mTextTweener == null) return;
        for (int i = 0; i < mTextTweener.Length; ++i)
        {
            if (mTextTweener[i] != null 
                && mTextTweener[i].IsPlaying())
            {
                // Kill(true) completes the tween before killing it; the position is then also set
                // directly, for digits whose tween never started.
                mTextTweener[i].Kill(true);
            }
            mJackpotCountText[i].transform.localPosition = new Vector3(mJackpotCountText[i].transform.localPosition.x, mPositionToY);
            mJackpotCountText[i].gameObject.SetActive(true);
        }
    }
    private void OnDisable()
    {
        mControlButton.onClick.RemoveListener(OnControlBtnHandler);
        if (mProgressCor != null)
        {
            StopCoroutine(mProgressCor);
            mProgressCor = null;
        }
        if (mTextTweener != null)
        {
            StopTextProcess();
        }
    }
    private void OnDestroy()
    {
        mJackpotCountText = null;
        mControlButton = null;
        mProgressCor = null;
        mTextTweener = null;
    }
    private void setText(long curScore = 0)
    {
        for (int i = 0; i < mJackpotCountText.Length; i++)
        {
            if (mJackpotCountText[i] != null)
            {
                mJackpotCountText[i].transform.localPosition = new Vector3(mJackpotCountText[i].transform.localPosition.x, mPositionFromY);
                // Text i holds the digit for 10^i, so index 0 is the units: a score of 52 gives
                // "2", "5", then "0" for every higher text.
                mJackpotCountText[i].text = (curScore / (long)Mathf.Pow(10, i)) % 10 +"";
                mJackpotCountText[i].gameObject.SetActive(false);
            }
        }
    }
    IEnumerator Progress()
    {
        for (int i = 0; i < mJackpotCountText.Length; i++)
        {
            if (mJackpotCountText[i] != null)
            {
                // Each digit waits 0.1 s before appearing and then rises over 0.3 s, so with six
                // texts the last one starts moving about 0.6 s after Play.
                yield return new WaitForSeconds(mTextGapTime);
                mJackpotCountText[i].gameObject.SetActive(true);
                mTextTweener[i] = mJackpotCountText[i].transform.DOLocalMoveY(mPositionToY, mTextFlyTime).SetEase(Ease.InQuad);
            }
        }
        //延时结束，还没有点击控制按钮 则隐藏组建
        yield return new WaitForSeconds(mTotalTime);
        if (mIsInGap)
        {
            StopTextProcess();
        }
        // The panel hides itself here, and mProgressCor is cleared so that Stop and OnDisable skip
        // stopping a finished coroutine.
        gameObject.SetActive(false);
        mProgressCor = null;
    }

    public void Stop()
    {
        // Can be called at any point: the digits snap to their final height, the coroutine is
        // halted and the panel is hidden.
        StopTextProcess();
        if (mProgressCor != null)
        {
            StopCoroutine(mProgressCor);
            mProgressCor = null;
        }
        gameObject.SetActive(false);
    }
}
