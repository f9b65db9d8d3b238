/*
 * Shows a profile panel with a head image, player name, current chips and, optionally, total
 * chips. The panel has two copies, the H and V fields, which are always filled and animated
 * together. ShowPage or OpenPage either reuses the panel in _ptr or adds a new page through
 * UIManager. Refresh then fills both copies, fades the mask buttons in and slides the roots into
 * place. Closing runs PlayCloseAnim, and the end of the horizontal mask fade removes the page.
 * Close-button listeners exist only while the component is enabled.
 */
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;


/// <summary> 个人资料页面 </summary>

namespace Game42
{
    public class UIGame42ProfilePage : MonoBehaviour
    {
        /// <summary>
        /// The one live panel, or null. It is set when the page is added and cleared when closing
        /// starts, so a Show during the fade-out adds the page again; AddPage hands back the page
        /// still fading, and Refresh stops its close.
        /// </summary>
        public static UIGame42ProfilePage _ptr;

        [Header("Horizontal")]
        [SerializeField]
        private Image m_HeadImgH;

        [SerializeField]
        private Text m_PlayerNameTxtH;

        [SerializeField]
        private Text m_CurChipsTxtH;

        [SerializeField]
        private Text m_TotalChipsTxtH;

        [SerializeField]
        private Button m_CloseBtnH;

        [SerializeField]
        private Button m_CloseMaskBtnH;

        [SerializeField]
        private RectTransform m_RootH;

        [SerializeField]
        private RectTransform m_CurChipsRootH;

        [SerializeField]
        private RectTransform m_TotalChipsRootH;

        [Header("Vertical")]
        [SerializeField]
        private Image m_HeadImgV;

        [SerializeField]
        private Text m_PlayerNameTxtV;

        [SerializeField]
        private Text m_CurChipsTxtV;

        [SerializeField]
        private Text m_TotalChipsTxtV;

        [SerializeField]
        private Button m_CloseBtnV;

        [SerializeField]
        private Button m_CloseMaskBtnV;

        [SerializeField]
        private RectTransform m_RootV;

        [SerializeField]
        private RectTransform m_CurChipsRootV;

        [SerializeField]
        private RectTransform m_TotalChipsRootV;

        /// <summary>
        /// Each completion delegate is cached in a static on first use. Later shows and closes,
        /// from any instance, pass the same delegate instead of building a new one from the method
        /// group each time.
        /// </summary>
        private static TweenCallback s_ShowHCompleteCallback;

        private static TweenCallback s_ShowVCompleteCallback;

        private static TweenCallback s_HideHCompleteCallback;

        private static TweenCallback s_HideVCompleteCallback;

        private static TweenCallback s_HideMaskCompleteCallback;


        private static void OnHideHComplete()
        {
        }
        private static void OnShowHComplete()
        {
        }
        /// <summary>
        /// Removes the same OnCloseClick handler that OnEnable adds. A disable and re-enable cycle
        /// therefore leaves each button with one listener, not two.
        /// </summary>
        private void OnDisable()
        {
            if (m_CloseBtnH != null)
            {
                m_CloseBtnH.onClick.RemoveListener(OnCloseClick);
            }

            if (m_CloseBtnV != null)
            {
                m_CloseBtnV.onClick.RemoveListener(OnCloseClick);
            }

            if (m_CloseMaskBtnH != null)
            {
                m_CloseMaskBtnH.onClick.RemoveListener(OnCloseClick);
            }

            if (m_CloseMaskBtnV != null)
            {
                m_CloseMaskBtnV.onClick.RemoveListener(OnCloseClick);
            }
        }

