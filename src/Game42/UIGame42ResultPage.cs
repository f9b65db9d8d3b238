using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GAPLEProto;

namespace Game42
{
	/// <summary>    
	/// This class is used to control the result page for the two steps.
	/// Use clicking some of the buttons to control its state.
	/// </summary>
	internal class UIGame42ResultPage : MonoBehaviour
	{
		#region Ptr
		/// <summary>
		/// The Object pointer.
		/// </summary>
		private static UIGame42ResultPage _ptr;
		#endregion

		#region Step 1
		[Header("Step 1")]
		[SerializeField] private GameObject m_Step1Go;
		[SerializeField] private Image m_MaskImg;
		[SerializeField] private Image m_BkgImg;
		[SerializeField] private ParticleSystem m_Ps;
		[SerializeField] private RectTransform[] m_WinTypeRftRoot;
		#endregion

		#region Step 2
		[Header("Step 2")]
		[SerializeField] private GameObject m_Step2Go;
		[SerializeField] private Button m_StandUpBtn;
		[SerializeField] private Button m_CarryOnBtn;
		[SerializeField] private Text m_CountDown;
		[SerializeField] private UIGame42ResultPageItem[] m_Item;

		[SerializeField] private Color m_ItemTxtIsMeColor = new Color(1, 1, 1);
		[SerializeField] private Color m_ItemTxtNotMeColor = new Color(1, 1, 1);
		#endregion

		#region Sequence
		private Sequence _openSeq;
		private Tweener _countDownTw;
		#endregion

		#region Monobehaviour API
		private IEnumerator Start()
		{
			// Waits a moment before reading the parent's child count so sibling pages added in the
			// same frame are counted.
			yield return new WaitForSeconds(0.05f);
			// Keep the page above its siblings.
			int sortingOrder = transform.parent.childCount * 2 + 100;
			transform.GetChild(0).GetComponent<Canvas>().sortingOrder = sortingOrder;
			transform.GetChild(1).GetComponent<Canvas>().sortingOrder = sortingOrder;
		}

		private void OnDestroy()
		{
			if (_openSeq != null)
				_openSeq.Kill();
			if (_countDownTw != null)
				_countDownTw.Kill();
		}
		#endregion


		#region Static
		/// <summary>
		/// The set data.
		/// </summary>
		/// <param name="pResMsg"></param>
		/// <param name="pCardIdxs"></param>
		internal static void ShowResultPage(SC_SUBS_COMP_CARDS_RES pResMsg, int[] pCardIdxs)
		{
			// Only one result page exists at a time; a second result while it is open refills the
			// same instance instead of loading another prefab.
			if (_ptr != null)
			{
				_ptr.RealSetData(pResMsg, pCardIdxs);
				return;
			}

			GameObject resultRes = UIManager.GetPrefab(UIManager.UIRoot, GambleResources.ResourceType.Gaple.ToString());

			if (resultRes != null)
			{
				_ptr = resultRes.GetComponent<UIGame42ResultPage>();
				if (_ptr != null)
				{
					_ptr.RealSetData(pResMsg, pCardIdxs);
				}
			}
		}

		/// <summary>
		/// Gracefully destroy.
		/// </summary>
		internal static void ClosePage()
		{
			if (_ptr != null)
			{
				UIManager.DestroyPrefab(UIManager.UIRoot);
				_ptr = null;
			}
		}
		#endregion

