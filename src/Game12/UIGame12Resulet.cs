/*
 * Shows a round's result. SetResult puts three symbol sprites into both the middle and the left
 * image sets and, when showValue is set, a signed money value with a win or lose info sprite.
 * ShowWinEffect activates the panel and the current win images, and can tween a chip from each win
 * image to its target transform with DOTween, hiding the chip when the move completes. StopChipFly
 * kills running chip tweens and hides the chips; ShowWinEffect and HideResult call it first, so a
 * new effect never overlaps an older one. The H and V halves are handled independently, and either
 * win image may be absent.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Game12
{
	public class UIGame12Resulet : MonoBehaviour
	{
		[SerializeField]
		private Text m_MidWinValueText;

		[SerializeField]
		private Image[] m_MidWInImg;

		[SerializeField]
		private Image[] m_LeftWinImg;

		[SerializeField]
		private Image m_MidInfoImg;

		[SerializeField]
		private Image m_LeftWinValBgImgH;

		[SerializeField]
		private Sprite m_WinInfoSpt;

		[SerializeField]
		private Sprite m_LoseInfoSpt;

		[SerializeField]
		private Transform m_FlyChipH;

		[SerializeField]
		private Transform m_FlyChipV;

		/// <summary>
		/// Kept so StopChipFly can kill a chip move that is still running; StopChipFly resets it to
		/// null afterwards.
		/// </summary>
		private Tweener ChipFlyHTweener;

		private Tweener ChipFlyVTweener;

		[SerializeField]
		private Image CurWinImgH;

		[SerializeField]
		private Image CurWinImgV;

		// The chips that fly from the win images to m_FlyChipH/V; set in the view like the win images.
		[SerializeField]
		private Transform mFlyChipH;

		[SerializeField]
		private Transform mFlyChipV;

		private bool IsWin;

		private void Start()
		{
		}

		/// <summary>
		/// OnComplete callback of the vertical chip tween, hiding the chip once it reaches its
		/// target.
		/// </summary>
		private void HideFlyChipV()
		{
			this.mFlyChipV.gameObject.SetActive(false);
		}

		/// <summary>
		/// Same as SetResult.
		/// </summary>
		public void SetResultAlt(bool isWin, int[] symbols, long winValue, bool showValue)
		{
			if (symbols == null || symbols.Length != 3)
			{
				Debug.LogError("error in set result + " + symbols);
			}
			else
			{
				this.IsWin = isWin;
				for (int i = 0; i < symbols.Length; i++)
				{
					this.m_MidWInImg[i].sprite = UIGame12Root.eut().eyi(symbols[i]);
					this.m_LeftWinImg[i].sprite = UIGame12Root.eut().eyi(symbols[i]);
				}
				if (showValue)
				{
					this.m_MidInfoImg.transform.parent.gameObject.SetActive(true);
					this.m_MidWinValueText.gameObject.SetActive(true);
					if (winValue < 0L)
					{
						this.m_MidWinValueText.text = "-" + MoneyFormatter.bdq(-winValue);
					}
					else
					{
						this.m_MidWinValueText.text = MoneyFormatter.bdq(winValue);
					}
					this.m_MidWinValueText.rectTransform.sizeDelta = new Vector2(this.m_MidWinValueText.preferredWidth, this.m_MidWinValueText.rectTransform.sizeDelta.y);
					this.m_MidInfoImg.sprite = ((!isWin) ? this.m_LoseInfoSpt : this.m_WinInfoSpt);
				}
				else
				{
					this.m_MidInfoImg.transform.parent.gameObject.SetActive(false);
					this.m_MidWinValueText.gameObject.SetActive(false);
				}
			}
		}

		public void ShowWinEffect(bool flyChip)
		{
			base.gameObject.SetActive(true);
			this.StopChipFly();
			if (this.CurWinImgH != null)
			{
				this.CurWinImgH.gameObject.SetActive(true);
				// Unity's bool conversion is false for both null and destroyed objects, so a
				// missing chip skips the fly step.
				if (this.mFlyChipH)
				{
					if (flyChip)
					{
						// The chip starts at the win image's world position. It waits 0.5 s,
						// visible there, then moves with OutQuad easing over TweenConfig.bng
						// seconds. The target is m_FlyChipH.position read now, so moving
						// m_FlyChipH later does not redirect the chip.
						this.mFlyChipH.transform.position = this.CurWinImgH.transform.position;
						this.mFlyChipH.gameObject.SetActive(true);
						this.ChipFlyHTweener = this.mFlyChipH.DOMove(this.m_FlyChipH.position, TweenConfig.bng, false).SetDelay(0.5f).SetEase(Ease.OutQuad).OnComplete(this.HideFlyChipH);
					}
					else
					{
						this.mFlyChipH.gameObject.SetActive(false);
					}
				}
			}
			if (this.CurWinImgV != null)
			{
				this.CurWinImgV.gameObject.SetActive(true);
				if (this.mFlyChipV)
				{
					if (flyChip)
					{
						this.mFlyChipV.transform.position = this.CurWinImgV.transform.position;
						this.mFlyChipV.gameObject.SetActive(true);
						this.ChipFlyVTweener = this.mFlyChipV.DOMove(this.m_FlyChipV.position, TweenConfig.bng, false).SetDelay(0.5f).SetEase(Ease.OutQuad).OnComplete(this.HideFlyChipV);
					}
					else
					{
						this.mFlyChipV.gameObject.SetActive(false);
					}
				}
			}
		}

		/// <summary>
		/// Horizontal counterpart of HideFlyChipV, used as the OnComplete callback.
		/// </summary>
		private void HideFlyChipH()
		{
			this.mFlyChipH.gameObject.SetActive(false);
		}

		private void StopChipFly()
		{
			if (this.ChipFlyHTweener != null)
			{
				// Kill(false) stops the tween without jumping to its end or firing OnComplete. The
				// chips are therefore hidden explicitly below.
				this.ChipFlyHTweener.Kill(false);
			}
			if (this.ChipFlyVTweener != null)
			{
				this.ChipFlyVTweener.Kill(false);
			}
			this.ChipFlyHTweener = null;
			this.ChipFlyVTweener = null;
			if (this.mFlyChipH)
			{
				this.mFlyChipH.gameObject.SetActive(false);
			}
			if (this.mFlyChipV)
			{
				this.mFlyChipV.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Deactivating the panel does not stop DOTween tweens, so StopChipFly still runs to kill
		/// any chip moves in flight. The win images and chips are then hidden so the next
		/// ShowWinEffect starts from a known state.
		/// </summary>
		public void HideResult()
		{
			base.gameObject.SetActive(false);
			this.StopChipFly();
			if (this.CurWinImgH != null)
			{
				this.CurWinImgH.gameObject.SetActive(false);
			}
			if (this.CurWinImgV != null)
			{
				this.CurWinImgV.gameObject.SetActive(false);
			}
			if (this.mFlyChipH != null)
			{
				this.mFlyChipH.gameObject.SetActive(false);
			}
			if (this.mFlyChipV != null)
			{
				this.mFlyChipV.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Same as HideResult.
		/// </summary>
		public void HideResultAlt()
		{
			base.gameObject.SetActive(false);
			this.StopChipFly();
			if (this.CurWinImgH != null)
			{
				this.CurWinImgH.gameObject.SetActive(false);
			}
			if (this.CurWinImgV != null)
			{
				this.CurWinImgV.gameObject.SetActive(false);
			}
			if (this.mFlyChipH != null)
			{
				this.mFlyChipH.gameObject.SetActive(false);
			}
			if (this.mFlyChipV != null)
			{
				this.mFlyChipV.gameObject.SetActive(false);
			}
		}

		private void OnDestroy()
		{
			this.m_MidWinValueText = null;
			this.m_MidWInImg = null;
			this.m_LeftWinImg = null;
			this.m_MidInfoImg = null;
			this.m_LeftWinValBgImgH = null;
			this.m_WinInfoSpt = null;
			this.m_LoseInfoSpt = null;
			this.m_FlyChipH = null;
			this.m_FlyChipV = null;
		}

		/// <summary>
		/// Same as ShowWinEffect.
		/// </summary>
		public void ShowWinEffectAlt(bool flyChip)
		{
			base.gameObject.SetActive(true);
			this.StopChipFly();
			if (this.CurWinImgH != null)
			{
				this.CurWinImgH.gameObject.SetActive(true);
				if (this.mFlyChipH)
				{
					if (flyChip)
					{
						this.mFlyChipH.transform.position = this.CurWinImgH.transform.position;
						this.mFlyChipH.gameObject.SetActive(true);
						this.ChipFlyHTweener = this.mFlyChipH.DOMove(this.m_FlyChipH.position, TweenConfig.bng, false).SetDelay(0.5f).SetEase(Ease.OutQuad).OnComplete(this.HideFlyChipH);
					}
					else
					{
						this.mFlyChipH.gameObject.SetActive(false);
					}
				}
			}
			if (this.CurWinImgV != null)
			{
				this.CurWinImgV.gameObject.SetActive(true);
				if (this.mFlyChipV)
				{
					if (flyChip)
					{
						this.mFlyChipV.transform.position = this.CurWinImgV.transform.position;
						this.mFlyChipV.gameObject.SetActive(true);
						this.ChipFlyVTweener = this.mFlyChipV.DOMove(this.m_FlyChipV.position, TweenConfig.bng, false).SetDelay(0.5f).SetEase(Ease.OutQuad).OnComplete(this.HideFlyChipV);
					}
					else
					{
						this.mFlyChipV.gameObject.SetActive(false);
					}
				}
			}
		}

		/// <summary>
		/// Only logs an error unless exactly three symbols are given. Both sprite arrays are
		/// indexed by symbol position, so m_MidWInImg and m_LeftWinImg need at least three entries
		/// each.
		/// </summary>
		public void SetResult(bool isWin, int[] symbols, long winValue, bool showValue)
		{
			if (symbols == null || symbols.Length != 3)
			{
				Debug.LogError("error in set result + " + symbols);
			}
			else
			{
				this.IsWin = isWin;
				for (int i = 0; i < symbols.Length; i++)
				{
					this.m_MidWInImg[i].sprite = UIGame12Root.eut().eyi(symbols[i]);
					this.m_LeftWinImg[i].sprite = UIGame12Root.eut().eyi(symbols[i]);
				}
				if (showValue)
				{
					this.m_MidInfoImg.transform.parent.gameObject.SetActive(true);
					this.m_MidWinValueText.gameObject.SetActive(true);
					// Negative values show a minus sign before bdq's output for the absolute
					// value, so -1500 is written as "-" followed by bdq(1500). In the default
					// unchecked context, long.MinValue negates to itself, so bdq would still
					// receive a negative value.
					if (winValue < 0L)
					{
						this.m_MidWinValueText.text = "-" + MoneyFormatter.bdq(-winValue);
					}
					else
					{
						this.m_MidWinValueText.text = MoneyFormatter.bdq(winValue);
					}
					// The text box's width is set to the string's preferred width so it fits the
					// new value; its height is kept.
					this.m_MidWinValueText.rectTransform.sizeDelta = new Vector2(this.m_MidWinValueText.preferredWidth, this.m_MidWinValueText.rectTransform.sizeDelta.y);
					// The sprite follows isWin alone, while the value's sign comes from winValue,
					// so the two are set independently.
					this.m_MidInfoImg.sprite = ((!isWin) ? this.m_LoseInfoSpt : this.m_WinInfoSpt);
				}
				else
				{
					// With showValue false, only the value and its info image are hidden; the
					// symbol sprites above are still updated.
					this.m_MidInfoImg.transform.parent.gameObject.SetActive(false);
					this.m_MidWinValueText.gameObject.SetActive(false);
				}
			}
		}
	}
}