        /// <summary>
        /// Reverses the show animation. Both roots slide back to their start positions (H to x 555,
        /// V to y -888) over 0.4 s after a 0.1 s delay. Both masks fade to alpha 0 over 0.2 s after
        /// a 0.3 s delay, so every tween ends at 0.5 s. This method does not touch _ptr; its
        /// callers do that.
        /// </summary>
        private void PlayCloseAnim()
        {
            SoundManager.GetInstance().playEffect(Game42LocManager.GetInstance().getSound(CardGameEvent.UICLOSE));

            Tweener tweener = m_RootH.DOAnchorPosX(555f, 0.4f).SetDelay(0.1f).SetEase(Ease.OutQuad);
            
            if (s_HideHCompleteCallback == null)
            {
                s_HideHCompleteCallback = OnHideHComplete;
            }

            tweener.OnComplete(s_HideHCompleteCallback);
            Tweener tweener2 = m_RootV.DOAnchorPosY(-888f, 0.4f).SetDelay(0.1f).SetEase(Ease.OutQuad);
            if (s_HideVCompleteCallback == null)
            {
                s_HideVCompleteCallback = OnHideVComplete;
            }

            tweener2.OnComplete(s_HideVCompleteCallback);
            // The fade target keeps the horizontal mask's RGB and only drops alpha to 0. The
            // vertical mask fades to this same colour.
            Color color = m_CloseMaskBtnH.image.color;
            color.a = 0f;
            Tweener tweener3 = m_CloseMaskBtnH.image.DOColor(color, 0.2f).SetDelay(0.3f);
            
            if (s_HideMaskCompleteCallback == null)
            {
                s_HideMaskCompleteCallback = OnHideMaskComplete;
            }

            // Only the horizontal mask fade carries a completion callback, so the page is removed
            // when that fade ends. The vertical mask fade just runs alongside it.
            tweener3.OnComplete(s_HideMaskCompleteCallback);
            m_CloseMaskBtnV.image.DOColor(color, 0.2f).SetDelay(0.3f);
        }
        /// <summary>
        /// Clears _ptr again in case a close did not clear it beforehand.
        /// Without this, ShowPage would call Refresh on a removed page.
        /// </summary>
        private static void OnHideMaskComplete()
        {
            _ptr = null;
            UIManager.RemovePage(UIManager.page_profile);
        }
        /// <summary>
        /// Fills both layouts from the same values, skipping any text, image or row field left
        /// unassigned, then restarts the show animation. The roots and mask buttons are used
        /// without null checks, so they must be assigned on the prefab.
        /// </summary>
        private void Refresh(int headId, string playerName, long curChips, long totalChips, bool showTotalChips)
        {
            // One sprite lookup serves both head images.
            Sprite sprite = UIManager.GetHeadSprite(headId);
            
            if (m_HeadImgH != null)
            {
                m_HeadImgH.sprite = sprite;
            }

            if (m_HeadImgV != null)
            {
                m_HeadImgV.sprite = sprite;
            }
            

            if (m_PlayerNameTxtH != null)
            {
                TextFormatter.SetPlayerName(m_PlayerNameTxtH, playerName, 32);
            }

            if (m_PlayerNameTxtV != null)
            {
                TextFormatter.SetPlayerName(m_PlayerNameTxtV, playerName, 32);
            }
            

            if (m_CurChipsTxtH != null)
            {
                TextFormatter.SetChips(m_CurChipsTxtH, curChips, true, 18);
            }

            if (m_CurChipsTxtV != null)
            {
                TextFormatter.SetChips(m_CurChipsTxtV, curChips, true, 18);
            }

           
            
            if (m_TotalChipsTxtH != null)
            {
                TextFormatter.SetChips(m_TotalChipsTxtH, totalChips, true, 18);
            }

            if (m_TotalChipsTxtV != null)
            {
                TextFormatter.SetChips(m_TotalChipsTxtV, totalChips, true, 18);
            }

            
            // The total-chip values are written even when hidden. showTotalChips only switches
            // whole rows on or off.
            if (m_TotalChipsRootH != null)
            {
                m_TotalChipsRootH.gameObject.SetActive(showTotalChips);
            }

            if (m_TotalChipsRootV != null)
            {
                m_TotalChipsRootV.gameObject.SetActive(showTotalChips);
            }

            
            if (m_CurChipsRootV != null)
            {
                // Only the vertical current-chips row moves. With totals shown it sits at (-120,
                // -315); with showTotalChips false it sits at (0, -315).
                m_CurChipsRootV.anchoredPosition = showTotalChips ? new Vector2(-120f, -315f) : new Vector2(0f, -315f);
            }

            
            // A close still fading out is stopped first, so its end does not remove the page shown again.
            m_RootH.DOKill();
            m_RootV.DOKill();
            m_CloseMaskBtnH.image.DOKill();
            m_CloseMaskBtnV.image.DOKill();
            // Both colours take the horizontal mask's RGB. Both masks are snapped to alpha 0, then
            // fade to alpha 1 over 0.2 s.
            Color color = m_CloseMaskBtnH.image.color;
            color.a = 0f;
            Color color2 = m_CloseMaskBtnH.image.color;
            color2.a = 1f;
            m_CloseMaskBtnH.image.color = color;
            m_CloseMaskBtnV.image.color = color;
            m_CloseMaskBtnH.image.DOColor(color2, 0.2f);
            m_CloseMaskBtnV.image.DOColor(color2, 0.2f);
            // The roots start from the positions PlayCloseAnim slides them to, so a show after a
            // close begins where the close ended.
            m_RootH.anchoredPosition = new Vector2(555f, 0f);
            m_RootV.anchoredPosition = new Vector2(0f, -888f);

            
            // After a 0.2 s delay, H slides to x 25 and V to y 0 over 0.4 s, finishing at 0.6 s,
            // well after the 0.2 s mask fade.
            Tweener tweener = m_RootH.DOAnchorPosX(25f, 0.4f).SetDelay(0.2f).SetEase(Ease.OutQuad);
            
            if (s_ShowHCompleteCallback == null)
            {
                s_ShowHCompleteCallback = OnShowHComplete;
            }

            tweener.OnComplete(s_ShowHCompleteCallback);
            Tweener tweener2 = m_RootV.DOAnchorPosY(0f, 0.4f).SetDelay(0.2f).SetEase(Ease.OutQuad);
            
            if (s_ShowVCompleteCallback == null)
            {
                s_ShowVCompleteCallback = OnShowVComplete;
            }

            tweener2.OnComplete(s_ShowVCompleteCallback);
        }

