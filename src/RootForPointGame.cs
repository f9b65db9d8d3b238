/*
 * Hand-written iterators and small helper objects that drive the table's UI animations.
 * ChipsAnimationIterator shows or hides eight chip images level by level, with a WaitForSeconds
 * pause after each change. JumpCounterIterator rolls a nine-digit counter up to
 * owner.mToJumpValue, one step per tick. The holder and updater classes carry a Text plus settings
 * for callbacks. Each iterator builds its private Steps generator on the first MoveNext and reads
 * its internal fields only then, so those fields must be set before that call. When Steps runs to
 * its end, it clears the owner's coroutine field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class RootForPointGame : MonoBehaviour
{
	private sealed class ChipsAnimationIterator : IEnumerator, IDisposable, IEnumerator<object>
	{
		internal GameObject chipsRoot;
		/// <summary>
		/// Holds the quarter, half, three-quarter and full marks of owner.mMaxGold; for example,
		/// 1000 gives 250, 500, 750 and 1000. Only four entries exist, so any level used to index
		/// this array must stay below 4.
		/// </summary>
		internal float[] thresholds;
		internal bool isRestoring;
		internal bool isSkipping;
		internal int levelIndex;
		internal int levelCount;
		internal int childIndex;
		internal float delaySeconds;
		internal int slotIndex;
		internal long potSnapshot;
		internal int quarterSlot;
		internal int halfSlot;
		internal int threeQuarterSlot;
		internal int chipsValue;
		internal int fadeIndex;
		internal int fadeOutIndex;
		internal int fadeOutQuarterIndex;
		internal int fadeOutHalfIndex;
		internal int fadeOutLastIndex;
		internal RootForPointGame owner;
		internal object currentObject;
		internal bool isDisposed;
		internal int stateIndex;
		private IEnumerator<object> steps;

		object IEnumerator<object>.Current
		{
			get
			{
				return currentObject;
			}
		}

		object IEnumerator.Current
		{
			get
			{
				return currentObject;
			}
		}

		/// <summary>
		/// A negative stateIndex means finished or disposed. The field starts at 0, so the first
		/// call runs. It is set to -1 while Steps advances and goes back to 1 only after a
		/// successful yield with no Dispose.
		/// </summary>
		public bool MoveNext()
		{
			if (stateIndex < 0)
			{
				return false;
			}
			stateIndex = -1;
			if (steps == null)
			{
				steps = Steps();
			}
			if (!steps.MoveNext())
			{
				return false;
			}
			currentObject = steps.Current;
			if (!isDisposed)
			{
				stateIndex = 1;
			}
			return true;
		}

		/// <summary>
		/// Marks the iterator finished, so the next MoveNext returns false without advancing Steps.
		/// </summary>
		public void Dispose()
		{
			isDisposed = true;
			stateIndex = -1;
		}

		public void Reset()
		{
			throw new NotSupportedException();
		}

		private IEnumerator<object> Steps()
		{
			chipsRoot.transform.localScale = new Vector3(1f, 1f, 1f);
			thresholds = new float[4] { owner.mMaxGold / 4L, owner.mMaxGold / 2L, owner.mMaxGold / 4L * 3L, owner.mMaxGold };
			if (!isRestoring)
			{
				// Skipping replays every level from 0; otherwise the fill resumes at
				// owner.curChipsLevel.
				levelIndex = isSkipping ? 0 : owner.curChipsLevel;
				for (; levelIndex < levelCount; levelIndex++)
				{
					// Children 1 to 8 are the chip slots; child 0 is never touched here.
					for (int i = 1; i <= 8; i++)
					{
						chipsRoot.transform.GetChild(i).gameObject.SetActive(false);
					}
					// Every level except the last fills all eight slots. The last level fills
					// pairs only as far as potSnapshot reaches its threshold. For example, with
					// thresholds[3] = 1000 and potSnapshot 600: slots 1-2 always, 3-4 (600 ≥ 250),
					// 5-6 (600 ≥ 500), but not 7-8 (600 < 750).
					if (levelCount - levelIndex > 1)
					{
						for (childIndex = 1; childIndex <= 8; childIndex++)
						{
							chipsRoot.transform.GetChild(childIndex).GetComponent<Image>().sprite = owner.phr(levelIndex + 1);
							chipsRoot.transform.GetChild(childIndex).gameObject.SetActive(true);
							yield return new WaitForSeconds(delaySeconds);
						}
					}
					else
					{
						for (slotIndex = 1; slotIndex <= 2; slotIndex++)
						{
							chipsRoot.transform.GetChild(slotIndex).GetComponent<Image>().sprite = owner.phr(levelIndex + 1);
							chipsRoot.transform.GetChild(slotIndex).gameObject.SetActive(true);
							yield return new WaitForSeconds(delaySeconds);
						}
						if (potSnapshot >= thresholds[levelIndex] / 4f)
						{
							for (quarterSlot = 3; quarterSlot <= 4; quarterSlot++)
							{
								chipsRoot.transform.GetChild(quarterSlot).GetComponent<Image>().sprite = owner.phr(levelIndex + 1);
								chipsRoot.transform.GetChild(quarterSlot).gameObject.SetActive(true);
								yield return new WaitForSeconds(delaySeconds);
							}
						}
						if (potSnapshot >= thresholds[levelIndex] / 2f)
						{
							for (halfSlot = 5; halfSlot <= 6; halfSlot++)
							{
								chipsRoot.transform.GetChild(halfSlot).GetComponent<Image>().sprite = owner.phr(levelIndex + 1);
								chipsRoot.transform.GetChild(halfSlot).gameObject.SetActive(true);
								yield return new WaitForSeconds(delaySeconds);
							}
						}
						if (potSnapshot >= thresholds[levelIndex] / 4f * 3f)
						{
							for (threeQuarterSlot = 7; threeQuarterSlot <= 8; threeQuarterSlot++)
							{
								chipsRoot.transform.GetChild(threeQuarterSlot).GetComponent<Image>().sprite = owner.phr(levelIndex + 1);
								chipsRoot.transform.GetChild(threeQuarterSlot).gameObject.SetActive(true);
								yield return new WaitForSeconds(delaySeconds);
							}
						}
					}
				}
				// After the loop, levelIndex equals levelCount if any level was run. A skip replay
				// leaves curChipsLevel unchanged.
				if (!isSkipping)
				{
					owner.curChipsLevel = levelIndex;
				}
			}
			else
			{
				// Restoring starts from owner.pjq applied to the number shown in ChipsCount, with
				// commas removed, and counts down to levelCount inclusive. int.Parse throws if the
				// cleaned text is not an integer that fits in an int.
				for (chipsValue = owner.pjq(int.Parse(chipsRoot.transform.Find("ChipsCount").GetComponent<Text>().text.Replace(",", string.Empty))); chipsValue >= levelCount; chipsValue--)
				{
					// Levels more than one above the target are emptied whole.
					if (chipsValue - levelCount > 1)
					{
						for (fadeIndex = 8; fadeIndex >= 1; fadeIndex--)
						{
							chipsRoot.transform.GetChild(fadeIndex).GetComponent<Image>().sprite = owner.phr(chipsValue);
							chipsRoot.transform.GetChild(fadeIndex).gameObject.SetActive(false);
							yield return new WaitForSeconds(delaySeconds);
						}
					}
					else
					{
						// A level at most one above levelCount is first shown full, then emptied
						// in pairs from the top. Slots 8-7 are always removed; 6-5 if the pot is
						// at most three quarters; 4-3 if at most half.
						for (int i = 1; i <= 8; i++)
						{
							chipsRoot.transform.GetChild(i).GetComponent<Image>().sprite = owner.phr(chipsValue);
							chipsRoot.transform.GetChild(i).gameObject.SetActive(true);
						}
						for (fadeOutIndex = 8; fadeOutIndex >= 7; fadeOutIndex--)
						{
							chipsRoot.transform.GetChild(fadeOutIndex).GetComponent<Image>().sprite = owner.phr(chipsValue);
							chipsRoot.transform.GetChild(fadeOutIndex).gameObject.SetActive(false);
							yield return new WaitForSeconds(delaySeconds);
						}
						if (potSnapshot <= thresholds[chipsValue] * 3f / 4f)
						{
							for (fadeOutQuarterIndex = 6; fadeOutQuarterIndex >= 5; fadeOutQuarterIndex--)
							{
								chipsRoot.transform.GetChild(fadeOutQuarterIndex).GetComponent<Image>().sprite = owner.phr(chipsValue);
								chipsRoot.transform.GetChild(fadeOutQuarterIndex).gameObject.SetActive(false);
								yield return new WaitForSeconds(delaySeconds);
							}
						}
						if (potSnapshot <= thresholds[chipsValue] / 2f)
						{
							for (fadeOutHalfIndex = 4; fadeOutHalfIndex >= 3; fadeOutHalfIndex--)
							{
								chipsRoot.transform.GetChild(fadeOutHalfIndex).GetComponent<Image>().sprite = owner.phr(chipsValue);
								chipsRoot.transform.GetChild(fadeOutHalfIndex).gameObject.SetActive(false);
								yield return new WaitForSeconds(delaySeconds);
							}
						}
						if (potSnapshot <= thresholds[chipsValue] / 4f)
						{
							// The condition > 1 removes only slot 2, so slot 1 stays visible even
							// when the pot is at or below a quarter.
							for (fadeOutLastIndex = 2; fadeOutLastIndex > 1; fadeOutLastIndex--)
							{
								chipsRoot.transform.GetChild(fadeOutLastIndex).GetComponent<Image>().sprite = owner.phr(chipsValue);
								chipsRoot.transform.GetChild(fadeOutLastIndex).gameObject.SetActive(false);
								yield return new WaitForSeconds(delaySeconds);
							}
						}
					}
				}
			}
			// Reached only when Steps runs to the end; after a Dispose, chipsCoroutine is left as
			// it was.
			owner.chipsCoroutine = null;
		}
	}

	/// <summary>
	/// digitLocks marks each position's state: 0 means rolling, 1 means it has come back to its
	/// starting digit, 2 means it is locked on the target digit. The loop ends once matchedDigits
	/// reaches nine locks.
	/// </summary>
	private sealed class JumpCounterIterator : IEnumerator, IDisposable, IEnumerator<object>
	{
		internal long currentJump;
		internal char[] targetDigits;
		internal char[] currentDigits;
		internal int matchedDigits;
		internal int[] digitLocks;
		internal char[] digits;
		internal RootForPointGame owner;
		internal object currentObject;
		internal bool isDisposed;
		internal int stateIndex;
		private IEnumerator<object> steps;

		object IEnumerator<object>.Current
		{
			get
			{
				return currentObject;
			}
		}

		object IEnumerator.Current
		{
			get
			{
				return currentObject;
			}
		}

		public bool MoveNext()
		{
			if (stateIndex < 0)
			{
				return false;
			}
			stateIndex = -1;
			if (steps == null)
			{
				steps = Steps();
			}
			if (!steps.MoveNext())
			{
				return false;
			}
			currentObject = steps.Current;
			if (!isDisposed)
			{
				stateIndex = 1;
			}
			return true;
		}

		public void Dispose()
		{
			isDisposed = true;
			stateIndex = -1;
		}

		public void Reset()
		{
			throw new NotSupportedException();
		}

		private IEnumerator<object> Steps()
		{
			currentJump = owner.mCurJumpValue;
			targetDigits = owner.mToJumpValue.ToString().PadLeft(9, '0').ToCharArray();
			currentDigits = owner.mCurJumpValue.ToString().PadLeft(9, '0').ToCharArray();
			matchedDigits = 0;
			digitLocks = new int[targetDigits.Length];
			// A leading run of equal digits is locked at once, stopping at the first mismatch. For
			// example, 000123450 moving to 000129999 locks the five leading digits. If the current
			// value is 0, nothing is locked, so every digit makes a full cycle.
			for (int i = 0; i < digitLocks.Length && currentJump != 0L; i++)
			{
				if (targetDigits[i] == currentDigits[i])
				{
					digitLocks[i] = 2;
					matchedDigits++;
					continue;
				}
				break;
			}
			while (matchedDigits < targetDigits.Length)
			{
				digits = currentJump.ToString().PadLeft(9, '0').ToCharArray();
				// With mJumpTemp set, a lock is checked only at position matchedDigits, so digits
				// settle left to right. A digit that passes its start before its turn must cycle
				// again. Without it, every position settles on its own schedule.
				if (owner.mJumpTemp)
				{
					for (int j = 0; j < digits.Length; j++)
					{
						if (digitLocks[j] != 2)
						{
							// Incrementing '9' gives ':', which is outside the digit range and
							// wraps to '0'. An unlocked digit needs ten ticks to return to its
							// start, then more to reach the target. Going from 3 to 5 takes 12
							// ticks; if the start equals the target, it takes 10.
							digits[j]++;
							digits[j] = ((digits[j] <= '9' && digits[j] >= '0') ? digits[j] : '0');
						}
						if (j != matchedDigits)
						{
							continue;
						}
						if (digits[j] == currentDigits[j] && digitLocks[j] == 0)
						{
							digitLocks[j] = 1;
						}
						if (digits[j] == targetDigits[j] && digitLocks[j] == 1)
						{
							digitLocks[j] = 2;
							matchedDigits++;
						}
					}
				}
				else
				{
					for (int k = 0; k < digits.Length; k++)
					{
						if (digitLocks[k] != 2)
						{
							digits[k]++;
							digits[k] = ((digits[k] <= '9' && digits[k] >= '0') ? digits[k] : '0');
						}
						if (digits[k] == currentDigits[k] && digitLocks[k] == 0)
						{
							digitLocks[k] = 1;
						}
						if (digits[k] == targetDigits[k] && digitLocks[k] == 1)
						{
							digitLocks[k] = 2;
							matchedDigits++;
						}
					}
				}
				// The display gets the new digits before the wait, so each tick is visible for
				// mJumpTime seconds.
				owner.pkr(digits, true);
				// Nine digits never exceed 999,999,999, so int.Parse fits the value.
				currentJump = int.Parse(new string(digits));
				yield return new WaitForSeconds(owner.mJumpTime);
			}
			// Snaps the stored value to the target and clears mJumpCor, but only on normal
			// completion.
			owner.mCurJumpValue = owner.mToJumpValue;
			owner.mJumpCor = null;
		}
	}

	private sealed class TextPositionHolder
	{
		internal Text target;

		internal void AssignAnchoredPosition(Vector2 position)
		{
			target.rectTransform.anchoredPosition = position;
		}

		internal Vector2 ReadAnchoredPosition()
		{
			return target.rectTransform.anchoredPosition;
		}
	}

	/// <summary>
	/// padNineDigits takes priority over useDisplayFormat; if neither is set, plain digits are
	/// shown. SetValue serves intermediate tween values, and RefreshPotText shows the final
	/// potValue.
	/// </summary>
	private sealed class PotTextUpdater
	{
		internal bool padNineDigits;
		internal bool useDisplayFormat;
		internal Text valueText;
		internal ActionCallback onChanged;
		internal long potValue;
		internal RootForPointGame owner;

		internal void SetValue(float value)
		{
			// Floors the value, then caps it at 999,999,999 so the padded text stays nine
			// characters. For example, 1234.9 becomes 1234, shown as "000001234". Negative values
			// are not capped.
			long shown = (long)Mathf.Floor(value);
			if (shown > 999999999L)
			{
				shown = 999999999L;
			}
			string text = shown.ToString();
			if (padNineDigits)
			{
				text = text.PadLeft(9, '0');
			}
			else if (useDisplayFormat)
			{
				text = MoneyFormatter.bdq(shown);
			}
			valueText.text = text;
			if (onChanged != null)
			{
				// Only SetValue notifies; RefreshPotText never calls onChanged.
				onChanged();
			}
		}

		internal void RefreshPotText()
		{
			// Clears mTablePotChange before writing the final text. potValue is not capped here.
			owner.mTablePotChange = null;
			if (padNineDigits)
			{
				valueText.text = potValue.ToString().PadLeft(9, '0');
			}
			else if (useDisplayFormat)
			{
				valueText.text = MoneyFormatter.bdq(potValue);
			}
			else
			{
				valueText.text = potValue.ToString();
			}
		}
	}

	/// <summary>
	/// Keeps a Text so a callback can hand it to owner.pjo later.
	/// </summary>
	private sealed class ChipsTextHolder
	{
		internal Text chipsText;
		internal RootForPointGame owner;

		internal void RefreshChipsText()
		{
			owner.pjo(chipsText);
		}
	}

	private sealed partial class SpineAnimationIterator : IEnumerator, IDisposable, IEnumerator<object>
	{
		internal Spine.AnimationState ShuffleAnimation;
		internal RootForPointGame Owner;
		internal object CurrentValue;
		internal bool DisposeRequested;
		internal int State;
	}
}
