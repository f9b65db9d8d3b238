/*
 * Shows a per-seat countdown as an image fill that grows toward full while its tint moves from
 * blueColor through yellowColor to redColor. BeginCountdownTimer converts millisecond inputs to
 * seconds, backdates the start time and arms Update. Each frame, Update refreshes the fill and
 * colour, plays a warning sound once in the last three seconds, and hides the bar when time runs
 * out. ResetCutdown stops the countdown early and also suppresses the warning.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace PointGame
{
    /// <summary>
    /// 每个玩家在自己区域的倒计时条 
    /// </summary>
    public class UIPointPlayerTimeCutdown : MonoBehaviour
    {
        private static Color redColor = new Color(0.8980392f, 0.3019608f, 0.3019608f, 1f);
		private static Color yellowColor = new Color(0.91764706f, 0.87058824f, 0.24313726f, 1f);
		private static Color blueColor = new Color (0.38039216f, 0.9254902f, 0.43137255f, 1f);

		[SerializeField] private Image mCutTimeImage2;


        /// <summary>
        /// Measured in Time.realtimeSinceStartup seconds, so the countdown ignores Time.timeScale;
        /// ResetCutdown sets it to -1.
        /// </summary>
        private float mStartChangeTime; //用来表示开始计时的值

        private float mTotalTime;//倒计时的长度，比如60s

		private bool mIsStartFillAmount;//设置是否开始倒计时

        private bool mIsPlayrLastThreeSound;//设置是否播放了倒计时三个声音提示

		private Coroutine mNoticCor;

		/// <summary>
		/// Resets the cutdown.
		/// </summary>
		public void ResetCutdown()
		{
			mIsStartFillAmount = false;
			mCutTimeImage2.DOKill ();
			mIsPlayrLastThreeSound = true;
			gameObject.SetActive (false);
			mStartChangeTime = -1f;
		}



		/// <summary>
		/// Updates the color.
		/// </summary>
		public void UpdateTimerColor()
		{
			// Tint by fill: below 0.25 it is plain blueColor. From 0.25 to 0.5 it blends toward
			// yellow, halfway at 0.375. From 0.5 to 0.625 it is plain yellow. From 0.625 to 0.75
			// it blends toward red, halfway at 0.6875. At 0.75 or more it is red.
			if (mCutTimeImage2.fillAmount >= 0.75F) {
				mCutTimeImage2.color = redColor;
			}
			else
			{
				if (mCutTimeImage2.fillAmount >= 0.5F) {
					mCutTimeImage2.color = yellowColor;
					mCutTimeImage2.color = Color.Lerp(yellowColor, redColor, (float)((mCutTimeImage2.fillAmount < 0.625f) ? 0 : ((mCutTimeImage2.fillAmount - 0.625F) * 8)));
				} else {
					mCutTimeImage2.color = blueColor;
					mCutTimeImage2.color = Color.Lerp(blueColor, yellowColor, (float)((mCutTimeImage2.fillAmount < 0.25f) ? 0 : ((mCutTimeImage2.fillAmount - 0.25F) * 4)));
				}
			}
		}
	

	
		void Update()
		{
			if (mIsStartFillAmount) {
				if (Time.realtimeSinceStartup - mStartChangeTime > mTotalTime) {
					mIsStartFillAmount = false;
					mCutTimeImage2.gameObject.SetActive (false);
					gameObject.SetActive (false);
				} else {
					mCutTimeImage2.fillAmount = (Time.realtimeSinceStartup - mStartChangeTime) / mTotalTime;
					UpdateTimerColor ();
					// The flag makes the warning play once per countdown. BeginCountdownTimer
					// clears it, and ResetCutdown sets it so no warning follows a reset.
					if (!mIsPlayrLastThreeSound && mTotalTime - (Time.realtimeSinceStartup - mStartChangeTime) <= 3f) {
						SoundManager.GetInstance ().PlayEffect (LocManager.GetInstance ().GetSound (DominoEvent.DOMINO_TIME_OUT));
						mIsPlayrLastThreeSound = true;
					}
				}
			}
		}


		void Start(){
		}


		public void BeginCountdownTimer(int passedtimer, int totaltimer)//开始倒计时
		{
			// Example: totaltimer 15000 and passedtimer 5000 place the start 10 s in the past with
			// a 15 s total. The fill then starts at 10/15, about 0.67, which matches the initial
			// value set below, and the bar hides 5 s later.
			mStartChangeTime = Time.realtimeSinceStartup - (totaltimer - passedtimer) / 1000.0F;
			mTotalTime = totaltimer / 1000f;
			gameObject.SetActive (true);
			mCutTimeImage2.gameObject.SetActive (true);
			mCutTimeImage2.fillAmount = 1 - passedtimer / (float)totaltimer * 1f;//计算初始值
			UpdateTimerColor ();
			mIsStartFillAmount = true;
			mIsPlayrLastThreeSound = false;
		}



		void OnDestroy()
		{
			mCutTimeImage2 = null;
		}
    }
}
