/*
 * Animates a row of UI Text digits like an odometer, rolling from a start value to a target value
 * one step per mJumpTime. BeginJump stores both values and the slide direction, then starts the
 * OnStartBigWinJump coroutine. Each coroutine step advances the unlocked digits, and
 * SwitchStrToChar draws them. SwitchStrToChar slides each changed digit between two paired Text
 * slots using DOTween. SetDisplayValue stops any roll and shows a value at once. Both paths call
 * UIGame30Root.OpenOrCloseYesOrQuit(true) when they finish.
 */
using BLBC30;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class TextAnimation : MonoBehaviour
{
    /// <summary>
    /// Holds the tweens started by the latest animated step. The next step completes each one
    /// first, so slides left unfinished jump to their end positions before the slots are
    /// repositioned.
    /// </summary>
    List<Tweener> mJumpTweenerLst = new List<Tweener>();

    /// <summary>
    /// Holds the visible digit slots. Index 0 is the units digit because SwitchStrToChar reverses
    /// the string, and digits beyond Count are dropped.
    /// </summary>
    [SerializeField]
    List<Text> mCenterText;

    /// <summary>
    /// Holds the partner slots, parked one textHeigh away from the visible row. It needs at least
    /// as many entries as mCenterText, because both lists share the same index.
    /// </summary>
    [SerializeField]
    List<Text> mOtherText;

    /// <summary>
    /// Only the sign is read here, to pick which way digits slide. The digit values themselves
    /// always count upward.
    /// </summary>
    public int mJumpSpeed;
    public float mJumpTime = 0.1f;
    public float mJumpDelay = 0.02f;
    long mCurJumpValue;
    long mToJumpValue;
    bool mJumpTemp;

    int textHeigh = 35;



    // Use this for initialization
    void Start()
    {
        mCachePos = new Vector3(-239, 65, 0);
    }


    #region 跳动
    /// <summary>
    /// 根据string 跳分数
    /// </summary>
    /// <param name="newCharArr"></param>
    /// <param name="bJump"></param>
    void SwitchStrToChar(char[] newCharArr, bool bJump)
    {
        char[] charArr = new char[newCharArr.Length];
        newCharArr.CopyTo(charArr, 0);
        // Reversing the characters puts the rightmost character at index 0. For example,
        // "000000123" becomes "321000000", so mCenterText[0] receives '3'.
        System.Array.Reverse(charArr);
        string _newStr = new string(charArr);

        if (!bJump)
        {
            for (int i = 0; i < mCenterText.Count; i++)
            {
                if (i < _newStr.Count())
                {
                    mCenterText[i].text = _newStr[i] + string.Empty;
                }
                else
                {
                    mCenterText[i].text = "0";
                }
            }
        }
        else
        {
            while (mJumpTweenerLst.Count > 0)
            {
                mJumpTweenerLst[0].Complete();
                mJumpTweenerLst.RemoveAt(0);
            }

            for (int i = 0; i < mCenterText.Count; i++)
            {
                if (i < _newStr.Count())
                {
                    mOtherText[i].text = _newStr[i] + string.Empty;
                }
                else
                {
                    mOtherText[i].text = "0";
                }
                mCenterText[i].rectTransform.anchoredPosition = new Vector2(mCenterText[i].rectTransform.anchoredPosition.x, 0);
                // The incoming digit starts at +textHeigh when mJumpSpeed is positive and at
                // -textHeigh otherwise, on the opposite side from where the current digit exits.
                mOtherText[i].rectTransform.anchoredPosition = new Vector2(mCenterText[i].rectTransform.anchoredPosition.x, (mJumpSpeed > 0 ? 1 : -1) * textHeigh);

                // Only changed digits slide. After sliding, the two slots swap list places, so
                // mCenterText again refers to the Text now sitting at y 0.
                if (mCenterText[i].text != mOtherText[i].text)
                {
                    Jump(mCenterText[i], -(mJumpSpeed > 0 ? 1 : -1) * textHeigh, mJumpDelay * i);
                    Jump(mOtherText[i], 0, mJumpDelay * i);

                    Text temp = mCenterText[i];
                    mCenterText[i] = mOtherText[i];
                    mOtherText[i] = temp;
                }
            }
        }
    }

    Tween Jump(Text target, float value, float delay)
    {
        // Tweens only the y of anchoredPosition to value over mJumpTime, keeping x as it was at
        // creation. The tween is recorded so the next step can complete it.
        Tweener tweener = DOTween.To(() => { return target.rectTransform.anchoredPosition; }, (x) => { target.rectTransform.anchoredPosition = x; }, new Vector2(target.rectTransform.anchoredPosition.x, value), mJumpTime);
        mJumpTweenerLst.Add(tweener);
        return tweener;
    }

    /// <summary>
    /// 强制初始化（没有动画 直接跳 可以重置初始化值）
    /// </summary>
    /// <param name="toJumpValue"></param>
    public void SetDisplayValue(int toJumpValue = 0)
    {
        StopAllCoroutines();
        // A zero argument keeps the stored target, so calling with no argument redraws the last
        // value.
        if (toJumpValue != 0)
        {
            mToJumpValue = toJumpValue;
        }
        // Pads to 9 digits. For example, 123 becomes "000000123" and fills nine slots, with the
        // leading ones showing 0.
        char[] toArr = this.mToJumpValue.ToString().PadLeft(9, '0').ToCharArray();

        for (int i = 0; i < mCenterText.Count; i++)
        {
            mCenterText[i].rectTransform.anchoredPosition = new Vector2(mCenterText[i].rectTransform.anchoredPosition.x, 0);
            mOtherText[i].rectTransform.anchoredPosition = new Vector2(mCenterText[i].rectTransform.anchoredPosition.x, (mJumpSpeed > 0 ? 1 : -1) * textHeigh);
        }
        SwitchStrToChar(toArr, false);
        if (UIGame30Root.GetInstance() != null)
        {
            UIGame30Root.GetInstance().OpenOrCloseYesOrQuit(true);
        }
    }

    /// <summary>
    /// 跳转金额动画（normal）
    /// </summary>
    public void BeginJump(int curJumpValue, long toJumpValue, int jumpHeigh)
    {
        // Sets mJumpSpeed to 1 when counting down and -1 otherwise. The sign only sets the slide
        // direction.
        if (curJumpValue > toJumpValue)
        {
            mJumpSpeed = 1;
        }
        else
        {
            mJumpSpeed = -1;
        }

        this.mCurJumpValue = curJumpValue;
        this.mToJumpValue = toJumpValue;
        textHeigh = jumpHeigh;
        StartCoroutine(OnStartBigWinJump());
    }

    Vector3 mCachePos;



    /// <summary>
    /// 金额逐渐变大动画
    /// </summary>
    /// <returns></returns>
    private IEnumerator OnStartBigWinJump()
    {
        long currentJump = mCurJumpValue;//当前跳转
        // Uses a width of at least 9 digits, or the length of the longer number if that is
        // greater, so both arrays line up digit for digit.
        int width = Mathf.Max(9, Mathf.Max(this.mToJumpValue.ToString().Length, this.mCurJumpValue.ToString().Length));
        char[] toArr = this.mToJumpValue.ToString().PadLeft(width, '0').ToCharArray();//目标跳转



        char[] curoffArr = this.mCurJumpValue.ToString().PadLeft(width, '0').ToCharArray();



        // Counts how many digits, from the left, are locked; the loop ends once all are locked.
        int haveSetNumCount = 0;//设置过开始数字确定的位数
        // Tracks each digit, left to right. 0 means the digit has not yet come back round to its
        // start digit, 1 means it has, and 2 means it is locked on the target digit.
        int[] setCount = new int[toArr.Length];

        //初始处理（是否有相同数字）
        for (int i = 0; i < setCount.Length; i++)
        {
            // Pre-locks the leading digits that already match the target. Nothing is pre-locked
            // when starting from 0, so every digit rolls.
            if (toArr[i] == curoffArr[i] && currentJump != 0)
            {
                setCount[i] = 2;
                haveSetNumCount++;
            }
            else
            {
                break;
            }
        }

        //逐渐加大以及最终答案动画
        while (haveSetNumCount < toArr.Length)
        {
            // Rebuilds the digits from currentJump, which holds the digits parsed back from the
            // previous step.
            char[] curCharArr = currentJump.ToString().PadLeft(width, '0').ToCharArray();
            if (mJumpTemp)//彩金跳转
            {
                currentJump = (int)Mathf.Min(mJumpSpeed + currentJump, mToJumpValue);
                for (int i = 0; i < curCharArr.Length; i++)
                {
                    if (setCount[i] != 2)//没设置
                    {
                        curCharArr[i] += (char)1;
                        if (curCharArr[i] > '9' || curCharArr[i] < '0')
                            curCharArr[i] = (char)48;
                    }

                    //判断数字切换
                    if (i == haveSetNumCount)
                    {
                        // In this branch, only the leftmost unlocked digit can change state, so
                        // digits lock strictly from left to right while the digits to their right
                        // keep spinning.
                        if (curCharArr[i] == curoffArr[i] && setCount[i] == 0)
                        {
                            setCount[i] = 1;
                        }
                        if (curCharArr[i] == toArr[i] && setCount[i] == 1)
                        {
                            setCount[i] = 2;
                            haveSetNumCount++;
                        }
                    }
                }
            }
            else//普通跳转
            {

                // Every unlocked digit steps by one, wrapping 9 to 0, and each digit changes state
                // on its own. A digit first makes a full turn back to its start digit, then rolls
                // on to the target. For example, going from 3 to 5 passes 4…9, 0…3 (10 steps,
                // state 1), then 4 and 5, locking after 12 steps. A digit whose start equals its
                // target locks after 10 steps.
                for (int i = 0; i < curCharArr.Length; i++)
                {
                    int index = i;
                    if (setCount[index] != 2)//没设置
                    {
                        curCharArr[i] += (char)1;
                        if (curCharArr[i] > '9' || curCharArr[i] < '0')
                            curCharArr[i] = (char)48;

                        if ((57 - curCharArr[i]) + toArr[i] > 5 && setCount[index] == 2)
                        {
                            curCharArr[i] += (char)1;
                            if (curCharArr[i] > '9' || curCharArr[i] < '0')
                                curCharArr[i] = (char)48;
                        }

                    }

                    //判断数字切换
                    if (curCharArr[index] == curoffArr[index] && setCount[index] == 0)
                    {
                        setCount[index] = 1;
                    }
                    if (curCharArr[index] == toArr[index] && setCount[index] == 1)
                    {
                        setCount[index] = 2;
                        haveSetNumCount++;
                    }
                }
            }

            // Once every digit has locked, the last drawn step shows the target.
            SwitchStrToChar(curCharArr, true);

            // long.Parse holds any string of this width, so it always fits.
            currentJump = long.Parse(new string(curCharArr));
            yield return new WaitForSeconds(mJumpTime);
        }

        if (UIGame30Root.GetInstance() != null)
        {
            UIGame30Root.GetInstance().OpenOrCloseYesOrQuit(true);
        }
        // Makes the target the new current value, so a later BeginJump can start from it.
        mCurJumpValue = mToJumpValue;
    }
    #endregion


}
