/*
 * Drives the rules page in a horizontal and a vertical layout that are kept in step. Each time the
 * page is enabled, it hooks both close buttons and drops the gamble pages when the root's jsv() is
 * false. It also starts both dragon views at 0 and registers a whirl callback. Disabling the page
 * removes the close buttons' listeners. Closing plays the click sound and calls jwi on the root.
 * When the whirl reports a new direction, the view for that direction takes mbr() from the other
 * view.
 */
using Game17;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Game17New
{
	public sealed class UIGame17NewRulePage : MonoBehaviour
	{
		[Header("Horizontal")]
		[SerializeField]
		private Button m_RuleCloseButton;

		[SerializeField]
		private ViewForDragons m_ViewForDragon;

		[SerializeField]
		private GameObject m_GamblePage;

		[Header("Vertical")]
		[SerializeField]
		private Button m_RuleCloseButtonV;

		[SerializeField]
		private ViewForDragons m_ViewForDragonV;

		[SerializeField]
		private GameObject m_GamblePageV;

		[Header("Special")]
		[SerializeField]
		private UIWhirlScp m_whirlScp;

		/// <summary>
		/// Passes mbr() of the view being left into mbq of the view for forwardType; any other
		/// direction changes nothing.
		/// </summary>
		private void SyncDragonViewOnWhirl(UIWhirlScp.ForwardType forwardType)
		{
			if (forwardType == UIWhirlScp.ForwardType.Horizontal)
			{
				m_ViewForDragon.mbq(m_ViewForDragonV.mbr());
			}
			else if (forwardType == UIWhirlScp.ForwardType.Vertical)
			{
				m_ViewForDragonV.mbq(m_ViewForDragon.mbr());
			}
		}

		/// <summary>
		/// Runs the same steps as OnEnable, so calling both during one activation adds each close
		/// handler twice.
		/// </summary>
		private void SetupPage()
		{
			if (m_RuleCloseButton != null)
			{
				m_RuleCloseButton.onClick.AddListener(OnRuleCloseClicked);
			}
			if (m_RuleCloseButtonV != null)
			{
				m_RuleCloseButtonV.onClick.AddListener(OnRuleCloseClicked);
			}
			// DestroyImmediate removes the gamble pages at once, and the fields are cleared so
			// later null checks skip them. Once destroyed, they stay gone for every later enable.
			if (!UIGame17NewRoot.jta().jsv())
			{
				if (m_GamblePage != null)
				{
					Object.DestroyImmediate(m_GamblePage);
				}
				if (m_GamblePageV != null)
				{
					Object.DestroyImmediate(m_GamblePageV);
				}
				m_GamblePage = null;
				m_GamblePageV = null;
			}
			if (m_ViewForDragon != null)
			{
				m_ViewForDragon.MyStart();
				m_ViewForDragon.mbq(0);
			}
			if (m_ViewForDragonV != null)
			{
				m_ViewForDragonV.MyStart();
				m_ViewForDragonV.mbq(0);
			}
			if (m_whirlScp != null)
			{
				m_whirlScp.njq(OnWhirlDirectionChanged);
			}
		}

		private void OnEnable()
		{
			if (m_RuleCloseButton != null)
			{
				m_RuleCloseButton.onClick.AddListener(OnRuleCloseClicked);
			}
			if (m_RuleCloseButtonV != null)
			{
				m_RuleCloseButtonV.onClick.AddListener(OnRuleCloseClicked);
			}
			if (!UIGame17NewRoot.jta().jsv())
			{
				if (m_GamblePage != null)
				{
					Object.DestroyImmediate(m_GamblePage);
				}
				if (m_GamblePageV != null)
				{
					Object.DestroyImmediate(m_GamblePageV);
				}
				m_GamblePage = null;
				m_GamblePageV = null;
			}
			if (m_ViewForDragon != null)
			{
				m_ViewForDragon.MyStart();
				m_ViewForDragon.mbq(0);
			}
			if (m_ViewForDragonV != null)
			{
				m_ViewForDragonV.MyStart();
				m_ViewForDragonV.mbq(0);
			}
			if (m_whirlScp != null)
			{
				m_whirlScp.njq(OnWhirlDirectionChanged);
			}
		}

		private void OnDisable()
		{
			if (m_RuleCloseButton != null)
			{
				// RemoveAllListeners drops every listener added in code, so the next OnEnable
				// starts from none and handlers don't pile up.
				m_RuleCloseButton.onClick.RemoveAllListeners();
			}
			if (m_RuleCloseButtonV != null)
			{
				m_RuleCloseButtonV.onClick.RemoveAllListeners();
			}
		}

		private void OnRuleClose()
		{
			LMMonoSingleton<SoundManager>.GetInstance().cbm(FiveDragonEvent.FIVEDRAGON_CLICK);
			UIGame17NewRoot.jta().jwi();
		}

		/// <summary>
		/// Handler for both close buttons; the click sound is requested before jwi runs.
		/// </summary>
		private void OnRuleCloseClicked()
		{
			LMMonoSingleton<SoundManager>.GetInstance().cbm(FiveDragonEvent.FIVEDRAGON_CLICK);
			UIGame17NewRoot.jta().jwi();
		}

		private void OnWhirlDirectionChanged(UIWhirlScp.ForwardType forwardType)
		{
			if (forwardType == UIWhirlScp.ForwardType.Horizontal)
			{
				m_ViewForDragon.mbq(m_ViewForDragonV.mbr());
			}
			else if (forwardType == UIWhirlScp.ForwardType.Vertical)
			{
				m_ViewForDragonV.mbq(m_ViewForDragon.mbr());
			}
		}

		/// <summary>
		/// Only the horizontal button is cleared; the vertical one keeps its handler.
		/// </summary>
		private void ClearCloseListener()
		{
			if (m_RuleCloseButton != null)
			{
				m_RuleCloseButton.onClick.RemoveAllListeners();
			}
		}
	}
}
