/*
 * Animates one digit slot as a rolling wheel. Two Text elements, the shown digit and the incoming
 * one, slide by one text height while a coroutine steps the digit by one, wrapping between 9 and
 * 0, until it reaches the target. BeginDigitRoll sets the start, target, direction and height,
 * then restarts that coroutine. Each step's tweens are kept in mJumpTweenerLst so they can be
 * forced to finish.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

public class FiveJokerAnimation : MonoBehaviour
{
    [SerializeField] Text mCurText;
    [SerializeField] Text mTargetText;

    List<Tweener> mJumpTweenerLst = new List<Tweener>();
    /// <summary>
    /// This is both the pause between steps and the length of each slide, so a slide ends as the
    /// next step begins.
    /// </summary>
    float mJumpDelay = 0.1f;

    int textHeigh = 40;
    /// <summary>
    /// số hiện tại
    /// </summary>
    private int curNum;
    /// <summary>
    /// số muốn nhiễu đến
    /// </summary>
    private int targetNum;
    void Update()
    {
    }

    Coroutine coroutine;
    IEnumerator DoJoin(bool isUp)
    {
        // Leftover tweens are completed so the texts sit at their end positions before putData
        // resets them. From 8 up to 1, the steps show 8, 9 and 0, which takes about 0.3 seconds.
        while (curNum != targetNum)
        {
            while (mJumpTweenerLst.Count > 0)
            {
                mJumpTweenerLst[0].Complete();
                mJumpTweenerLst.RemoveAt(0);
            }
            putData(curNum, isUp);
            if (isUp)
            {
                curNum++;
            }
            else
            {
                curNum--;
            }
            if (curNum < 0)
                curNum = 9;
            else
        if (curNum > 9)
                curNum = 0;
            yield return new WaitForSeconds(mJumpDelay);
        }
    }

    void Start()
    {
    }

    /// <summary>
    /// This does not stop a running roll, so that roll carries on from this digit.
    /// </summary>
    public void SetDigitFromText(string digit)
    {
        mCurText.text = digit.ToString();
        mTargetText.text = digit.ToString();
        curNum = int.Parse(digit);
    }

    /// <summary>
    /// khởi tạo số đầu
    /// </summary>
    public void SetDisplayedDigit(string digit)
    {
        mCurText.text = digit.ToString();
        mTargetText.text = digit.ToString();
        curNum = int.Parse(digit);
    }
    /// <summary>
    /// thay đổi số đến
    /// </summary>
    public void SetTargetDigit(int digit)
    {
        // A running roll reads targetNum on every step, so this redirects it; with no roll
        // running, nothing moves.
        targetNum = digit;
    }

    Tween JumpText(Text text, float targetY, float duration)
    {
        Tweener tweener = DOTween.To(() => { return text.rectTransform.anchoredPosition; },
           (e) => { text.rectTransform.anchoredPosition = e; },
           new Vector2(text.rectTransform.anchoredPosition.x, targetY), duration).SetEase(Ease.Linear);
        mJumpTweenerLst.Add(tweener);
        return tweener;
    }
    /// <summary>
    /// khởi tạo số du lieu
    /// </summary>
    public void BeginDigitRoll(int startDigit, int endDigit, bool isUp, int height = 40)
    {
        curNum = startDigit;
        targetNum = endDigit;
        textHeigh = height;
        // The stopped coroutine's tweens are completed to park the texts; if the start and end
        // digits match, the new loop exits at once.
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
            while (mJumpTweenerLst.Count > 0)
            {
                mJumpTweenerLst[0].Complete();
                mJumpTweenerLst.RemoveAt(0);
            }
        }
        coroutine = StartCoroutine(DoJoin(isUp));
    }

    void putData(int num, bool isUp)
    {
        mCurText.text = num.ToString();
        if (isUp)
        {
            if (num + 1 > 9)
                num = 0;
            else
            {
                num++;
            }

        }
        else
        {
            if (num - 1 < 0)
                num = 9;
            else
            {
                num--;
            }
        }
        mTargetText.text = num.ToString();
        mCurText.rectTransform.anchoredPosition = new Vector2(mCurText.rectTransform.anchoredPosition.x, 0);
        // The incoming digit starts one height above the centre for an upward roll and below it
        // for a downward one, then slides to 0.
        mTargetText.rectTransform.anchoredPosition = new Vector2(mTargetText.rectTransform.anchoredPosition.x, (isUp ? 1 : -1) * textHeigh);

        JumpText(mCurText, (isUp ? -1 : 1) * textHeigh, mJumpDelay);
        JumpText(mTargetText, 0, mJumpDelay);
    }


    public void UpdateTargetDigit(int digit)
    {
        targetNum = digit;
    }

    public void BeginDigitRollAt(int startDigit, int endDigit, bool isUp, int height = 40)
    {
        curNum = startDigit;
        targetNum = endDigit;
        textHeigh = height;
        if (coroutine != null)
        {
            StopCoroutine(coroutine);
            while (mJumpTweenerLst.Count > 0)
            {
                mJumpTweenerLst[0].Complete();
                mJumpTweenerLst.RemoveAt(0);
            }
        }
        coroutine = StartCoroutine(DoJoin(isUp));
    }
}
