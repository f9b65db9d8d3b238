/*
 * Runs coroutine UI animations for this game view. ChipsAnimation shows or hides eight chip slots
 * level by level, using a level count and the current chip amount. JumpAnimation rolls a
 * nine-digit counter from its current value to its target value. ShuffleSoundRoutine times a Spine
 * animation with repeated sound cues. Each coroutine sets its own handle field (chipsCoroutine,
 * mJumpCor, xipaiCoroutine) to null when it ends. Small nested classes hold a Text plus state, so
 * their methods can move it, write a formatted number into it, or refresh it through the owner.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

public partial class UIGame5Root : MonoBehaviour
{
	/// <summary>
	/// Values 0 and 1 are the back and front faces, and 2 to 7 are the one-to-six point faces.
	/// </summary>
	public enum CardFace
	{
		Card_Back = 0,
		Card_Front = 1,
		Card_Point_One = 2,
		Card_Point_Two = 3,
		Card_Point_Three = 4,
		Card_Point_Four = 5,
		Card_Point_Five = 6,
		Card_Point_Six = 7,
	}

	/// <summary>
	/// ScoreTextUpdater calls this after each value it writes through DisplayFloatValue.
	/// </summary>
	public delegate void UpdateCallback();

	/// <summary>
	/// Children 1 to 8 of ChipsRoot are the chip slots, and child 0 is never touched. One mode
	/// raises the level toward targetLevel, and the other reads the shown count and lowers it.
	/// </summary>
	private IEnumerator ChipsAnimation(GameObject ChipsRoot, long currentChips, int targetLevel, bool readChipsFromText, bool resetLevel, float stepDelay)
	{
		ChipsRoot.transform.localScale = new Vector3(1, 1, 1);
		// The quarter, half, three-quarter and full points of mMaxGold. For example, mMaxGold 4000
		// gives 1000, 2000, 3000 and 4000.
		float[] chipThresholds = new float[]
		{
			mMaxGold / 4,
			mMaxGold / 2,
			mMaxGold / 4 * 3,
			mMaxGold
		};
		if (!readChipsFromText)
		{
			// With resetLevel the count starts at 0, and curChipsLevel is neither read nor
			// updated.
			int level = resetLevel ? 0 : curChipsLevel;
			while (level < targetLevel)
			{
				// All slots are hidden before each level is drawn, so sprites left over from a
				// lower level never mix with the new ones.
				for (int slot = 1; slot <= 8; slot++)
				{
					ChipsRoot.transform.GetChild(slot).gameObject.SetActive(false);
				}
				// Every level below the last fills all eight slots. The last level always shows
				// slots 1 and 2, then the pairs 3-4, 5-6 and 7-8 as currentChips reaches a
				// quarter, a half and three quarters of that level's threshold. With threshold
				// 1000 and currentChips 600, the checks against 250 and 500 pass and the one
				// against 750 fails, so six slots show.
				if (targetLevel - level > 1)
				{
					for (int childIndex = 1; childIndex <= 8; childIndex++)
					{
						ChipsRoot.transform.GetChild(childIndex).GetComponent<Image>().sprite = gec(level + 1);
						ChipsRoot.transform.GetChild(childIndex).gameObject.SetActive(true);
						yield return new WaitForSeconds(stepDelay);
					}
				}
				else
				{
					for (int pointIndex = 1; pointIndex <= 2; pointIndex++)
					{
						ChipsRoot.transform.GetChild(pointIndex).GetComponent<Image>().sprite = gec(level + 1);
						ChipsRoot.transform.GetChild(pointIndex).gameObject.SetActive(true);
						yield return new WaitForSeconds(stepDelay);
					}
					if (currentChips >= chipThresholds[level] / 4f)
					{
						for (int quarterSlotIndex = 3; quarterSlotIndex <= 4; quarterSlotIndex++)
						{
							ChipsRoot.transform.GetChild(quarterSlotIndex).GetComponent<Image>().sprite = gec(level + 1);
							ChipsRoot.transform.GetChild(quarterSlotIndex).gameObject.SetActive(true);
							yield return new WaitForSeconds(stepDelay);
						}
					}
					if (currentChips >= chipThresholds[level] / 2f)
					{
						for (int halfSlotIndex = 5; halfSlotIndex <= 6; halfSlotIndex++)
						{
							ChipsRoot.transform.GetChild(halfSlotIndex).GetComponent<Image>().sprite = gec(level + 1);
							ChipsRoot.transform.GetChild(halfSlotIndex).gameObject.SetActive(true);
							yield return new WaitForSeconds(stepDelay);
						}
					}
					if (currentChips >= chipThresholds[level] / 4f * 3f)
					{
						for (int threeQuarterSlotIndex = 7; threeQuarterSlotIndex <= 8; threeQuarterSlotIndex++)
						{
							ChipsRoot.transform.GetChild(threeQuarterSlotIndex).GetComponent<Image>().sprite = gec(level + 1);
							ChipsRoot.transform.GetChild(threeQuarterSlotIndex).gameObject.SetActive(true);
							yield return new WaitForSeconds(stepDelay);
						}
					}
				}
				level += 1;
			}
			if (!resetLevel)
			{
				curChipsLevel = level;
			}
		}
		else
		{
			// The count text has its commas removed before int.Parse, which throws on non-numeric
			// text. The parsed value goes through ggf, and the result serves as the descending
			// level counter and as the chipThresholds index.
			int displayedChips = ggf(int.Parse(ChipsRoot.transform.Find("ChipsCount").GetComponent<Text>().text.Replace(",", string.Empty)));
			while (displayedChips >= targetLevel)
			{
				if (displayedChips - targetLevel > 1)
				{
					// Before the last step, slots are hidden from 8 down to 1, one per delay.
					for (int fallingSlotIndex = 8; fallingSlotIndex >= 1; fallingSlotIndex--)
					{
						ChipsRoot.transform.GetChild(fallingSlotIndex).GetComponent<Image>().sprite = gec(displayedChips);
						ChipsRoot.transform.GetChild(fallingSlotIndex).gameObject.SetActive(false);
						yield return new WaitForSeconds(stepDelay);
					}
				}
				else
				{
					// On the last step all eight slots are shown again. Pairs are then removed
					// from the top as currentChips is at or below three quarters, a half and a
					// quarter of the threshold.
					for (int slot = 1; slot <= 8; slot++)
					{
						ChipsRoot.transform.GetChild(slot).GetComponent<Image>().sprite = gec(displayedChips);
						ChipsRoot.transform.GetChild(slot).gameObject.SetActive(true);
					}
					for (int fullSlotIndex = 8; fullSlotIndex >= 7; fullSlotIndex--)
					{
						ChipsRoot.transform.GetChild(fullSlotIndex).GetComponent<Image>().sprite = gec(displayedChips);
						ChipsRoot.transform.GetChild(fullSlotIndex).gameObject.SetActive(false);
						yield return new WaitForSeconds(stepDelay);
					}
					if (currentChips <= chipThresholds[displayedChips] * 3f / 4f)
					{
						for (int upperSlotIndex = 6; upperSlotIndex >= 5; upperSlotIndex--)
						{
							ChipsRoot.transform.GetChild(upperSlotIndex).GetComponent<Image>().sprite = gec(displayedChips);
							ChipsRoot.transform.GetChild(upperSlotIndex).gameObject.SetActive(false);
							yield return new WaitForSeconds(stepDelay);
						}
					}
					if (currentChips <= chipThresholds[displayedChips] / 2f)
					{
						for (int midSlotIndex = 4; midSlotIndex >= 3; midSlotIndex--)
						{
							ChipsRoot.transform.GetChild(midSlotIndex).GetComponent<Image>().sprite = gec(displayedChips);
							ChipsRoot.transform.GetChild(midSlotIndex).gameObject.SetActive(false);
							yield return new WaitForSeconds(stepDelay);
						}
					}
					if (currentChips <= chipThresholds[displayedChips] / 4f)
					{
						for (int lowSlotIndex = 2; lowSlotIndex > 1; lowSlotIndex--)
						{
							ChipsRoot.transform.GetChild(lowSlotIndex).GetComponent<Image>().sprite = gec(displayedChips);
							ChipsRoot.transform.GetChild(lowSlotIndex).gameObject.SetActive(false);
							yield return new WaitForSeconds(stepDelay);
						}
					}
				}
				displayedChips -= 1;
			}
		}
		chipsCoroutine = null;
	}

	/// <summary>
	/// Each tick adds one to every unsettled digit of the zero-padded nine-digit value, with 9
	/// wrapping to 0. It then shows the digits through ghg and waits mJumpTime. Digit state 0 means
	/// the digit has not yet come back to its start digit, 1 means it has, and 2 means it is
	/// settled.
	/// </summary>
	public IEnumerator JumpAnimation()
	{
		long jumpValue = mCurJumpValue;

		char[] targetDigits = mToJumpValue.ToString().PadLeft(9, '0').ToCharArray();
		char[] startDigits = mCurJumpValue.ToString().PadLeft(9, '0').ToCharArray();

		int matchedCount = 0;
		int[] digitStates = new int[targetDigits.Length];
		// Leading digits that already match settle at once, stopping at the first difference. For
		// 000123456 toward 000124000, five digits settle. A current value of 0 settles none.
		for (int i = 0; i < digitStates.Length; i++)
		{
			if (jumpValue != 0)
			{
				if (targetDigits[i] == startDigits[i])
				{
					digitStates[i] = 2;
					matchedCount += 1;
				}
				else
				{
					break;
				}
			}
			else
			{
				break;
			}
		}

		while (matchedCount < targetDigits.Length)
		{
			char[] workDigits = jumpValue.ToString().PadLeft(9, '0').ToCharArray();
			// With mJumpTemp, only the digit at index matchedCount can change state, so digits
			// settle strictly left to right. A digit must come back around to its start digit
			// before it can stop on its target. Start 3 with target 5 takes 10 ticks to return to
			// 3 and 2 more to reach 5. A digit whose target equals its start settles after a full
			// ten-tick turn, because both checks pass in that same tick.
			if (mJumpTemp)
			{
				for (int i = 0; i < workDigits.Length; i++)
				{
					if (digitStates[i] != 2)
					{
						workDigits[i]++;
						workDigits[i] = ((workDigits[i] < '0' || workDigits[i] > '9') ? '0' : workDigits[i]);
					}
					if (i == matchedCount)
					{
						if (workDigits[i] == startDigits[i] && digitStates[i] == 0)
						{
							digitStates[i] = 1;
						}
						if (workDigits[i] == targetDigits[i] && digitStates[i] == 1)
						{
							digitStates[i] = 2;
							matchedCount += 1;
						}
					}

				}
			}
			else
			{
				for (int i = 0; i < workDigits.Length; i++)
				{
					if (digitStates[i] != 2)
					{
						workDigits[i]++;
						workDigits[i] = ((workDigits[i] < '0' || workDigits[i] > '9') ? '0' : workDigits[i]);
						if ((57 - workDigits[i] + targetDigits[i]) > 5 && digitStates[i] == 2)
						{
							workDigits[i]++;
							workDigits[i] = ((workDigits[i] < '0' || workDigits[i] > '9') ? '0' : workDigits[i]);
						}
					}
					if (workDigits[i] == startDigits[i] && digitStates[i] == 0)
					{
						digitStates[i] = 1;
					}
					if (workDigits[i] == targetDigits[i] && digitStates[i] == 1)
					{
						digitStates[i] = 2;
						matchedCount += 1;
					}
				}
			}
			ghg(workDigits, true);
			// Nine digits never exceed int range, so the parse cannot overflow.
			jumpValue = int.Parse(new string(workDigits));
			yield return new WaitForSeconds(mJumpTime);
		}
		// The stored current value is set exactly to the target once every digit has settled.
		mCurJumpValue = mToJumpValue;
		mJumpCor = null;
	}

	/// <summary>
	/// After 4 s it activates mGame4CutdownRoot and plays its "xipai" animation once on track 0. It
	/// then plays the DOMINO_SHUFFLE_CARD sound four times, spaced 0.6, 0.6 and 0.4 s apart.
	/// </summary>
	private IEnumerator ShuffleSoundRoutine()
	{
		yield return new WaitForSeconds(4f);
		mGame4CutdownRoot.SetActive(true);
		Spine.AnimationState skeletonState = mGame4CutdownRoot.GetComponent<SkeletonAnimation>().AnimationState;
		skeletonState.SetAnimation(0, "xipai", false);
		LMMonoSingleton<SoundManager>.GetInstance().cbo(LMMonoSingleton<LocManager>.GetInstance().buy(DominoEvent.DOMINO_SHUFFLE_CARD));
		yield return new WaitForSeconds(0.6f);
		LMMonoSingleton<SoundManager>.GetInstance().cbo(LMMonoSingleton<LocManager>.GetInstance().buy(DominoEvent.DOMINO_SHUFFLE_CARD));
		yield return new WaitForSeconds(0.6f);
		LMMonoSingleton<SoundManager>.GetInstance().cbo(LMMonoSingleton<LocManager>.GetInstance().buy(DominoEvent.DOMINO_SHUFFLE_CARD));
		yield return new WaitForSeconds(0.4f);
		LMMonoSingleton<SoundManager>.GetInstance().cbo(LMMonoSingleton<LocManager>.GetInstance().buy(DominoEvent.DOMINO_SHUFFLE_CARD));
		xipaiCoroutine = null;
	}

	/// <summary>
	/// Reads and writes the anchoredPosition of the Text's RectTransform. ReadAnchoredPosition and
	/// ApplyAnchoredPosition only forward to the Fetch and Assign methods.
	/// </summary>
	private sealed class AnchorPositionTarget
	{
		internal Text target;

		internal Vector2 FetchAnchoredPosition()
		{
			return target.rectTransform.anchoredPosition;
		}

		internal void AssignAnchoredPosition(Vector2 position)
		{
			target.rectTransform.anchoredPosition = position;
		}

		internal Vector2 ReadAnchoredPosition()
		{
			return FetchAnchoredPosition();
		}

		internal void ApplyAnchoredPosition(Vector2 position)
		{
			AssignAnchoredPosition(position);
		}
	}

	/// <summary>
	/// DisplayFloatValue floors the value and caps it at 999999999, so the nine-digit padding never
	/// grows past nine characters. Zero-padding takes precedence over grouped formatting. With
	/// padding on, 1234.7 shows as 000001234. ShowStoredValue writes targetValue exactly and clears
	/// owner.mTablePotChange, but it neither caps the value nor calls onChanged.
	/// </summary>
	private sealed class ScoreTextUpdater
	{
		internal bool padWithZeros;
		internal bool useGroupedFormat;
		internal Text valueText;
		internal UpdateCallback onChanged;
		internal long targetValue;
		internal UIGame5Root owner;

		internal void DisplayFloatValue(float value)
		{
			long shown = (long)Mathf.Floor(value);
			if (shown > 999999999L)
			{
				shown = 999999999L;
			}
			string text = shown.ToString();
			if (padWithZeros)
			{
				text = text.PadLeft(9, '0');
			}
			else if (useGroupedFormat)
			{
				text = MoneyFormatter.bdq(shown);
			}
			valueText.text = text;
			if (onChanged != null)
			{
				onChanged();
			}
		}

		internal void ApplyFloatValue(float value)
		{
			DisplayFloatValue(value);
		}

		internal void ShowStoredValue()
		{
			owner.mTablePotChange = null;
			if (padWithZeros)
			{
				valueText.text = targetValue.ToString().PadLeft(9, '0');
			}
			else if (useGroupedFormat)
			{
				valueText.text = MoneyFormatter.bdq(targetValue);
			}
			else
			{
				valueText.text = targetValue.ToString();
			}
		}

		internal void ShowTargetValue()
		{
			ShowStoredValue();
		}
	}

	/// <summary>
	/// Both methods do the same thing: they pass labelText to owner.ggd.
	/// </summary>
	private sealed class LabelRefresher
	{
		internal Text labelText;
		internal UIGame5Root owner;

		internal void RefreshLabel()
		{
			owner.ggd(labelText);
		}

		internal void RefreshLabelText()
		{
			owner.ggd(labelText);
		}
	}
}