        /// <summary>
        /// Reuses the live panel when _ptr is set; otherwise it adds the profile page and takes its
        /// UIGame42ProfilePage component. If AddPage returns null or the object lacks the
        /// component, nothing is shown and _ptr stays null, so the next call tries to add the page
        /// again.
        /// </summary>
        public static void ShowPage(int headId, string playerName, long curChips, long totalChips, bool showTotalChips)
        {
            if (_ptr != null)
            {
                _ptr.Refresh(headId, playerName, curChips, totalChips, showTotalChips);
            }
            else
            {
                GameObject gameObject = UIManager.AddPage(UIManager.page_profile, GambleResources.GameType.Gaple.ToString());
                
                if (gameObject != null)
                {
                    _ptr = gameObject.GetComponent<UIGame42ProfilePage>();
                    
                    if (_ptr != null)
                    {
                        _ptr.Refresh(headId, playerName, curChips, totalChips, showTotalChips);
                    }
                }
            }
        }

        /// <summary>
        /// Runs exactly the same steps as ShowPage.
        /// </summary>
        public static void OpenPage(int headId, string playerName, long curChips, long totalChips, bool showTotalChips)
        {
            if (_ptr != null)
            {
                _ptr.Refresh(headId, playerName, curChips, totalChips, showTotalChips);
            }
            else
            {
                GameObject gameObject =
                    UIManager.AddPage(UIManager.page_profile, GambleResources.GameType.Gaple.ToString());

                if (gameObject != null)
                {
                    _ptr = gameObject.GetComponent<UIGame42ProfilePage>();

                    if (_ptr != null)
                    {
                        _ptr.Refresh(headId, playerName, curChips, totalChips, showTotalChips);
                    }
                }
            }
        }
        /// <summary>
        /// Listeners are added on every enable and removed in OnDisable, which keeps one per
        /// button.
        /// </summary>
        private void OnEnable()
        {
            if (m_CloseBtnH != null)
            {
                m_CloseBtnH.onClick.AddListener(OnCloseClick);
            }

            if (m_CloseBtnV != null)
            {
                m_CloseBtnV.onClick.AddListener(OnCloseClick);
            }

            if (m_CloseMaskBtnH != null)
            {
                m_CloseMaskBtnH.onClick.AddListener(OnCloseClick);
            }

            if (m_CloseMaskBtnV != null)
            {
                m_CloseMaskBtnV.onClick.AddListener(OnCloseClick);
            }
        }
        /// <summary>
        /// Starts the close animation on the live panel and clears _ptr at once. A call with no
        /// panel does nothing, and a repeat call does not replay the close.
        /// </summary>
        public static void ForceCloseActivePage()
        {
            if (_ptr != null)
            {
                _ptr.PlayCloseAnim();
                _ptr = null;
            }
        }
        private static void OnHideVComplete()
        {
        }
        /// <summary>
        /// Identical to ForceCloseActivePage.
        /// </summary>
        public static void CloseActivePage()
        {
            if (_ptr != null)
            {
                _ptr.PlayCloseAnim();
                _ptr = null;
            }
        }
        /// <summary>
        /// Handles a click on either close button or mask. It plays its own sound, and
        /// PlayCloseAnim then plays the UICLOSE sound, so one click plays both. _ptr is cleared
        /// only if it still points to this panel, so a click on an older panel cannot drop a
        /// different live one.
        /// </summary>
        private void OnCloseClick()
        {
            SoundManager.GetInstance().playEffect(SoundKeys.ui_model_pop_close);
            PlayCloseAnim();
            if (_ptr == this)
            {
                _ptr = null;
            }
        }
        private static void OnShowVComplete()
        {
        }
    }
}