		#region ~real
		/// <summary>
		/// The real set data for Real API.
		/// </summary>
		/// <param name="pResMsg"></param>
		/// <param name="pCardIdxs"></param>
		private void RealSetData(SC_SUBS_COMP_CARDS_RES pResMsg, int[] pCardIdxs)
		{
			#region Basic check
			// winMultiple is 1-based and picks which win-type root to show, so winMultiple 1 maps
			// to index 0; a value outside the roots closes the page instead of showing anything.
			var winTypeIdx = pResMsg.winMultiple - 1;
			if (winTypeIdx < 0 || winTypeIdx >= m_WinTypeRftRoot.Length)
			{
				ClosePage();
				return;
			}
			#endregion

			#region Init
			if (_openSeq != null)
				_openSeq.Kill();
			_openSeq = DOTween.Sequence();
			#endregion

			#region Preprocess                        
			int meIdx = GetWhichPlayerIsMe(pResMsg.AllPlayerCmpRes);
			// meIdx is -1 when the local account is not among the players, so there is no stand-up
			// button and continue is centred.
			m_StandUpBtn.gameObject.SetActive(meIdx != -1);
			// Fix position
			(m_CarryOnBtn.transform as RectTransform).anchoredPosition = meIdx != -1
				? new Vector2(175, -260)  // Default
				: new Vector2(0, -260);   // Adjust              

			// countdown..
			SetCountDown(pResMsg.stepNeedTime);

			// Set player items
			SetPlayerItemDataDataForSituation(pResMsg, pCardIdxs, meIdx);

			// Add listener
			m_StandUpBtn.onClick.RemoveListener(OnClickStandUp);
			m_StandUpBtn.onClick.AddListener(OnClickStandUp);
			m_CarryOnBtn.onClick.RemoveListener(OnClickCarryOn);
			m_CarryOnBtn.onClick.AddListener(OnClickCarryOn);

			// Reset   
			var maskColor = m_MaskImg.color;
			maskColor.a = 0;
			m_MaskImg.color = maskColor;
			var bkgColor = m_BkgImg.color;
			bkgColor.a = 0;
			m_BkgImg.color = bkgColor;
			bkgColor.a = 1;
			m_Step1Go.SetActive(true);
			m_Step2Go.SetActive(false);

			// Bkg
			_openSeq.Append(m_BkgImg.DOColor(bkgColor, 0.4f));

			// Show type
			for (int i = 0; i < m_WinTypeRftRoot.Length; i++)
				m_WinTypeRftRoot[i].gameObject.SetActive(i == winTypeIdx);
			m_WinTypeRftRoot[winTypeIdx].localScale = Vector3.zero;
			_openSeq.Append(m_WinTypeRftRoot[winTypeIdx].DOScale(Vector3.one, 0.5f));
			var winTypeAnimationRft = m_WinTypeRftRoot[winTypeIdx].GetChild(0) as RectTransform;
			winTypeAnimationRft.localScale = Vector3.one;
			_openSeq.Append(winTypeAnimationRft.DOScale(1.05F, 0.2f)
				.SetLoops(2, LoopType.Yoyo));

			// Win lose -> Invoking.
			if (m_Ps != null)
			{
				m_Ps.Stop();
				_openSeq.AppendCallback(() =>
				{
					m_Ps.gameObject.SetActive(true);
					m_Ps.Play();
				});
			}
			// After the particles start, the win type stays on screen for 2 seconds before step 2
			// is shown.
			_openSeq.AppendInterval(2f);
			_openSeq.AppendCallback(OnShareOver);

			// Switch
			maskColor.a = 1;
			_openSeq.Append(m_MaskImg.DOColor(maskColor, 0.2f));
			var winLoseRes = m_Step2Go.transform.GetChild(0).GetComponent<Image>();
			var colorA = winLoseRes.color;
			var colorB = colorA;
			colorA.a = 0;
			colorB.a = 1;
			winLoseRes.color = colorA;
			_openSeq.Append(winLoseRes.DOColor(colorB, 0.6f));
			_openSeq.AppendCallback(() =>
			{
				// The second child of step 2 appears only after the fade-in, while OnShareOver
				// hides it at the switch.
				m_Step2Go.transform.GetChild(1).gameObject.SetActive(true);
			});
			// Clears the field so OnDestroy and the next RealSetData do not kill a finished
			// sequence.
			_openSeq.OnComplete(() =>
			{
				_openSeq = null;
			});
			#endregion
		}

		/// <summary>
		/// On click stand up Button.
		/// </summary>
		private void OnClickStandUp()
		{
			UIGame42Root.GetPtr().StandUp();
			OnClickCarryOn();
		}

