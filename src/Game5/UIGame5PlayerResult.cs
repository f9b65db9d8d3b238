/*
 * Drives the win display on a player's result panel: it switches the win text, light background,
 * particle object and a special-win banner on and off. The banner image is chosen by comparing a
 * win-type string with LocManager.bug results for Game5TextKeys. ShowWinEffect and
 * ShowWinEffectByRank turn an integer hand rank into such a string and pass it to
 * ShowSpecialWinText, which then calls PlayWinTypeSound with the same string. ShowWinResult and
 * SetWinDisplay take the string directly, while HideWinEffects and ResetWinEffects switch
 * everything off, particles included. The static ResolveWinType methods separately map an integer
 * code to one of the English label constants.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game5
{
	public class UIGame5PlayerResult : MonoBehaviour
	{
		private void OnDisable()
		{
		}

		private void Start()
		{
		}

		/// <summary>
		/// With show true, the banner is handled first (shown or hidden depending on winType), then
		/// the win text and light background are turned on. With show false all three are hidden,
		/// but the particle object is left as it is. A null or empty winType hides the banner.
		/// </summary>
		public void ShowWinResult(bool show, string winType = null)
		{
			if (show)
			{
				this.ShowSpecialWinText(winType);
				if (this.mWinTextGameObject != null)
				{
					this.mWinTextGameObject.SetActive(true);
				}
				if (this.mLightBgGo != null)
				{
					this.mLightBgGo.SetActive(true);
				}
			}
			else
			{
				if (this.mWinTextGameObject != null)
				{
					this.mWinTextGameObject.SetActive(false);
				}
				if (this.mLightBgGo != null)
				{
					this.mLightBgGo.SetActive(false);
				}
				if (this.mSpecialWinTextGo != null)
				{
					this.mSpecialWinTextGo.SetActive(false);
				}
			}
		}

		/// <summary>
		/// Compares winType with the LocManager.bug text for each series key and passes the
		/// matching DominoEvent entry, looked up through LocManager.buy, to SoundManager.cbo. The
		/// QIUQIU key has no branch here, so that value and any unmatched string lead to no call.
		/// </summary>
		private void PlayWinTypeSound(string winType)
		{
			if (winType == LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_SMALL_SERIES))
			{
				LMMonoSingleton<SoundManager>.GetInstance().cbo(LMMonoSingleton<LocManager>.GetInstance().buy(DominoEvent.DOMINO_SMALL_SERIES));
			}
			else if (winType == LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_BIG_SERIES))
			{
				LMMonoSingleton<SoundManager>.GetInstance().cbo(LMMonoSingleton<LocManager>.GetInstance().buy(DominoEvent.DOMINO_BI_SERIES));
			}
			else if (winType == LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_TWIN_SERIES))
			{
				LMMonoSingleton<SoundManager>.GetInstance().cbo(LMMonoSingleton<LocManager>.GetInstance().buy(DominoEvent.DOMINO_TWIN_SERIES));
			}
			else if (winType == LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_SIX_GOD))
			{
				LMMonoSingleton<SoundManager>.GetInstance().cbo(LMMonoSingleton<LocManager>.GetInstance().buy(DominoEvent.DOMINO_SIX_GOD));
			}
		}

		/// <summary>
		/// A non-empty winType shows the banner container, hides every mWinTextImg entry, then
		/// re-enables at most one: 0 for QIUQIU, 1 big series, 2 small series, 3 twin series, 4 six
		/// god. This expects mWinTextImg to hold at least five images. A string matching none of
		/// the keys leaves the container visible with all images hidden. A null or empty winType
		/// hides the container instead.
		/// </summary>
		private void ShowSpecialWinText(string winType)
		{
			if (!string.IsNullOrEmpty(winType))
			{
				if (this.mSpecialWinTextGo != null)
				{
					this.mSpecialWinTextGo.SetActive(true);
					// Hiding all images first means an image from an earlier win type cannot stay
					// visible next to the new one.
					for (int i = 0; i < this.mWinTextImg.Length; i++)
					{
						this.mWinTextImg[i].gameObject.SetActive(false);
					}
					if (winType == LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_QIUQIU))
					{
						this.mWinTextImg[0].gameObject.SetActive(true);
					}
					else if (winType == LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_BIG_SERIES))
					{
						this.mWinTextImg[1].gameObject.SetActive(true);
					}
					else if (winType == LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_SMALL_SERIES))
					{
						this.mWinTextImg[2].gameObject.SetActive(true);
					}
					else if (winType == LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_TWIN_SERIES))
					{
						this.mWinTextImg[3].gameObject.SetActive(true);
					}
					else if (winType == LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_SIX_GOD))
					{
						this.mWinTextImg[4].gameObject.SetActive(true);
					}
					// Reached only when the banner container exists, so a missing
					// mSpecialWinTextGo also suppresses the sound call.
					this.PlayWinTypeSound(winType);
				}
			}
			else if (this.mSpecialWinTextGo != null)
			{
				this.mSpecialWinTextGo.SetActive(false);
			}
		}

		/// <summary>
		/// Maps a numeric win code to a label constant: 7 split main pot, 6 main pot, 5 split side
		/// pot, 4 side pot, 3 big chip, 2 split pot, 1 single. Any other value, such as 0 or 8,
		/// also returns TYPE_WIN_SINGLE.
		/// </summary>
		public static string ResolveWinType(int winType)
		{
			if (winType == 7)
			{
				return UIGame5PlayerResult.TYPE_WIN_SPLIT_MAIN_POT;
			}
			if (winType == 6)
			{
				return UIGame5PlayerResult.TYPE_WIN_MAIN;
			}
			if (winType == 5)
			{
				return UIGame5PlayerResult.TYPE_WIN_SPLIT_SIDE_POT;
			}
			if (winType == 4)
			{
				return UIGame5PlayerResult.TYPE_WIN_SIDE_POT;
			}
			if (winType == 3)
			{
				return UIGame5PlayerResult.TYPE_WIN_BIG_CHIP;
			}
			if (winType == 2)
			{
				return UIGame5PlayerResult.TYPE_WIN_SPLIT_POT;
			}
			if (winType == 1)
			{
				return UIGame5PlayerResult.TYPE_WIN_SINGLE;
			}
			return UIGame5PlayerResult.TYPE_WIN_SINGLE;
		}

		/// <summary>
		/// Turns off text, light, banner and particles. Unlike ShowWinResult(false), it also stops
		/// the ParticleSystem before deactivating its object. The particle branch expects
		/// mWinParticale to carry a ParticleSystem component.
		/// </summary>
		public void HideWinEffects()
		{
			if (this.mWinTextGameObject != null)
			{
				this.mWinTextGameObject.SetActive(false);
			}
			if (this.mLightBgGo != null)
			{
				this.mLightBgGo.SetActive(false);
			}
			if (this.mWinParticale != null)
			{
				this.mWinParticale.GetComponent<ParticleSystem>().Stop();
				this.mWinParticale.SetActive(false);
			}
			if (this.mSpecialWinTextGo != null)
			{
				this.mSpecialWinTextGo.SetActive(false);
			}
		}

		private void OnEnable()
		{
		}

		/// <summary>
		/// Gives the same code-to-label mapping as ResolveWinType, including the TYPE_WIN_SINGLE
		/// result for unknown codes.
		/// </summary>
		public static string ResolveWinTypeValue(int winType)
		{
			if (winType == 7)
			{
				return UIGame5PlayerResult.TYPE_WIN_SPLIT_MAIN_POT;
			}
			if (winType == 6)
			{
				return UIGame5PlayerResult.TYPE_WIN_MAIN;
			}
			if (winType == 5)
			{
				return UIGame5PlayerResult.TYPE_WIN_SPLIT_SIDE_POT;
			}
			if (winType == 4)
			{
				return UIGame5PlayerResult.TYPE_WIN_SIDE_POT;
			}
			if (winType == 3)
			{
				return UIGame5PlayerResult.TYPE_WIN_BIG_CHIP;
			}
			if (winType == 2)
			{
				return UIGame5PlayerResult.TYPE_WIN_SPLIT_POT;
			}
			if (winType == 1)
			{
				return UIGame5PlayerResult.TYPE_WIN_SINGLE;
			}
			return UIGame5PlayerResult.TYPE_WIN_SINGLE;
		}

		/// <summary>
		/// Switches on the win text, light background and particles, and derives the banner from
		/// handRank: 2 gives the big-series text (image 1), 3 small series (image 2), 4 twin series
		/// (image 3), 5 six god (image 4). Any other rank, for example 1, yields an empty string,
		/// so ShowSpecialWinText hides the banner and no series sound is requested. The QIUQIU
		/// image cannot be reached through this path.
		/// </summary>
		public void ShowWinEffect(int handRank, string winType = null)
		{
			if (this.mWinTextGameObject != null)
			{
				this.mWinTextGameObject.SetActive(true);
			}
			if (this.mLightBgGo != null)
			{
				this.mLightBgGo.SetActive(true);
			}
			string text = string.Empty;
			switch (handRank)
			{
			case 2:
				text = LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_BIG_SERIES);
				break;
			case 3:
				text = LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_SMALL_SERIES);
				break;
			case 4:
				text = LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_TWIN_SERIES);
				break;
			case 5:
				text = LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_SIX_GOD);
				break;
			default:
				text = string.Empty;
				break;
			}
			this.ShowSpecialWinText(text);
			// The object is activated before Play is called; if the component is missing, the
			// object is shown but nothing plays.
			if (this.mWinParticale != null)
			{
				this.mWinParticale.SetActive(true);
				ParticleSystem component = this.mWinParticale.GetComponent<ParticleSystem>();
				if (component != null)
				{
					component.Play();
				}
			}
		}

		/// <summary>
		/// Same shutdown as HideWinEffects, particle stop included.
		/// </summary>
		public void ResetWinEffects()
		{
			if (this.mWinTextGameObject != null)
			{
				this.mWinTextGameObject.SetActive(false);
			}
			if (this.mLightBgGo != null)
			{
				this.mLightBgGo.SetActive(false);
			}
			if (this.mWinParticale != null)
			{
				this.mWinParticale.GetComponent<ParticleSystem>().Stop();
				this.mWinParticale.SetActive(false);
			}
			if (this.mSpecialWinTextGo != null)
			{
				this.mSpecialWinTextGo.SetActive(false);
			}
		}

		/// <summary>
		/// Drops the serialized object references. Later calls find them null and skip those
		/// branches; mWinTextImg is not cleared here.
		/// </summary>
		private void OnDestroy()
		{
			this.mWinTextGameObject = null;
			this.mLightBgGo = null;
			this.mWinParticale = null;
			this.mSpecialWinTextGo = null;
		}

		/// <summary>
		/// Behaves like ShowWinEffect: same rank-to-banner mapping, and the banner is hidden for
		/// unlisted ranks.
		/// </summary>
		public void ShowWinEffectByRank(int handRank, string winType = null)
		{
			if (this.mWinTextGameObject != null)
			{
				this.mWinTextGameObject.SetActive(true);
			}
			if (this.mLightBgGo != null)
			{
				this.mLightBgGo.SetActive(true);
			}
			string text = string.Empty;
			switch (handRank)
			{
			case 2:
				text = LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_BIG_SERIES);
				break;
			case 3:
				text = LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_SMALL_SERIES);
				break;
			case 4:
				text = LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_TWIN_SERIES);
				break;
			case 5:
				text = LMMonoSingleton<LocManager>.GetInstance().bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_SIX_GOD);
				break;
			default:
				text = string.Empty;
				break;
			}
			this.ShowSpecialWinText(text);
			if (this.mWinParticale != null)
			{
				this.mWinParticale.SetActive(true);
				ParticleSystem component = this.mWinParticale.GetComponent<ParticleSystem>();
				if (component != null)
				{
					component.Play();
				}
			}
		}

		/// <summary>
		/// Same behavior as ShowWinResult; the particle object is not touched.
		/// </summary>
		public void SetWinDisplay(bool show, string winType = null)
		{
			if (show)
			{
				this.ShowSpecialWinText(winType);
				if (this.mWinTextGameObject != null)
				{
					this.mWinTextGameObject.SetActive(true);
				}
				if (this.mLightBgGo != null)
				{
					this.mLightBgGo.SetActive(true);
				}
			}
			else
			{
				if (this.mWinTextGameObject != null)
				{
					this.mWinTextGameObject.SetActive(false);
				}
				if (this.mLightBgGo != null)
				{
					this.mLightBgGo.SetActive(false);
				}
				if (this.mSpecialWinTextGo != null)
				{
					this.mSpecialWinTextGo.SetActive(false);
				}
			}
		}

		private int mOriginalWinTextSize = -1;

		private int mOriginalSpecialWinTextSize = -1;

		/// <summary>
		/// Banner images indexed by win type; ShowSpecialWinText relies on the order QIUQIU, big
		/// series, small series, twin series, six god.
		/// </summary>
		[SerializeField]
		private Image[] mWinTextImg;

		[SerializeField]
		private GameObject mWinTextGameObject;

		/// <summary>
		/// Holds the ParticleSystem started by the ShowWinEffect methods and stopped by
		/// HideWinEffects and ResetWinEffects.
		/// </summary>
		[SerializeField]
		private GameObject mWinParticale;

		/// <summary>
		/// Container for mWinTextImg; shown only when a non-empty win-type string arrives.
		/// </summary>
		[SerializeField]
		private GameObject mSpecialWinTextGo;

		[SerializeField]
		private GameObject mLightBgGo;

		/// <summary>
		/// Labels returned by ResolveWinType and ResolveWinTypeValue.
		/// </summary>
		public const string TYPE_WIN_SINGLE = "Winner";

		public const string TYPE_WIN_SPLIT_POT = "Split Pot Winner";

		public const string TYPE_WIN_BIG_CHIP = "Big Chip Winner";

		public const string TYPE_WIN_SIDE_POT = "Side Pot Winner";

		public const string TYPE_WIN_SPLIT_SIDE_POT = "Split Side Pot Winner";

		public const string TYPE_WIN_MAIN = "Main Pot Winner";

		public const string TYPE_WIN_SPLIT_MAIN_POT = "Split Main Pot Winner";
	}
}
