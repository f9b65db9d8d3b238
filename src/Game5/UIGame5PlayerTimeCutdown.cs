/*
 * Runs a turn countdown on a filled Image whose fillAmount rises from 0 to 1 as time elapses,
 * recoloring it as it goes. StartCountdown or StartCountdownAt records a backdated start time and
 * the total duration, then enables the object. Update then recomputes the fill each frame from
 * Time.realtimeSinceStartup, so Time.timeScale has no effect, and hides everything once the
 * duration passes. In the last three seconds it makes one flag-guarded call into SoundManager and
 * UIGame5Root. StopCountdown and StopCountdownAndHide end it early.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Game5
{
	public class UIGame5PlayerTimeCutdown : MonoBehaviour
	{
		private void OnDestroy()
		{
			this.mCutTimeImage2 = null;
		}

		private void Update()
		{
			if (this.mIsStartFillAmount)
			{
				// Once elapsed time passes the total, the image and this object are hidden, which
				// also stops Update until the next start.
				if (Time.realtimeSinceStartup - this.mStartChangeTime > this.mTotalTime)
				{
					this.mIsStartFillAmount = false;
					this.mCutTimeImage2.gameObject.SetActive(false);
					base.gameObject.SetActive(false);
					return;
				}
				// Fill is elapsed time divided by total time, so it grows toward 1 as time runs
				// out.
				this.mCutTimeImage2.fillAmount = (Time.realtimeSinceStartup - this.mStartChangeTime) / this.mTotalTime;
				this.ApplyFillColor();
				// Fires once when remaining time drops to 3 s or less. A countdown started with 3
				// s or less left fires on its first frame. Each start resets the flag and each
				// stop sets it.
				if (!this.mIsPlayrLastThreeSound && this.mTotalTime - (Time.realtimeSinceStartup - this.mStartChangeTime) <= 3f)
				{
					LMMonoSingleton<SoundManager>.GetInstance().cbo(LMMonoSingleton<LocManager>.GetInstance().buy(DominoEvent.DOMINO_TIME_OUT));
					this.mIsPlayrLastThreeSound = true;
					UIGame5Root.gea().gfz();
				}
			}
		}

		/// <summary>
		/// Elapsed time is rebuilt from the two millisecond values, so a countdown can resume
		/// part-way through. Example: totalMs 15000 and remainingMs 9000 give a start 6 s in the
		/// past, mTotalTime 15 and a fill of 1 - 0.6 = 0.4. ApplyFillColor then tints that 60% of
		/// the way from blueColor to yellowColor.
		/// </summary>
		public void StartCountdown(int remainingMs, int totalMs)
		{
			this.mStartChangeTime = Time.realtimeSinceStartup - (totalMs - remainingMs) / 1000f;
			this.mTotalTime = totalMs / 1000f;
			base.gameObject.SetActive(true);
			this.mCutTimeImage2.gameObject.SetActive(true);
			this.mCutTimeImage2.fillAmount = 1f - remainingMs / (float)totalMs * 1f;
			this.ApplyFillColor();
			this.mIsStartFillAmount = true;
			this.mIsPlayrLastThreeSound = false;
		}

		/// <summary>
		/// Same color bands as ApplyFillColor.
		/// </summary>
		public void RefreshFillColor()
		{
			if (this.mCutTimeImage2.fillAmount >= UIGame5PlayerTimeCutdown._75_p)
			{
				this.mCutTimeImage2.color = UIGame5PlayerTimeCutdown.redColor;
				return;
			}
			if (this.mCutTimeImage2.fillAmount >= 0.5f)
			{
				this.mCutTimeImage2.color = UIGame5PlayerTimeCutdown.yellowColor;
				this.mCutTimeImage2.color = Color.Lerp(UIGame5PlayerTimeCutdown.yellowColor, UIGame5PlayerTimeCutdown.redColor, (this.mCutTimeImage2.fillAmount < UIGame5PlayerTimeCutdown._50_25_p) ? 0f : ((this.mCutTimeImage2.fillAmount - UIGame5PlayerTimeCutdown._50_25_p) * UIGame5PlayerTimeCutdown._50_25_mulx40));
				return;
			}
			this.mCutTimeImage2.color = UIGame5PlayerTimeCutdown.blueColor;
			this.mCutTimeImage2.color = Color.Lerp(UIGame5PlayerTimeCutdown.blueColor, UIGame5PlayerTimeCutdown.yellowColor, (this.mCutTimeImage2.fillAmount < UIGame5PlayerTimeCutdown._25_p) ? 0f : ((this.mCutTimeImage2.fillAmount - UIGame5PlayerTimeCutdown._25_p) * UIGame5PlayerTimeCutdown._25_mulx40));
		}

		/// <summary>
		/// Picks a color from the current fill. At 0.75 and above it is red. From 0.5 up to 0.75 it
		/// stays yellow until 0.625, then blends to red with t = (fill - 0.625) * 8, reaching 1 at
		/// 0.75. Below 0.5 it stays blueColor until 0.25, then blends to yellow with t = (fill -
		/// 0.25) * 4, reaching 1 at 0.5. For a fill of 0.7, t is 0.6 toward red.
		/// </summary>
		public void ApplyFillColor()
		{
			if (this.mCutTimeImage2.fillAmount >= UIGame5PlayerTimeCutdown._75_p)
			{
				this.mCutTimeImage2.color = UIGame5PlayerTimeCutdown.redColor;
				return;
			}
			if (this.mCutTimeImage2.fillAmount >= 0.5f)
			{
				this.mCutTimeImage2.color = UIGame5PlayerTimeCutdown.yellowColor;
				this.mCutTimeImage2.color = Color.Lerp(UIGame5PlayerTimeCutdown.yellowColor, UIGame5PlayerTimeCutdown.redColor, (this.mCutTimeImage2.fillAmount < UIGame5PlayerTimeCutdown._50_25_p) ? 0f : ((this.mCutTimeImage2.fillAmount - UIGame5PlayerTimeCutdown._50_25_p) * UIGame5PlayerTimeCutdown._50_25_mulx40));
				return;
			}
			this.mCutTimeImage2.color = UIGame5PlayerTimeCutdown.blueColor;
			this.mCutTimeImage2.color = Color.Lerp(UIGame5PlayerTimeCutdown.blueColor, UIGame5PlayerTimeCutdown.yellowColor, (this.mCutTimeImage2.fillAmount < UIGame5PlayerTimeCutdown._25_p) ? 0f : ((this.mCutTimeImage2.fillAmount - UIGame5PlayerTimeCutdown._25_p) * UIGame5PlayerTimeCutdown._25_mulx40));
		}

		/// <summary>
		/// Same setup as StartCountdown.
		/// </summary>
		public void StartCountdownAt(int remainingMs, int totalMs)
		{
			this.mStartChangeTime = Time.realtimeSinceStartup - (totalMs - remainingMs) / 1000f;
			this.mTotalTime = totalMs / 1000f;
			base.gameObject.SetActive(true);
			this.mCutTimeImage2.gameObject.SetActive(true);
			this.mCutTimeImage2.fillAmount = 1f - remainingMs / (float)totalMs * 1f;
			this.ApplyFillColor();
			this.mIsStartFillAmount = true;
			this.mIsPlayrLastThreeSound = false;
		}

		private void Start()
		{
		}

		/// <summary>
		/// Ends the countdown without waiting for Update. It kills DOTween tweens on the image,
		/// sets the flag so the last-three-seconds call cannot fire, hides this object and sets the
		/// start time to -1.
		/// </summary>
		public void StopCountdown()
		{
			this.mIsStartFillAmount = false;
			this.mCutTimeImage2.DOKill(false);
			this.mIsPlayrLastThreeSound = true;
			base.gameObject.SetActive(false);
			this.mStartChangeTime = -1f;
		}

		/// <summary>
		/// Same as StopCountdown; the image's own active state is left as it is.
		/// </summary>
		public void StopCountdownAndHide()
		{
			this.mIsStartFillAmount = false;
			this.mCutTimeImage2.DOKill(false);
			this.mIsPlayrLastThreeSound = true;
			base.gameObject.SetActive(false);
			this.mStartChangeTime = -1f;
		}

		[SerializeField]
		private Image mCutTimeImage2;

		private static Color redColor = new Color(0.8980392f, 0.3019608f, 0.3019608f, 1f);

		private static float _75_p = 0.75f;

		private static Color yellowColor = new Color(0.91764706f, 0.87058824f, 0.24313726f, 1f);

		private static float _50_25_p = 0.625f;

		private static float _50_25_mulx40 = 8f;

		private static Color blueColor = new Color(0.38039216f, 0.9254902f, 0.43137255f, 1f);

		private static float _25_p = 0.25f;

		private static float _25_mulx40 = 4f;

		/// <summary>
		/// Backdated realtimeSinceStartup value at which the fill would have been 0.
		/// </summary>
		private float mStartChangeTime;

		/// <summary>
		/// Full countdown duration in seconds.
		/// </summary>
		private float mTotalTime;

		/// <summary>
		/// True while Update should advance the fill.
		/// </summary>
		private bool mIsStartFillAmount;

		/// <summary>
		/// Set once the last-three-seconds call has been made, or when the countdown is stopped.
		/// </summary>
		private bool mIsPlayrLastThreeSound;

		private Coroutine mNoticCor;
	}
}