		/// <summary>
		/// On click carry on Button, closes the page.
		/// </summary>
		private void OnClickCarryOn()
		{
			ClosePage();
		}

		/// <summary>
		/// Sets the count down.
		/// </summary>
		/// <param name="pMs">P ms.</param>
		private void SetCountDown(int pMs)
		{
			var dur = pMs / 1000f;
			// The label starts one above the whole seconds, so 2500 ms shows 3 and 0 ms shows 1.
			var aimSec = Mathf.FloorToInt(dur) + 1;
			TextFormatter.SetText(m_CountDown, aimSec, false, 22);

			if (_countDownTw != null)
				_countDownTw.Kill();
			// Tweens the remaining seconds from dur down to 0 over dur seconds, so with a linear
			// ease it tracks real time, then closes the page.
			_countDownTw = DOTween.To(() =>
				{
					return dur;
				}, (newDur) =>
				{
					dur = newDur;
					// Each time the remaining time drops a full second below the shown number, the
					// label counts down by one; 2500 ms shows 3, then 2 once 2.0 is passed.
					if (aimSec - dur > 1)
					{
						aimSec--;
						TextFormatter.SetText(m_CountDown, aimSec, false, 22);
					}
				}, 0, dur)
				.SetEase(Ease.Linear)
				.OnComplete(() =>
				{
					ClosePage();
					_countDownTw = null;
				});
		}

		/// <summary>
		/// Sets the player item data without cards.
		/// </summary>
		/// <param name="pResMsg">P res message.</param>
		/// <param name="pCardIdxs">P card identifiers.</param>
		/// <param name="meIdx">Me index.</param>
		private void SetPlayerItemDataDataForSituation(SC_SUBS_COMP_CARDS_RES pResMsg, int[] pCardIdxs, int meIdx)
		{
			var ct = Mathf.Min(pResMsg.AllPlayerCmpRes.Length, m_Item.Length);
			// Player i fills item i; players beyond the item count are not shown, and pCardIdxs
			// must have at least ct entries.
			for (int i = 0, j = 0; i < ct; i++)
			{
				m_Item[j].ActivateItem();

				m_Item[j].SetItemData(pCardIdxs[i],
					pResMsg.AllPlayerCmpRes[i].nickName,          // nickname
					pResMsg.AllPlayerCmpRes[i].holeCards,         // cards
					(pResMsg.AllPlayerCmpRes[i].CharId == pResMsg.winChair)
					? (pResMsg.winJetton)                         // winloss
					: (-1 * pResMsg.loseJetton),                  // winloss
					(i == meIdx)                                  // text color (meIdx is a row index)
						? m_ItemTxtIsMeColor
						: m_ItemTxtNotMeColor);

				++j;
			}

			// Inactive the others
			for (int i = ct; i < m_Item.Length; i++)
				m_Item[i].HideItem();
		}

		/// <summary>
		/// On the result share is over, animation to start-up.
		/// </summary>
		private void OnShareOver()
		{
			m_Step1Go.SetActive(false);
			m_Step2Go.SetActive(true);
			m_Step2Go.transform.GetChild(0).gameObject.SetActive(true);
			m_Step2Go.transform.GetChild(1).gameObject.SetActive(false);
		}

		/// <summary>
		/// Gets which player is me.
		/// </summary>
		/// <returns>The which player is me.</returns>
		/// <param name="pPlayerIdxs">P player identifiers.</param>
		private int GetWhichPlayerIsMe(CmpPlayer[] pPlayerIdxs)
		{
			int retIdx = -1;
			// Matches by account id; returns the first match, or -1 when the list is empty or has
			// no match.
			string my = LoginManager.GetInstance().mAccountBaseInfo.id;
			for (int i = 0, ct = pPlayerIdxs.Length; i < ct; ++i)
			{
				if (pPlayerIdxs[i].playerid == my)
				{
					retIdx = i;
					break;
				}
			}
			return retIdx;
		}
		#endregion
	}
}
