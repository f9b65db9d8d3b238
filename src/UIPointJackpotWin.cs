using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a jackpot amount as one animated digit per text, lowest digit first; the first tap skips
/// the fly-in and the second hides the panel.
/// </summary>
public class UIPointJackpotWin : MonoBehaviour
{
    [SerializeField] private Text[] mJackpotCountText;
    [SerializeField] private Button mControlButton;

    [SerializeField] private float mPositionToY;
    [SerializeField] private float mPositionFromY = -20;

    private float mTextFlyTime = 0.3f;
    private float mTextGapTime = 0.1f;
    private float mTotalTime = 5f;

    private int mCurClickCount;
    private bool mIsInGap = true;

    private Tweener[] mTextTweener;
    private Coroutine mProgressCor;

    void OnDisable()
    {
        mControlButton.onClick.RemoveListener(OnCountClick);
        if (mProgressCor != null)
        {
            StopCoroutine(mProgressCor);
            mProgressCor = null;
        }

        if (mTextTweener != null)
        {
            TextEnd();
        }
    }

    /// <summary>
    /// Index i of mJackpotCountText holds the digit for 10^i, so 1234 puts 4,3,2,1 in texts 0..3;
    /// digits beyond the array length are dropped.
    /// </summary>
    public void Play(long num)
    {
        mIsInGap = true;
        // OnDisable removes this listener, so each Play adds exactly one while the panel stays
        // shown.
        mControlButton.onClick.AddListener(OnCountClick);
        mCurClickCount = 0;
        mTextTweener = new Tweener[mJackpotCountText.Length];
        gameObject.SetActive(true);
        SetText(num);
        mProgressCor = StartCoroutine(ProgressCoroutine());
    }

    public void Stop()
    {
        TextEnd();
        if (mProgressCor != null)
        {
            StopCoroutine(mProgressCor);
            mProgressCor = null;
        }

        gameObject.SetActive(false);
    }

    /// <summary>
    /// Reads the target and start heights from the first two texts, so at least two must be
    /// assigned.
    /// </summary>
    public void Init()
    {
        mPositionToY = mJackpotCountText[0].transform.localPosition.y;
        mPositionFromY = mJackpotCountText[1].transform.localPosition.y;
    }

    private void SetText(long jackpotNum = 0)
    {
        for (int i = 0; i < mJackpotCountText.Length; i++)
        {
            if (mJackpotCountText[i] != null)
            {
                mJackpotCountText[i].transform.localPosition = new Vector3(mJackpotCountText[i].transform.localPosition.x, mPositionFromY);
                // Dividing by a whole power of ten keeps the digit for 10^i; 1234 at i=2 gives
                // 12 % 10 = 2.
                mJackpotCountText[i].text = (jackpotNum / (long)Mathf.Pow(10, i) % 10).ToString();
                mJackpotCountText[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Reveals each digit after a 0.1 s gap, then waits a further 5 s before hiding the panel
    /// unless a tap ends it sooner.
    /// </summary>
    IEnumerator ProgressCoroutine()
    {
        for (int i = 0; i < mJackpotCountText.Length; i++)
        {
            if (mJackpotCountText[i] != null)
            {
                yield return new WaitForSeconds(mTextGapTime);
                mJackpotCountText[i].gameObject.SetActive(true);
                mTextTweener[i] = mJackpotCountText[i].transform.DOLocalMoveY(mPositionToY, mTextFlyTime).SetEase(Ease.InQuad);
            }
        }

        yield return new WaitForSeconds(mTotalTime);
        // A second tap sets mIsInGap to false and hides the panel, so this snap only runs when no
        // second tap came.
        if (mIsInGap)
        {
            TextEnd();
        }

        gameObject.SetActive(false);
        mProgressCor = null;
    }

    private void OnCountClick()
    {
        mCurClickCount += 1;
        // The first tap snaps every digit into place and stops the timer, so the panel then waits
        // for a second tap.
        if (mCurClickCount == 1)
        {
            TextEnd();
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

    private void TextEnd()
    {
        if (mTextTweener == null) return;
        for (int i = 0; i < mTextTweener.Length; i++)
        {
            if (mTextTweener[i] != null && mTextTweener[i].IsPlaying())
            {
                // Kill(true) completes the tween first, leaving the digit at its end height.
                mTextTweener[i].Kill(true);
            }

            // Texts never reached by the coroutine are also placed and shown here, so a skip
            // reveals all digits at once.
            mJackpotCountText[i].transform.localPosition = new Vector3(mJackpotCountText[i].transform.localPosition.x, mPositionToY);
            mJackpotCountText[i].gameObject.SetActive(true);
        }
    }

    void OnDestroy()
    {
        mJackpotCountText = null;
        mControlButton = null;
        mProgressCor = null;
        mTextTweener = null;
    }
}
