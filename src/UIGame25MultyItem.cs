/*
 * Animates one vertical strip of seven items, each showing a gem sprite and a multiplier sprite
 * chosen by the same index. StartSpinTween(true) lifts the content, moves it back to 0, and then
 * MoveStart13 steps every item down one slot per 0.05 s tween, wrapping the bottom item to the top
 * and counting steps in jiluNum. After 84 steps, or at the step armed by PauseReelAt, the result
 * sprites are placed. MoveStart11 then runs three more steps before a bounce reports to the root.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIGame25MultyItem : MonoBehaviour
{
	[SerializeField]
	private Transform[] item;

	[SerializeField]
	private Image[] results;

	[SerializeField]
	private Transform content;

	private static System.Random random;

	private Vector2 start1 = new Vector2(102f, 211f);

	private Vector2 end1 = new Vector2(102f, -647f);

	private readonly int endValue = -790;

	private readonly int startValue = 211;

	/// <summary>
	/// Slot heights from top to bottom. Between steps, item k rests at localY[k], and localY[7] is
	/// where an item goes just before it wraps.
	/// </summary>
	private int[] localY = new int[8] { 211, 68, -75, -218, -361, -504, -647, -790 };

	private int[] rangeImg = new int[40];

	private int[] resultImg = new int[3];

	private float speed;

	private float delayTime;

	private Tween t1;

	private int jiluNum;

	private int pauseNum;

	private bool SkipA;

	private List<Tween> _curTweenerList = new List<Tween>();

	private float time = 0.05f;

	private readonly int quanshu = 12;

	private void Update()
	{
	}

	private void MoveStart13()
	{
		for (int i = 0; i < 7; i++)
		{
			int p = i;
			// Only the last item's tween drives the loop. When it finishes, that item jumps to the
			// top and the array rotates so it becomes item[0], which keeps item[k] at localY[k].
			t1 = item[i].DOLocalMoveY(localY[p + 1], time).SetEase(Ease.InQuad).OnComplete(delegate
			{
				if (p == 6)
				{
					item[p].localPosition = start1;
					Transform last = item[item.Length - 1];
					for (int num = item.Length - 1; num > 0; num--)
					{
						item[num] = item[num - 1];
					}
					item[0] = last;
					jiluNum++;
					// quanshu * 7 gives 84 steps with no pause. The results go on item[6], item[0]
					// and item[1]; after MoveStart11's three steps they sit at y -75, -218 and
					// -361, in order.
					if (jiluNum == quanshu * 7)
					{
						jiluNum = 0;
						item[6].Find("ImageBk").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Gem[resultImg[0]];
						item[6].Find("ImageBk/Image").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Multiple[resultImg[0]];
						item[0].Find("ImageBk").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Gem[resultImg[1]];
						item[0].Find("ImageBk/Image").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Multiple[resultImg[1]];
						item[1].Find("ImageBk").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Gem[resultImg[2]];
						item[1].Find("ImageBk/Image").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Multiple[resultImg[2]];
						MoveStart11();
					}
					else
					{
						if (jiluNum < rangeImg.Length)
						{
							// Shows rangeImg[jiluNum] on the item now at index 6; past 40 steps,
							// no sprite changes.
							item[p].Find("ImageBk").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Gem[rangeImg[jiluNum]];
							item[p].Find("ImageBk/Image").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Multiple[rangeImg[jiluNum]];
						}
						if (SkipA && jiluNum == pauseNum)
						{
							jiluNum = 0;
							item[6].Find("ImageBk").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Gem[resultImg[0]];
							item[6].Find("ImageBk/Image").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Multiple[resultImg[0]];
							item[0].Find("ImageBk").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Gem[resultImg[1]];
							item[0].Find("ImageBk/Image").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Multiple[resultImg[1]];
							item[1].Find("ImageBk").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Gem[resultImg[2]];
							item[1].Find("ImageBk/Image").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Multiple[resultImg[2]];
							MoveStart11();
						}
						else
						{
							MoveStart13();
						}
					}
				}
			});
			_curTweenerList.Add(t1);
		}
	}

	private void MoveStartA13()
	{
		content.DOLocalMoveY(0f, 0.05f).SetEase(Ease.InQuad).OnComplete(Bounce);
	}

	private void Bounce()
	{
		MoveStart13();
	}

	private void AniComplete()
	{
		UIGame25Root.Instance().SomeAniComplete(base.name);
	}

	public void ApplyResultSymbols(int[] values)
	{
		resultImg[0] = values[0];
		resultImg[1] = values[1];
		resultImg[2] = values[2];
	}

	public void SetDelayTime(float time)
	{
		delayTime = time;
	}

	public void SetRangeSymbolsFrom(int[] values)
	{
		// Copies into the 40-entry rangeImg, so longer input throws IndexOutOfRangeException.
		for (int i = 0; i < values.Length; i++)
		{
			rangeImg[i] = values[i];
		}
	}

	public void StartSpinTween(bool isStart)
	{
		jiluNum = 0;
		_curTweenerList.ForEach(delegate(Tween tween)
		{
			tween.Kill();
		});
		_curTweenerList.Clear();
		if (isStart)
		{
			// Killing old tweens and resetting the counter first keeps two loops from running at
			// once. A start lifts the content by 30 after delayTime; a stop dips it by 30 and
			// back, then AniComplete reports this object's name.
			t1 = content.DOLocalMoveY(30f, 0.3f).SetEase(Ease.InQuad).SetDelay(delayTime)
				.OnComplete(MoveStartA13);
		}
		else
		{
			t1 = content.DOLocalMoveY(-30f, 0.3f).SetLoops(2, LoopType.Yoyo).OnComplete(AniComplete);
		}
		_curTweenerList.Add(t1);
	}

	/// <summary>
	/// Only a false status acts. It arms an early stop at num + 14 steps (num 3 stops at step 17)
	/// and resumes all tweens. If jiluNum is already past that step, the reel runs on to 84.
	/// </summary>
	public void PauseReelAt(bool status, int num)
	{
		if (!status)
		{
			SkipA = !status;
			pauseNum = num + 14;
			_curTweenerList.ForEach(delegate(Tween tween)
			{
				tween.Play();
			});
		}
	}

	public void StopAllTweens()
	{
		SkipA = false;
		jiluNum = 0;
		_curTweenerList.ForEach(delegate(Tween tween)
		{
			tween.Kill();
		});
		_curTweenerList.Clear();
	}

	private void MoveStart11()
	{
		for (int i = 0; i < 7; i++)
		{
			int p = i;
			t1 = item[i].DOLocalMoveY(localY[p + 1], time).SetEase(Ease.InQuad).OnComplete(delegate
			{
				if (p == 6)
				{
					item[p].localPosition = start1;
					Transform last = item[item.Length - 1];
					for (int num = item.Length - 1; num > 0; num--)
					{
						item[num] = item[num - 1];
					}
					item[0] = last;
					jiluNum++;
					if (jiluNum == 3)
					{
						StartSpinTween(isStart: false);
					}
					else
					{
						MoveStart11();
					}
				}
			});
			_curTweenerList.Add(t1);
		}
	}

	private void Start()
	{
		for (int i = 0; i < item.Length; i++)
		{
			// The first sprites come from rangeImg, so SetRangeSymbolsFrom has to run before Start
			// for the strip to show the chosen symbols.
			item[i].Find("ImageBk").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Gem[rangeImg[i]];
			item[i].Find("ImageBk/Image").GetComponent<Image>().sprite = UIGame25Root.Instance().m_Multiple[rangeImg[i]];
		}
	}
}
