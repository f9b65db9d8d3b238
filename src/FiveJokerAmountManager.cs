/*
 * Rolls numbers shown in two rows of FiveJokerAnimation digit slots, one online and one local,
 * from an old value to a new one. Each row keeps its last requested value in startOnline or
 * startLocal. The Set and Change methods start a roll coroutine from that stored value and
 * overwrite it at once. The roll routines split both values into digits, ones digit first, and
 * pass each changed slot its old and new digit through BeginDigitRoll; the slot animates itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FiveJokerAmountManager : MonoBehaviour
{
    /// <summary>
    /// Slot 0 shows the ones digit, slot 1 the tens, and so on, so each array needs as many slots
    /// as the longest value it shows.
    /// </summary>
    [SerializeField] private FiveJokerAnimation[] onlineBouns;
    [SerializeField] private FiveJokerAnimation[] localBounS;
    /// <summary>
    /// These are updated before any animation ends, so a quick second call rolls from the newest
    /// value rather than from what is on screen.
    /// </summary>
    private int startOnline = 0, startLocal = 0;


    /// <summary>
    /// Writes the string into the online slots with no animation and zeroes the higher slots, then
    /// after one second rolls down to 0. For "305", slot 2 gets 3, slot 1 gets 0 and slot 0 gets 5.
    /// An empty or non-numeric string makes int.Parse throw.
    /// </summary>
    public IEnumerator OnlineDigitsRoutine(string digits)
    {
        string digitText = string.Empty;
        for (int i = 0; i < digits.Length; i++)
        {
            onlineBouns[digits.Length - 1 - i].SetDisplayedDigit(digits[i].ToString());
            digitText += digits[i];
        }
        for (int i = digits.Length; i < onlineBouns.Length; i++)
        {
            onlineBouns[i].SetDisplayedDigit("0");
        }

        startOnline = int.Parse(digitText);
        yield return new WaitForSeconds(1f);
        // If the string was all zeros, the values match and nothing rolls.
        ChangeOnlineValue(0);
    }

    public void SetLocalValue(int value)
    {
        if (startLocal != value)
        {
            // The coroutine takes the old value as its argument before the field is overwritten.
            StartCoroutine(LocalRollRoutine(startLocal, value));
            startLocal = value;
        }
    }

    void Start()
    {
    }

    public void SetOnlineValue(int value)
    {
        if (startOnline != value)
        {
            StartCoroutine(OnlineRollRoutine(startOnline, value));
            startOnline = value;
        }
    }

    public void ChangeLocalValue(int value)
    {
        if (startLocal != value)
        {
            StartCoroutine(LocalRollRoutine(startLocal, value));
            startLocal = value;
        }
    }

    public void ChangeOnlineValue(int value)
    {
        if (startOnline != value)
        {
            StartCoroutine(OnlineRollRoutine(startOnline, value));
            startOnline = value;
        }
    }

    /// <summary>
    /// Padding to nine characters and then reversing puts the ones digit at index 0. curNum holds
    /// the new value's digits and targetNum the old one's, so each slot rolls from targetNum[i] to
    /// curNum[i].
    /// </summary>
    public IEnumerator LocalRollRoutine(int fromValue = 0, int toValue = 9999, int textHeight = 35)
    {
        char[] curNum = toValue.ToString().PadLeft(9, '0').ToCharArray();
        char[] targetNum = fromValue.ToString().PadLeft(9, '0').ToCharArray();

        System.Array.Reverse(curNum);
        System.Array.Reverse(targetNum);

        var otherLength = 0;
        // Only slots up to the highest differing digit roll. From 120 to 135, index 1 is the first
        // difference found, so otherLength is 2: the ones slot rolls 0 to 5, the tens slot 2 to 3,
        // and the hundreds slot is untouched.
        for (int i = 8; i >= 0; i--)
        {
            if (curNum[i] != targetNum[i])
            {
                otherLength = i + 1;
                break;
            }
        }
        // The direction comes from the whole numbers, so every slot turns the same way. From 19 to
        // 20, the ones slot wraps upward from 9 to 0.
        bool isUp;
        if (fromValue < toValue)
        {
            isUp = true;
        }
        else
        {
            isUp = false;
        }
        for (int i = 0; i < otherLength; i++)
        {
            localBounS[i].BeginDigitRoll(int.Parse(targetNum[i].ToString()), int.Parse(curNum[i].ToString()), isUp, textHeight);
        }
        // This only delays the end of this coroutine; each slot animates in its own coroutine.
        yield return new WaitForSeconds(1f);
    }

    public IEnumerator StartOnlineDigitsRoutine(string digits) => OnlineDigitsRoutine(digits);

    public IEnumerator OnlineNumberRoutine(int fromValue = 0, int toValue = 9999, int textHeight = 40)
    {
        bool isUp;
        if (fromValue < toValue)
        {
            isUp = true;
        }
        else
        {
            isUp = false;
        }
        char[] curNum = toValue.ToString().PadLeft(9, '0').ToCharArray();
        char[] targetNum = fromValue.ToString().PadLeft(9, '0').ToCharArray();

        System.Array.Reverse(curNum);
        System.Array.Reverse(targetNum);

        var otherLength = 0;
        for (int i = 8; i >= 0; i--)
        {
            if (curNum[i] != targetNum[i])
            {
                otherLength = i + 1;
                break;
            }
        }

        for (int i = 0; i < otherLength; i++)
        {
            onlineBouns[i].BeginDigitRoll(int.Parse(targetNum[i].ToString()), int.Parse(curNum[i].ToString()), isUp, textHeight);
        }
        yield return new WaitForSeconds(1f);
    }

    public IEnumerator LocalNumberRoutine(int fromValue = 0, int toValue = 9999, int textHeight = 35)
    {
        bool isUp;
        if (fromValue < toValue)
        {
            isUp = true;
        }
        else
        {
            isUp = false;
        }
        char[] curNum = toValue.ToString().PadLeft(9, '0').ToCharArray();
        char[] targetNum = fromValue.ToString().PadLeft(9, '0').ToCharArray();

        System.Array.Reverse(curNum);
        System.Array.Reverse(targetNum);

        var otherLength = 0;
        for (int i = 8; i >= 0; i--)
        {
            if (curNum[i] != targetNum[i])
            {
                otherLength = i + 1;
                break;
            }
        }

        for (int i = 0; i < otherLength; i++)
        {
            localBounS[i].BeginDigitRoll(int.Parse(targetNum[i].ToString()), int.Parse(curNum[i].ToString()), isUp, textHeight);
        }
        yield return new WaitForSeconds(1f);
    }

    public IEnumerator OnlineRollRoutine(int fromValue = 0, int toValue = 9999, int textHeight = 40)
    {
        bool isUp;
        if (fromValue < toValue)
        {
            isUp = true;
        }
        else
        {
            isUp = false;
        }
        char[] curNum = toValue.ToString().PadLeft(9, '0').ToCharArray();
        char[] targetNum = fromValue.ToString().PadLeft(9, '0').ToCharArray();

        System.Array.Reverse(curNum);
        System.Array.Reverse(targetNum);

        var otherLength = 0;
        for (int i = 8; i >= 0; i--)
        {
            if (curNum[i] != targetNum[i])
            {
                otherLength = i + 1;
                break;
            }
        }

        for (int i = 0; i < otherLength; i++)
        {
            onlineBouns[i].BeginDigitRoll(int.Parse(targetNum[i].ToString()), int.Parse(curNum[i].ToString()), isUp, textHeight);
        }
        yield return new WaitForSeconds(1f);
    }

    void Update()
    {

    }
}
