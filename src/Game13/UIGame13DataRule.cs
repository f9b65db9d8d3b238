/*
 * Shows and hides a rule panel in a Unity UI, wiring its buttons only while it is visible. Toggle
 * and ToggleRule flip the GameObject's active state: on show they attach three click handlers and
 * call fdn(1) on both slide components, and on hide they strip all runtime listeners and
 * deactivate. Every button click routes to the same UIGame13Root.fgl().fir(MenuPanelKind.Rule)
 * call. The handler delegates are cached in static fields, so all instances share them.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Game13
{
    public class UIGame13DataRule : MonoBehaviour
    {
        /// <summary>
        /// Listeners are cleared before deactivating so the next show starts from empty lists,
        /// because AddListener would otherwise stack duplicate calls; Dismiss does the same steps.
        /// </summary>
        internal void Hide()
        {
            this.m_BkgButton.onClick.RemoveAllListeners();
            this.m_CloseButtonH.onClick.RemoveAllListeners();
            this.m_CloseButtonV.onClick.RemoveAllListeners();
            base.gameObject.SetActive(false);
        }

        /// <summary>
        /// None of the three handlers touch instance state, which is why they can be static and
        /// shared through the cached delegates.
        /// </summary>
        private static void OnBkgClicked()
        {
            UIGame13Root.fgl().fir(MenuPanelKind.Rule);
        }

        private static void OnCloseHClicked()
        {
            UIGame13Root.fgl().fir(MenuPanelKind.Rule);
        }

        internal void Dismiss()
        {
            this.m_BkgButton.onClick.RemoveAllListeners();
            this.m_CloseButtonH.onClick.RemoveAllListeners();
            this.m_CloseButtonV.onClick.RemoveAllListeners();
            base.gameObject.SetActive(false);
        }

        private static void OnCloseVClicked()
        {
            UIGame13Root.fgl().fir(MenuPanelKind.Rule);
        }

        /// <summary>
        /// Uses activeSelf to choose the branch and returns the resulting visibility: an active
        /// panel is torn down and yields false, an inactive one is wired up and yields true.
        /// </summary>
        internal bool Toggle(bool option)
        {
            if (base.gameObject.activeSelf)
            {
                this.m_BkgButton.onClick.RemoveAllListeners();
                this.m_CloseButtonH.onClick.RemoveAllListeners();
                this.m_CloseButtonV.onClick.RemoveAllListeners();
                base.gameObject.SetActive(false);
                return false;
            }
            base.gameObject.SetActive(true);
            // The delegate is created once, on the first show, and reused afterwards, so every
            // show adds the same delegate instance.
            if (UIGame13DataRule.s_BkgClickAction == null)
            {
                UIGame13DataRule.s_BkgClickAction = new UnityAction(UIGame13DataRule.OnBkgClicked);
            }
            this.m_BkgButton.onClick.AddListener(UIGame13DataRule.s_BkgClickAction);
            if (UIGame13DataRule.s_CloseHClickAction == null)
            {
                UIGame13DataRule.s_CloseHClickAction = new UnityAction(UIGame13DataRule.OnCloseHClicked);
            }
            this.m_CloseButtonH.onClick.AddListener(UIGame13DataRule.s_CloseHClickAction);
            if (UIGame13DataRule.s_CloseVClickAction == null)
            {
                UIGame13DataRule.s_CloseVClickAction = new UnityAction(UIGame13DataRule.OnCloseVClicked);
            }
            this.m_CloseButtonV.onClick.AddListener(UIGame13DataRule.s_CloseVClickAction);
            // Both slide components get this call each time the panel is shown, after the buttons
            // are wired.
            this.m_CustomizeSlideH.fdn(1);
            this.m_CustomizeSlideV.fdn(1);
            return true;
        }

        /// <summary>
        /// Runs the same steps as Toggle and returns the same result for the same state.
        /// </summary>
        internal bool ToggleRule(bool option)
        {
            if (base.gameObject.activeSelf)
            {
                this.m_BkgButton.onClick.RemoveAllListeners();
                this.m_CloseButtonH.onClick.RemoveAllListeners();
                this.m_CloseButtonV.onClick.RemoveAllListeners();
                base.gameObject.SetActive(false);
                return false;
            }
            base.gameObject.SetActive(true);
            if (UIGame13DataRule.s_BkgClickAction == null)
            {
                UIGame13DataRule.s_BkgClickAction = new UnityAction(UIGame13DataRule.OnBkgClicked);
            }
            this.m_BkgButton.onClick.AddListener(UIGame13DataRule.s_BkgClickAction);
            if (UIGame13DataRule.s_CloseHClickAction == null)
            {
                UIGame13DataRule.s_CloseHClickAction = new UnityAction(UIGame13DataRule.OnCloseHClicked);
            }
            this.m_CloseButtonH.onClick.AddListener(UIGame13DataRule.s_CloseHClickAction);
            if (UIGame13DataRule.s_CloseVClickAction == null)
            {
                UIGame13DataRule.s_CloseVClickAction = new UnityAction(UIGame13DataRule.OnCloseVClicked);
            }
            this.m_CloseButtonV.onClick.AddListener(UIGame13DataRule.s_CloseVClickAction);
            this.m_CustomizeSlideH.fdn(1);
            this.m_CustomizeSlideV.fdn(1);
            return true;
        }

        /// <summary>
        /// Assigned in the Inspector; the H and V pairs each have their own close button and slide
        /// component.
        /// </summary>
        [SerializeField]
        private Button m_BkgButton;

        [SerializeField]
        private Button m_CloseButtonH;

        [SerializeField]
        private Button m_CloseButtonV;

        [SerializeField]
        private UIGame13CustomizeSlide m_CustomizeSlideH;

        [SerializeField]
        private UIGame13CustomizeSlide m_CustomizeSlideV;

        /// <summary>
        /// Static, so shared by every instance of the panel and null until the first show.
        /// </summary>
        private static UnityAction s_BkgClickAction;

        private static UnityAction s_CloseHClickAction;

        private static UnityAction s_CloseVClickAction;
    }
}
