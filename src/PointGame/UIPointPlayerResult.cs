/*
 * Drives a seat's win presentation: a win marker, a lit background, a coin particle effect and an
 * optional special-hand banner chosen from a row of images. PlayWinEffect and SetWinDisplay both
 * turn on the marker and the background. They then pass a localized hand name to SetTextImage,
 * which picks the banner image by comparing that text with LocManager strings and plays the
 * matching sound through ShowEqualSound. ResetWinEffects turns all of this off again.
 * GetWinTypeName separately maps a numeric pot result to one of the label constants.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PointGame
{
    /// <summary>
    /// Point场上的每个玩家的结果，比如是否赢了 
    /// </summary>
    public class UIPointPlayerResult : MonoBehaviour
    {
        //游戏赢的类型 
        public const string TYPE_WIN_SINGLE="Winner"; 
		public const string TYPE_WIN_SPLIT_POT="Split Pot Winner"; 
		public const string TYPE_WIN_BIG_CHIP="Big Chip Winner";
		public const string TYPE_WIN_SIDE_POT="Side Pot Winner"; 
		public const string TYPE_WIN_SPLIT_SIDE_POT="Split Side Pot Winner";
		public const string TYPE_WIN_MAIN="Main Pot Winner";
		public const string TYPE_WIN_SPLIT_MAIN_POT="Split Main Pot Winner";

		/// <summary>
		/// SetTextImage indexes this array as 0 QIUQIU, 1 BIG_SERIES, 2 SMALL_SERIES, 3 TWIN_SERIES
		/// and 4 SIX_GOD, so it needs at least five non-null entries once a banner is shown.
		/// </summary>
		[SerializeField]
		private GameObject[] mWinTextImg;//winer-图片，包括舞舞，大数列，小数列，双张，六六顺 
		[SerializeField]
		private GameObject mWinTextGameObject;//赢的标识
		[SerializeField]
		private GameObject mWinParticale;//赢的金币粒子效果


		[SerializeField]
		private GameObject mSpecialWinTextGo;//胜利的特殊类型显示

		[SerializeField]
		private GameObject mLightBgGo;//光照背景



		/// <summary>
		/// wonType 2 to 5 selects the big series, small series, twin series or six god text. Any
		/// other value, such as 1 or 0, yields an empty string, so SetTextImage hides the special
		/// banner. The particle object is reactivated before Play so the effect runs even after
		/// ResetWinEffects disabled it.
		/// </summary>
		public void PlayWinEffect(int wonType,string robotbanerkey = null)
		{
			if (mWinTextGameObject != null) {
				mWinTextGameObject.SetActive (true);
			}
			if (mLightBgGo != null) {
				mLightBgGo.SetActive (true);
			}
			string sk = string.Empty;
            switch (wonType)
			{
			    case 2:
				sk = LocManager.GetInstance ().GetValue (Game5TextKeys.KEY_GAME5_WIN_TYPE_BIG_SERIES);
				break;
			case 3:
				sk = LocManager.GetInstance ().GetValue (Game5TextKeys.KEY_GAME5_WIN_TYPE_SMALL_SERIES);
				break;
			case 4:
				sk = LocManager.GetInstance ().GetValue (Game5TextKeys.KEY_GAME5_WIN_TYPE_TWIN_SERIES);
				break;
			case 5:
				sk = LocManager.GetInstance ().GetValue (Game5TextKeys.KEY_GAME5_WIN_TYPE_SIX_GOD);
				break;
			default:
				sk = string.Empty;
				break;
			}
			SetTextImage (sk);

			if (mWinParticale != null) {
				mWinParticale.SetActive (true);
				ParticleSystem particale = mWinParticale.GetComponent<ParticleSystem> ();
				if (particale != null) {
					particale.Play ();
				}
			}
		}

		void OnEnable(){
		}


		void OnDisable(){
		}




		//站起，回到初始状态
		public void ResetWinEffects()
		{
			// The single images in mWinTextImg are left as they were here; the next SetTextImage
			// call with a non-empty string switches them all off first.
			if (mWinTextGameObject != null) {
				mWinTextGameObject.SetActive (false);
			}
			if (mLightBgGo != null) {
				mLightBgGo.SetActive (false);
			}

			if (mWinParticale != null) {
				mWinParticale.SetActive (false);
			}
			if (mSpecialWinTextGo != null) {
				mSpecialWinTextGo.SetActive (false);
			}
		}



		/// <summary>
		/// Codes 1 to 7 map to labels, and any other code, such as 0 or 8, falls back to
		/// TYPE_WIN_SINGLE just like code 1.
		/// </summary>
		public static string GetWinTypeName(int wintype)
		{
			if (wintype == 7) {
				return TYPE_WIN_SPLIT_MAIN_POT;
			} else if (wintype == 6) {
				return TYPE_WIN_MAIN;
			} else if (wintype == 5) {
				return TYPE_WIN_SPLIT_SIDE_POT;
			} else if (wintype == 4) {
				return TYPE_WIN_SIDE_POT;
			} else if (wintype == 3) {
				return TYPE_WIN_BIG_CHIP;
			} else if (wintype == 2) {
				return TYPE_WIN_SPLIT_POT;
			} else if (wintype == 1) {
				return TYPE_WIN_SINGLE;
			}

			return TYPE_WIN_SINGLE;
		}


		private int mOriginalWinTextSize = -1;
		private int mOriginalSpecialWinTextSize = -1;






		/// <summary>
		/// A null or empty sk hides the banner. Otherwise every image is switched off so at most
		/// one stays lit, and then the one whose localized text equals sk is switched on. Text that
		/// matches none leaves all images off while the banner stays visible. If mSpecialWinTextGo
		/// is unassigned, a non-empty sk does nothing at all, including the sound.
		/// </summary>
		private void SetTextImage(string sk)
		{
			if (!string.IsNullOrEmpty (sk)) {
				if (mSpecialWinTextGo != null) {
					mSpecialWinTextGo.SetActive (true);
					for (int i = 0; i < mWinTextImg.Length; i++) {
						mWinTextImg [i].gameObject.SetActive (false);
					}
					if (sk == LocManager.GetInstance().GetValue(Game5TextKeys.KEY_GAME5_WIN_TYPE_QIUQIU)) {//舞舞
						mWinTextImg [0].gameObject.SetActive (true);
					} else if (sk == LocManager.GetInstance().GetValue(Game5TextKeys.KEY_GAME5_WIN_TYPE_BIG_SERIES)) {//大数列
						mWinTextImg [1].gameObject.SetActive (true);
					} else if (sk == LocManager.GetInstance().GetValue(Game5TextKeys.KEY_GAME5_WIN_TYPE_SMALL_SERIES)) {//小数列
						mWinTextImg [2].gameObject.SetActive (true);
					} else if (sk == LocManager.GetInstance().GetValue(Game5TextKeys.KEY_GAME5_WIN_TYPE_TWIN_SERIES)) {//双张
						mWinTextImg [3].gameObject.SetActive (true);
					} else if (sk == LocManager.GetInstance().GetValue(Game5TextKeys.KEY_GAME5_WIN_TYPE_SIX_GOD)) {//六六顺
						mWinTextImg [4].gameObject.SetActive (true);
					}
					// The sound runs only on this banner path; the QIUQIU text has no matching
					// sound in ShowEqualSound.
					ShowEqualSound (sk);
				}
			} else {
				if (mSpecialWinTextGo != null) {
					mSpecialWinTextGo.SetActive (false);
				}
			}
		}

		//设置是否赢
		public void SetWinDisplay(bool iswin,string robotbanerkey = null)
		{
			// robotbanerkey is compared as display text, so it must be the localized string
			// itself, not a key. Winning here does not start the particle, and losing leaves the
			// particle in its current state.
			if (iswin) {
				SetTextImage (robotbanerkey);
				if (mWinTextGameObject != null) {
					mWinTextGameObject.SetActive (true);
				}
				if (mLightBgGo != null) {
					mLightBgGo.SetActive (true);
				}
			} else {
				if (mWinTextGameObject != null) {
					mWinTextGameObject.SetActive (false);
				}
				if (mLightBgGo != null) {
					mLightBgGo.SetActive (false);
				}
				if (mSpecialWinTextGo != null) {
					mSpecialWinTextGo.SetActive (false);
				}
			}
		}



		/// <summary>
		/// Drops the inspector references once the component is destroyed, so the null checks in
		/// the other methods skip these objects.
		/// </summary>
		void OnDestroy()
		{
			mWinTextGameObject = null;
			mLightBgGo = null;
			mWinParticale = null;
			mSpecialWinTextGo = null;
		}



		void Start ()
		{
		}

		/// <summary>
		/// Compares sk against the same localized strings as SetTextImage and plays one DominoEvent
		/// sound per match; unmatched text plays nothing.
		/// </summary>
		private void ShowEqualSound(string sk)
		{
			if (sk == LocManager.GetInstance().GetValue(Game5TextKeys.KEY_GAME5_WIN_TYPE_SMALL_SERIES)) {
				SoundManager.GetInstance ().PlayEffect (LocManager.GetInstance ().GetSound (DominoEvent.DOMINO_SMALL_SERIES));
			} else if (sk == LocManager.GetInstance().GetValue(Game5TextKeys.KEY_GAME5_WIN_TYPE_BIG_SERIES)) {
				SoundManager.GetInstance ().PlayEffect (LocManager.GetInstance ().GetSound (DominoEvent.DOMINO_BI_SERIES));
			} else if (sk == LocManager.GetInstance().GetValue(Game5TextKeys.KEY_GAME5_WIN_TYPE_TWIN_SERIES)) {
				SoundManager.GetInstance ().PlayEffect (LocManager.GetInstance ().GetSound (DominoEvent.DOMINO_TWIN_SERIES));
			} else if (sk == LocManager.GetInstance().GetValue(Game5TextKeys.KEY_GAME5_WIN_TYPE_SIX_GOD)) {
				SoundManager.GetInstance ().PlayEffect(LocManager.GetInstance().GetSound(DominoEvent.DOMINO_SIX_GOD));
			}
		}
    }
}
