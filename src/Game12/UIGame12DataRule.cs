/*
 * Shows and hides a rule panel with a background button, two close buttons and two
 * UIGame12CustomizeSlide components. Showing activates the object, makes all three buttons call
 * UIGame12Root.eut().ewu(PanelKind.Rule), and calls etk(1) on both slides. Hiding removes every
 * button listener before deactivating. Because of this, each show leaves exactly one handler on
 * each button.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game12
{
	public class UIGame12DataRule : MonoBehaviour
	{
		[SerializeField]
		private UnityEngine.UI.Button m_BkgButton;

		[SerializeField]
		private UnityEngine.UI.Button m_CloseButtonH;

		[SerializeField]
		private UnityEngine.UI.Button m_CloseButtonV;

		[SerializeField]
		private UIGame12CustomizeSlide m_CustomizeSlideH;

		[SerializeField]
		private UIGame12CustomizeSlide m_CustomizeSlideV;

		private void Start()
		{
		}

		private void OnEnable()
		{
		}

		private void OnDestroy()
		{
			this.m_BkgButton = null;
			this.m_CloseButtonH = null;
			this.m_CloseButtonV = null;
		}

		/// <summary>
		/// Returns the new visibility. A visible panel is hidden and the method returns false; a
		/// hidden panel is shown and it returns true.
		/// </summary>
		internal bool ToggleRulePanel(bool option)
		{
			bool result;
			if (base.gameObject.activeSelf)
			{
				// Listeners are cleared on hide because the show branch adds them again. Without
				// this step, each show would stack another identical handler on every button.
				this.m_BkgButton.onClick.RemoveAllListeners();
				this.m_CloseButtonH.onClick.RemoveAllListeners();
				this.m_CloseButtonV.onClick.RemoveAllListeners();
				base.gameObject.SetActive(false);
				result = false;
			}
			else
			{
				base.gameObject.SetActive(true);
				this.m_BkgButton.onClick.AddListener(delegate
				{
					UIGame12Root.eut().ewu(PanelKind.Rule);
				});
				this.m_CloseButtonH.onClick.AddListener(delegate
				{
					UIGame12Root.eut().ewu(PanelKind.Rule);
				});
				this.m_CloseButtonV.onClick.AddListener(delegate
				{
					UIGame12Root.eut().ewu(PanelKind.Rule);
				});
				// Both slides get etk(1) on every show, not only one of them.
				this.m_CustomizeSlideH.etk(1);
				this.m_CustomizeSlideV.etk(1);
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Same steps and return value as ToggleRulePanel.
		/// </summary>
		internal bool ToggleRulePanelAlt(bool option)
		{
			bool result;
			if (base.gameObject.activeSelf)
			{
				this.m_BkgButton.onClick.RemoveAllListeners();
				this.m_CloseButtonH.onClick.RemoveAllListeners();
				this.m_CloseButtonV.onClick.RemoveAllListeners();
				base.gameObject.SetActive(false);
				result = false;
			}
			else
			{
				base.gameObject.SetActive(true);
				this.m_BkgButton.onClick.AddListener(delegate
				{
					UIGame12Root.eut().ewu(PanelKind.Rule);
				});
				this.m_CloseButtonH.onClick.AddListener(delegate
				{
					UIGame12Root.eut().ewu(PanelKind.Rule);
				});
				this.m_CloseButtonV.onClick.AddListener(delegate
				{
					UIGame12Root.eut().ewu(PanelKind.Rule);
				});
				this.m_CustomizeSlideH.etk(1);
				this.m_CustomizeSlideV.etk(1);
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Hides regardless of the current state, whereas ToggleRulePanel would show a hidden
		/// panel.
		/// </summary>
		internal void HidePanel()
		{
			this.m_BkgButton.onClick.RemoveAllListeners();
			this.m_CloseButtonH.onClick.RemoveAllListeners();
			this.m_CloseButtonV.onClick.RemoveAllListeners();
			base.gameObject.SetActive(false);
		}

		/// <summary>
		/// Same as HidePanel.
		/// </summary>
		internal void HidePanelAlt()
		{
			this.m_BkgButton.onClick.RemoveAllListeners();
			this.m_CloseButtonH.onClick.RemoveAllListeners();
			this.m_CloseButtonV.onClick.RemoveAllListeners();
			base.gameObject.SetActive(false);
		}
	}
}
