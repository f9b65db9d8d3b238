/*
 * Fills in and animates a result panel. ShowResult or ApplyResult put three type sprites, looked
 * up through UIGame13Root, into two rows of images. For the local player's own result they also
 * show a signed amount and a win or lose sprite. PlayChipFly or StartChipFly then turn the panel
 * on and, on a win, tween chip transforms from the current win images to fixed targets. The two
 * running tweeners are kept in fields, so killAllTween can stop both before a new flight starts
 * and when HideResultPanel or CloseResultPanel turns the panel, win images and chips off.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Game13
{
    public class UIGame13Resulet : MonoBehaviour
    {
        [SerializeField] Text m_MidWinValueText;

        /// <summary>
        /// Both image arrays must hold at least three entries, because the result methods index
        /// them with 0, 1 and 2.
        /// </summary>
        [SerializeField] Image[] m_MidWInImg;

        [SerializeField] Image[] m_LeftWinImg;


        /// <summary>
        /// The parent object of this image is shown and hidden together with the amount text, as
        /// one group.
        /// </summary>
        [SerializeField] Image m_MidInfoImg;

        // 左边机带的背景
        [SerializeField] Image m_LeftWinValBgImgH;

        /// <summary>
        /// One of these two sprites is put on m_MidInfoImg, chosen by the win flag.
        /// </summary>
        [SerializeField] Sprite m_WinInfoSpt;
        [SerializeField] Sprite m_LoseInfoSpt;

        // 赢的筹码飞到的位置
        [SerializeField] Transform m_FlyChipH;
        [SerializeField] Transform m_FlyChipV;

        /// <summary>
        /// These hold the running chip flights; killAllTween sets them back to null, so a null
        /// field means no flight is active.
        /// </summary>
        Tweener ChipFlyHTweener;
        Tweener ChipFlyVTweener;

        /// <summary>
        /// Each current win image is optional; if it is null, that row's image and chip flight are
        /// skipped.
        /// </summary>
        [SerializeField] Image CurWinImgH;
        [SerializeField] Image CurWinImgV;

        // The chips that fly from the win images to m_FlyChipH/V; set in the view like the win images.
        [SerializeField] Transform mFlyChipH;
        [SerializeField] Transform mFlyChipV;

        bool IsWin;

        /// <summary>
        /// The null checks let a view that lacks one row still hide cleanly; killAllTween also
        /// turns off both chips.
        /// </summary>
        public void HideResultPanel()
        {
            gameObject.SetActive(false);
            killAllTween();
            if (CurWinImgH != null) CurWinImgH.gameObject.SetActive(false);
            if (CurWinImgV != null) CurWinImgV.gameObject.SetActive(false);
            if (mFlyChipH != null) mFlyChipH.gameObject.SetActive(false);
            if (mFlyChipV != null) mFlyChipV.gameObject.SetActive(false);
        }

        /// <summary>
        /// This is only used as a tween's OnComplete, and a tween is only started when mFlyChipV
        /// exists, so there is no null check here.
        /// </summary>
        void HideFlyChipV()
        {
            mFlyChipV.gameObject.SetActive(false);
        }

        void HideFlyChipH()
        {
            mFlyChipH.gameObject.SetActive(false);
        }

        /// <summary>
        /// Runs the same steps as HideResultPanel.
        /// </summary>
        public void CloseResultPanel()
        {
            gameObject.SetActive(false);
            killAllTween();
            if (CurWinImgH != null) CurWinImgH.gameObject.SetActive(false);
            if (CurWinImgV != null) CurWinImgV.gameObject.SetActive(false);
            if (mFlyChipH != null) mFlyChipH.gameObject.SetActive(false);
            if (mFlyChipV != null) mFlyChipV.gameObject.SetActive(false);
        }

        public void ShowResult(bool win, int[] types, long winaccount, bool isMeResult)
        {
            // Input with anything other than exactly three types is logged and ignored, which
            // leaves the panel showing its previous result.
            if (types == null || types.Length != 3)
            {
                Debug.LogError("error in set result + " + types);
                return;
            }

            IsWin = win;

            for (int i = 0; i < types.Length; i++)
            {
                // Both rows get the same sprite for each index.
                m_MidWInImg[i].sprite = UIGame13Root.get().getTypeImgInPlane(types[i]);
                m_LeftWinImg[i].sprite = UIGame13Root.get().getTypeImgInPlane(types[i]);
            }

            if (isMeResult)
            {
                m_MidInfoImg.transform.parent.gameObject.SetActive(true);
                m_MidWinValueText.gameObject.SetActive(true);

                // A negative amount is formatted as its absolute value with a minus in front, so
                // -1500 becomes "-" + ToCurrency(1500).
                if (winaccount < 0) m_MidWinValueText.text = "-" + MoneyFormatter.ToCurrency(-winaccount);
                else m_MidWinValueText.text = MoneyFormatter.ToCurrency(winaccount);
                // The text box is widened to the formatted string's preferred width, and its
                // height is kept.
                m_MidWinValueText.rectTransform.sizeDelta = new Vector2(m_MidWinValueText.preferredWidth, m_MidWinValueText.rectTransform.sizeDelta.y);

                m_MidInfoImg.sprite = win ? m_WinInfoSpt : m_LoseInfoSpt;
            }
            else
            {
                // For another player's result only the type images stay visible.
                m_MidInfoImg.transform.parent.gameObject.SetActive(false);
                m_MidWinValueText.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// 显示对应图片
        /// </summary>
        /// <param name="isWin"></param>
        public void PlayChipFly(bool isWin)
        {
            gameObject.SetActive(true);
            // Stopping earlier flights first makes a repeated call restart the animation instead
            // of stacking tweens on the same chip.
            killAllTween();

            if (CurWinImgH != null)
            {
                CurWinImgH.gameObject.SetActive(true);

                if (mFlyChipH)
                {
                    if (isWin)
                    {
                        // The chip is snapped to the win image on each call, waits 0.5 s, moves to
                        // the target over ChipFlyDuration with OutQuad easing, then hides itself.
                        mFlyChipH.transform.position = CurWinImgH.transform.position;
                        mFlyChipH.gameObject.SetActive(true);
                        ChipFlyHTweener = mFlyChipH.DOMove(m_FlyChipH.position, NumberFormatting.ChipFlyDuration).SetDelay(0.5f).SetEase(Ease.OutQuad).OnComplete(HideFlyChipH);
                    }
                    else
                    {
                        // On a loss the win image still shows, but no chip flies.
                        mFlyChipH.gameObject.SetActive(false);
                    }
                }
            }

            if (CurWinImgV != null)
            {
                CurWinImgV.gameObject.SetActive(true);

                if (mFlyChipV)
                {
                    if (isWin)
                    {
                        mFlyChipV.transform.position = CurWinImgV.transform.position;
                        mFlyChipV.gameObject.SetActive(true);
                        ChipFlyVTweener = mFlyChipV.DOMove(m_FlyChipV.position, NumberFormatting.ChipFlyDuration).SetDelay(0.5f).SetEase(Ease.OutQuad).OnComplete(HideFlyChipV);
                    }
                    else
                    {
                        mFlyChipV.gameObject.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// Kill stops a tweener without completing it by default, so HideFlyChipH and HideFlyChipV
        /// don't run; the chips are hidden directly below instead.
        /// </summary>
        void killAllTween()
        {
            if (ChipFlyHTweener != null) ChipFlyHTweener.Kill();
            if (ChipFlyVTweener != null) ChipFlyVTweener.Kill();
            ChipFlyHTweener = null;
            ChipFlyVTweener = null;

            // Unity's bool test on a Transform is also false when its object has been destroyed.
            if (mFlyChipH) mFlyChipH.gameObject.SetActive(false);
            if (mFlyChipV) mFlyChipV.gameObject.SetActive(false);
        }

        /// <summary>
        /// Runs the same steps as ShowResult, including the three-entry check and the signed amount
        /// format.
        /// </summary>
        public void ApplyResult(bool win, int[] types, long winaccount, bool isMeResult)
        {
            if (types == null || types.Length != 3)
            {
                Debug.LogError("error in set result + " + types);
                return;
            }

            IsWin = win;

            for (int i = 0; i < types.Length; i++)
            {
                m_MidWInImg[i].sprite = UIGame13Root.get().getTypeImgInPlane(types[i]);
                m_LeftWinImg[i].sprite = UIGame13Root.get().getTypeImgInPlane(types[i]);
            }

            if (isMeResult)
            {
                m_MidInfoImg.transform.parent.gameObject.SetActive(true);
                m_MidWinValueText.gameObject.SetActive(true);

                if (winaccount < 0) m_MidWinValueText.text = "-" + MoneyFormatter.ToCurrency(-winaccount);
                else m_MidWinValueText.text = MoneyFormatter.ToCurrency(winaccount);
                m_MidWinValueText.rectTransform.sizeDelta = new Vector2(m_MidWinValueText.preferredWidth, m_MidWinValueText.rectTransform.sizeDelta.y);

                m_MidInfoImg.sprite = win ? m_WinInfoSpt : m_LoseInfoSpt;
            }
            else
            {
                m_MidInfoImg.transform.parent.gameObject.SetActive(false);
                m_MidWinValueText.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Only the serialized references listed here are cleared; the tweeners, the current win
        /// images and the flying chips keep their values.
        /// </summary>
        void OnDestroy()
        {
            m_MidWinValueText = null;
            m_MidWInImg = null;
            m_LeftWinImg = null;
            m_MidInfoImg = null;
            m_LeftWinValBgImgH = null;
            m_WinInfoSpt = null;
            m_LoseInfoSpt = null;
            m_FlyChipH = null;
            m_FlyChipV = null;
        }

        /// <summary>
        /// Runs the same steps as PlayChipFly.
        /// </summary>
        public void StartChipFly(bool isWin)
        {
            gameObject.SetActive(true);
            killAllTween();

            if (CurWinImgH != null)
            {
                CurWinImgH.gameObject.SetActive(true);

                if (mFlyChipH)
                {
                    if (isWin)
                    {
                        mFlyChipH.transform.position = CurWinImgH.transform.position;
                        mFlyChipH.gameObject.SetActive(true);
                        ChipFlyHTweener = mFlyChipH.DOMove(m_FlyChipH.position, NumberFormatting.ChipFlyDuration).SetDelay(0.5f).SetEase(Ease.OutQuad).OnComplete(HideFlyChipH);
                    }
                    else
                    {
                        mFlyChipH.gameObject.SetActive(false);
                    }
                }
            }

            if (CurWinImgV != null)
            {
                CurWinImgV.gameObject.SetActive(true);

                if (mFlyChipV)
                {
                    if (isWin)
                    {
                        mFlyChipV.transform.position = CurWinImgV.transform.position;
                        mFlyChipV.gameObject.SetActive(true);
                        ChipFlyVTweener = mFlyChipV.DOMove(m_FlyChipV.position, NumberFormatting.ChipFlyDuration).SetDelay(0.5f).SetEase(Ease.OutQuad).OnComplete(HideFlyChipV);
                    }
                    else
                    {
                        mFlyChipV.gameObject.SetActive(false);
                    }
                }
            }
        }
    }
}
