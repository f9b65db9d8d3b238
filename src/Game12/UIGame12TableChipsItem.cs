/*
 * Drives the chip, amount-text and highlight visuals for a board of indexed tables, where each
 * index has a horizontal and a vertical set of button, text root and light root that are always
 * written together. Init or InitAndHideChips wires each button to a click listener and to a
 * UIGame12TableChipsPress helper. The helper's press and exit callbacks show or hide a blue
 * overlay that is cloned on demand from m_ImageBlueGo. Clicks are forwarded as an index through
 * onTableClickEvent while IsCanClick is true. PlaceBetChips sends amounts to ShowOneTable, which
 * takes the chip sprite from the parent UIGame12TableChips and fills three text slots.
 * SetHighlightAt starts looping DOTween pulses kept in one shared list, and any unhighlight kills
 * all of them.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Game12
{
    /// <summary>
    /// Every H array and its V counterpart must hold at least as many entries as the array a loop
    /// is bounded by, because the loops index the other array with the same i.
    /// </summary>
    internal class UIGame12TableChipsItem : MonoBehaviour
    {
        /// <summary>
        /// Index i in these six arrays refers to the same table, so the H and V entries at one
        /// index show one table in two layouts.
        /// </summary>
        [SerializeField] Button[] m_TableButtonH; //横向放置
        [SerializeField] Button[] m_TableButtonV; //竖向放置
        [SerializeField] GameObject[] m_TableTextRootH; //横向放置
        [SerializeField] GameObject[] m_TableTextRootV; //竖向放置
        /// <summary>
        /// Each light root is expected to have a direct child named by IMAGE_YELLOW_NAME. After its
        /// first press it also gets a cloned child named by IMAGE_BLUE_NAME, and highlightLight
        /// toggles the root's own Image.
        /// </summary>
        [SerializeField] GameObject[] m_TableLightRootH; //未确认高亮根节点
        [SerializeField] GameObject[] m_TableLightRootV; //未确认高亮根节点

        /// <summary>
        /// This template is cloned under a light root the first time that root is pressed, so each
        /// root ends up with at most one blue overlay.
        /// </summary>
        [SerializeField] GameObject m_ImageBlueGo;

        /// <summary>
        /// SetWillBetChips keeps this at zero or above by storing 0 for any non-positive input.
        /// </summary>
        long CurWillBetChipsCount = 0;

        /// <summary>
        /// Transform.Find with a plain name searches direct children only, so both overlay images
        /// must sit directly under their light root.
        /// </summary>
        private readonly string IMAGE_BLUE_NAME = "Image_Blue";
        private readonly string IMAGE_YELLOW_NAME = "Image";

        /// <summary>
        /// This list is shared by all tables, so unhighlighting any single table kills every
        /// running pulse, including those on other tables.
        /// </summary>
        private List<Tweener> ShanShuoTweener = new List<Tweener>();
        /// <summary>
        /// Gates both click forwarding and press highlighting, while release handling in
        /// OnTableExit runs regardless.
        /// </summary>
        private bool IsCanClick = true;

        /// <summary>
        /// If this is left null, OnTableClick drops clicks without any effect.
        /// </summary>
        public TableClickDelegate onTableClickEvent;

        public delegate void TableClickDelegate(int index); //0..37

        private enum ConfirmationState
        {
            Overall = 0,
            Uncomfirmed = 1,
            Comfirmed = 2,
        }

        /// <summary>
        /// GetComponentsInChildren returns child 0's own RectTransform first, so [1] is the first
        /// RectTransform below it in hierarchy order. It throws if child 0 has no descendant with
        /// one.
        /// </summary>
        internal RectTransform GetFirstChildRect()
        {
            return this.transform.GetChild(0).GetComponentsInChildren<RectTransform>()[1];
        }

        /// <summary>
        /// Same lookup as GetFirstChildRect.
        /// </summary>
        internal RectTransform GetFirstChildRectDup()
        {
            return this.transform.GetChild(0).GetComponentsInChildren<RectTransform>()[1];
        }

        /// <summary>
        /// Shows the blue overlay for one light root and creates it on first use. It is realigned
        /// to the yellow image on every call, so it follows layout changes. If the yellow child is
        /// missing, the position copy throws and the catch in OnTablePress logs it.
        /// </summary>
        void LiangTable(GameObject table)
        {
            var blueRect = table.transform.Find(IMAGE_BLUE_NAME) as RectTransform;
            var imageRect = table.transform.Find(IMAGE_YELLOW_NAME) as RectTransform;
            if (blueRect == null)
            {
                // Naming the clone lets later Find calls, here and in the hide methods, locate it
                // instead of cloning again.
                var clone = GameObject.Instantiate(m_ImageBlueGo, table.transform);
                clone.name = IMAGE_BLUE_NAME;
                blueRect = clone.GetComponent<RectTransform>();
            }
            // Copying world position, rotation and sizeDelta puts the overlay in the same place,
            // orientation and size as the yellow image.
            blueRect.position = imageRect.position;
            blueRect.rotation = imageRect.rotation;
            blueRect.sizeDelta = imageRect.sizeDelta;
            // Both steps are needed because ClearAllHighlights deactivates the overlay GameObject,
            // while OnTableExit only disables its Image component.
            blueRect.gameObject.SetActive(true);
            blueRect.GetComponent<Image>().enabled = true;
        }

        // 當前押注的筹碼
        internal void SetWillBetChips(long chips)
        {
            if (chips > 0)
            {
                this.CurWillBetChipsCount = chips;
            }
            else
            {
                this.CurWillBetChipsCount = 0;
            }
        }

        /// <summary>
        /// Clamps the same way as SetWillBetChips.
        /// </summary>
        internal void SetWillBetChipsAlt(long chips)
        {
            if (chips > 0)
            {
                this.CurWillBetChipsCount = chips;
            }
            else
            {
                this.CurWillBetChipsCount = 0;
            }
        }

        #region 生命周期 与 MonoBehavior 相关函数
        void Start()
        {

        }

        void OnEnable()
        {

        }

        /// <summary>
        /// Listeners and press helpers are removed first, while the button arrays are still
        /// assigned. Nulling ShanShuoTweener is why highlightLight rebuilds the list when it finds
        /// it null.
        /// </summary>
        void OnDestroy()
        {
            UnRegisterButtonEvents();

            m_TableButtonH = null;
            m_TableButtonV = null;
            m_TableTextRootH = null;
            m_TableTextRootV = null;
            m_TableLightRootH = null;
            m_TableLightRootV = null;
            m_ImageBlueGo = null;
            onTableClickEvent = null;
            ShanShuoTweener = null;
        }

        #endregion

        /// <summary>
        /// Stops the pulses and light images for every table, then deactivates any blue overlay
        /// GameObject; LiangTable reactivates it on the next press. The loop is bounded by the H
        /// text array, so both light arrays must be at least that long.
        /// </summary>
        internal void ClearAllHighlights()
        {
            for (int i = 0; i < m_TableTextRootH.Length; i++)
            {
                highlightLight(m_TableLightRootH[i], false);
                highlightLight(m_TableLightRootV[i], false);

                var blueRect = m_TableLightRootH[i].transform.Find(IMAGE_BLUE_NAME) as RectTransform;
                if (blueRect != null)
                {
                    blueRect.gameObject.SetActive(false);
                }
                blueRect = m_TableLightRootV[i].transform.Find(IMAGE_BLUE_NAME) as RectTransform;
                if (blueRect != null)
                {
                    blueRect.gameObject.SetActive(false);
                }
                blueRect = null;
            }
        }

        /// <summary>
        /// Indices of 38 and above are rejected with a log. ShowTableChipsAndNum drops negative
        /// indices silently, and ShowOneTable drops indices past the H button array.
        /// </summary>
        internal void PlaceBetChips(int betnum, long total, long remaining, long will, bool isHalf)
        {
            if (betnum >= 38)
            {
                Debug.LogError("one bet out of range");
                return;
            }

            ShowTableChipsAndNum(betnum, total, remaining, will, isHalf);
        }

        /// <summary>
        /// Called by UIGame12TableChipsPress on press and lights the overlay for both orientations
        /// of the table. An out-of-range index or a missing child throws inside the try and is only
        /// logged.
        /// </summary>
        void OnTablePress(int index)
        {
            if (!this.IsCanClick)
            {
                return;
            }

            try
            {
                LiangTable(m_TableLightRootH[index]);
                LiangTable(m_TableLightRootV[index]);
            }
            catch (Exception e)
            {
                Debug.LogError("number press error " + e.Message);
            }
        }

        /// <summary>
        /// Hides the overlay by disabling its Image only, leaving the GameObject active. A root
        /// that was never pressed has no overlay and is skipped. This handler is not gated by
        /// IsCanClick.
        /// </summary>
        void OnTableExit(int index)
        {
            try
            {
                var blueRect = m_TableLightRootH[index].transform.Find(IMAGE_BLUE_NAME) as RectTransform;
                if (blueRect != null)
                {
                    blueRect.GetComponent<Image>().enabled = false;
                }
                blueRect = m_TableLightRootV[index].transform.Find(IMAGE_BLUE_NAME) as RectTransform;
                if (blueRect != null)
                {
                    blueRect.GetComponent<Image>().enabled = false;
                }
            }
            catch (Exception e)
            {
                Debug.LogError("number up error " + e.Message);
            }
        }

        /// <summary>
        /// With light01 false it stops all pulses and hides the images; with true it starts a pulse
        /// on this root's yellow child. temp is the root's own transform.
        /// </summary>
        void highlightLight(GameObject light, bool light01)
        {
            try
            {
                var temp = light.transform;
                var imageHight = light.transform.Find(IMAGE_YELLOW_NAME);
                if (light01 == false)
                {
                    //停掉所有的缩放计算器
                    if (null == ShanShuoTweener)
                    {
                        ShanShuoTweener = new List<Tweener>();
                    }
                    else
                    {
                        // Kill stops each tween, and Clear drops the references so the next
                        // highlight starts from an empty list.
                        for (int m_TweenIndex = 0; m_TweenIndex < ShanShuoTweener.Count; m_TweenIndex++)
                        {
                            ShanShuoTweener[m_TweenIndex].Kill();
                        }

                        ShanShuoTweener.Clear();
                    }

                    // Hiding turns off both the root's Image and the yellow child's Image.
                    if (temp != null)
                    {
                        temp.GetComponent<Image>().enabled = false;
                    }
                    if (imageHight != null)
                    {
                        imageHight.GetComponent<Image>().enabled = false;
                    }
                }
                else
                {
                    // When highlighting, a missing yellow child is logged and the method returns
                    // without touching any image.
                    if (temp == null || imageHight == null)
                    {
                        Debug.LogError("have error at hight light");
                        return;
                    }

                    temp.GetComponent<Image>().enabled = true;
                    temp.localScale = Vector3.one;
                    imageHight.GetComponent<Image>().enabled = true;
                    // The child starts at 0.9 and the next tween scales it to 1 with infinite
                    // loops (-1). Since the default loop type restarts, it grows from 90% to full
                    // size and snaps back each cycle. TweenConfig.bok is the duration.
                    imageHight.localScale = new Vector3(0.9f, 0.9f, 1f);

                    // Each true call adds two more tweens to the shared list, and they stay
                    // running until some unhighlight kills the whole list.
                    ShanShuoTweener.Add(imageHight.transform.DOScale(new Vector3(1f, 1f, 1f), TweenConfig.bok).SetLoops(-1).SetEase(Ease.OutQuint));
                    // Animates only the alpha of the yellow Image toward 1, with the same duration
                    // and looping. The getter re-reads the current colour so the RGB values are
                    // preserved.
                    ShanShuoTweener.Add(DOTween.ToAlpha(() => imageHight.GetComponent<Image>().color, (color) => imageHight.GetComponent<Image>().color = color, 1, TweenConfig.bok).SetLoops(-1).SetEase(Ease.OutQuint));
                }
            }
            catch (Exception e)
            {
                Debug.LogError("报错了 ,, " + e.Message);
            }
        }

        /// <summary>
        /// Each listener captures a per-iteration copy of the counter. A lambda on i itself would
        /// share one variable and see its final value.
        /// </summary>
        void RegisterButtonEvents()
        {
            UIGame12TableChipsPress btnPressLogic = null;
            for (int i = 0; i < m_TableButtonH.Length; i++)
            {
                var index = i;
                m_TableButtonH[i].onClick.AddListener(() =>
                {
                    OnTableClick(index);
                });

                // An existing press helper is reused and its index, orientation and callbacks are
                // overwritten. onClick listeners are not replaced, though: each run adds one more
                // per button, and each one calls OnTableClick.
                btnPressLogic = m_TableButtonH[i].GetComponent<UIGame12TableChipsPress>();
                if (btnPressLogic == null)
                {
                    btnPressLogic = m_TableButtonH[i].gameObject.AddComponent<UIGame12TableChipsPress>();
                }

                btnPressLogic.SetIndex(index);
                btnPressLogic.SetIsVertical(false);
                btnPressLogic.onTableChipsPress = OnTablePress;
                btnPressLogic.onTableChipsExit = OnTableExit;
            }

            for (int i = 0; i < m_TableButtonV.Length; i++)
            {
                var index = i;
                m_TableButtonV[i].onClick.AddListener(() =>
                {
                    OnTableClick(index);
                });

                btnPressLogic = m_TableButtonV[i].GetComponent<UIGame12TableChipsPress>();
                if (btnPressLogic == null)
                {
                    btnPressLogic = m_TableButtonV[i].gameObject.AddComponent<UIGame12TableChipsPress>();
                }

                btnPressLogic.SetIndex(index);
                btnPressLogic.SetIsVertical(true);
                btnPressLogic.onTableChipsPress = OnTablePress;
                btnPressLogic.onTableChipsExit = OnTableExit;
            }
        }

        /// <summary>
        /// Only the H button array is used for the range check. The chip image is taken as the
        /// second Image under each button. The three Texts under a text root hold total, remaining
        /// and will, in that order.
        /// </summary>
        void ShowOneTable(int index, bool show, long total = 0, long remaining = 0, long will = 0, bool isHalf = false)
        {
            if (index < 0 || index >= m_TableButtonH.Length)
            {
                return;
            }

            // Hiding uses zero alpha rather than deactivation, so the current sprite stays
            // assigned but invisible.
            if (show == false)
            {
                m_TableButtonH[index].GetComponentsInChildren<Image>()[1].color = new Color(1f, 1f, 1f, 0f);
                m_TableTextRootH[index].GetComponentsInChildren<Text>()[0].text = string.Empty;
                m_TableTextRootH[index].GetComponentsInChildren<Text>()[1].text = string.Empty;
                m_TableTextRootH[index].GetComponentsInChildren<Text>()[2].text = string.Empty;

                m_TableButtonV[index].GetComponentsInChildren<Image>()[1].color = new Color(1f, 1f, 1f, 0f);
                m_TableTextRootV[index].GetComponentsInChildren<Text>()[0].text = string.Empty;
                m_TableTextRootV[index].GetComponentsInChildren<Text>()[1].text = string.Empty;
                m_TableTextRootV[index].GetComponentsInChildren<Text>()[2].text = string.Empty;
            }
            else
            {
                // When all three amounts are zero, the else branch hides the table the same way as
                // show == false.
                if (total != 0 || remaining != 0 || will != 0)
                {
                    var r = remaining;
                    var w = will;
                    // With remaining == -1, will == -1 and a positive total, the chip sprite and
                    // alpha are left as they were. Example: (500, -1, -1) writes erx(500) into
                    // slot 0 and leaves slots 1 and 2 untouched, since -1 is neither above nor
                    // equal to 0.
                    if (remaining == -1 && will == -1 && total > 0)
                    {
                    }
                    else
                    {
                        var target = m_TableButtonH[index].GetComponentsInChildren<Image>()[1];

                        //开启半完成展示
                        target.color = new Color(1f, 1f, 1f, 1f);
                        // The sprite comes from a UIGame12TableChips found in the parents, which
                        // must exist. GetChipSprite also receives the target Image.
                        target.sprite = GetComponentInParent<UIGame12TableChips>().GetChipSprite(r, w, target, isHalf);

                        target = m_TableButtonV[index].GetComponentsInChildren<Image>()[1];
                        target.color = new Color(1f, 1f, 1f, 1f);
                        target.sprite = GetComponentInParent<UIGame12TableChips>().GetChipSprite(r, w, target, isHalf);
                    }

                    // For each slot, a positive value writes TweenConfig.erx(value), zero clears
                    // the text, and a negative value keeps the previous text. Example: (0, 200, 0)
                    // clears slot 0, writes erx(200) into slot 1 and clears slot 2.
                    if (total > 0)
                    {
                        //统一显示总的推注
                        m_TableTextRootH[index].GetComponentsInChildren<UnityEngine.UI.Text>()[0].text = TweenConfig.erx(total);
                        m_TableTextRootV[index].GetComponentsInChildren<UnityEngine.UI.Text>()[0].text = TweenConfig.erx(total);
                    }
                    else if (total == 0)
                    {
                        m_TableTextRootH[index].GetComponentsInChildren<UnityEngine.UI.Text>()[0].text = string.Empty;
                        m_TableTextRootV[index].GetComponentsInChildren<UnityEngine.UI.Text>()[0].text = string.Empty;
                    }

                    if (remaining > 0)
                    {
                        m_TableTextRootH[index].GetComponentsInChildren<UnityEngine.UI.Text>()[1].text = TweenConfig.erx(remaining);
                        m_TableTextRootV[index].GetComponentsInChildren<UnityEngine.UI.Text>()[1].text = TweenConfig.erx(remaining);
                    }
                    else if (remaining == 0)
                    {
                        m_TableTextRootH[index].GetComponentsInChildren<UnityEngine.UI.Text>()[1].text = string.Empty;
                        m_TableTextRootV[index].GetComponentsInChildren<UnityEngine.UI.Text>()[1].text = string.Empty;
                    }

                    if (will > 0)
                    {
                        m_TableTextRootH[index].GetComponentsInChildren<UnityEngine.UI.Text>()[2].text = TweenConfig.erx(will);
                        m_TableTextRootV[index].GetComponentsInChildren<UnityEngine.UI.Text>()[2].text = TweenConfig.erx(will);
                    }
                    else if (will == 0)
                    {
                        m_TableTextRootH[index].GetComponentsInChildren<UnityEngine.UI.Text>()[2].text = string.Empty;
                        m_TableTextRootV[index].GetComponentsInChildren<UnityEngine.UI.Text>()[2].text = string.Empty;
                    }
                }
                else
                {
                    //金额为0的情况
                    m_TableButtonH[index].GetComponentsInChildren<Image>()[1].color = new Color(1f, 1f, 1f, 0f);
                    m_TableTextRootH[index].GetComponentsInChildren<Text>()[0].text = string.Empty;
                    m_TableTextRootH[index].GetComponentsInChildren<Text>()[1].text = string.Empty;
                    m_TableTextRootH[index].GetComponentsInChildren<Text>()[2].text = string.Empty;

                    m_TableButtonV[index].GetComponentsInChildren<Image>()[1].color = new Color(1f, 1f, 1f, 0f);
                    m_TableTextRootV[index].GetComponentsInChildren<Text>()[0].text = string.Empty;
                    m_TableTextRootV[index].GetComponentsInChildren<Text>()[1].text = string.Empty;
                    m_TableTextRootV[index].GetComponentsInChildren<Text>()[2].text = string.Empty;
                }
            }
        }

        /// <summary>
        /// 设置桌子展示
        /// </summary>
        void SetTableLight(int index, bool mShowLight, Sprite s)
        {
            var blueRect = m_TableLightRootH[index].transform.Find(IMAGE_BLUE_NAME);
            if (blueRect)
            {
                blueRect.GetComponent<UnityEngine.UI.Image>().enabled = mShowLight;
            }
            blueRect = m_TableLightRootV[index].transform.Find(IMAGE_BLUE_NAME);
            if (blueRect)
            {
                blueRect.GetComponent<UnityEngine.UI.Image>().enabled = mShowLight;
            }
        }

        /// <summary>
        /// isHeng true scales H chip images to (1, 0.8) and V to (0.8, 0.8). False scales them to
        /// (1, 1) and (0.8, 1), so the V x-scale is 0.8 in both cases.
        /// </summary>
        internal void ScaleChipButtons(bool isHeng)
        {
            for (int i = 0; i < m_TableButtonH.Length; i++)
            {
                m_TableButtonH[i].GetComponentsInChildren<Image>()[1].rectTransform.localScale = new Vector2(1, isHeng ? 0.8f : 1);
                m_TableButtonV[i].GetComponentsInChildren<Image>()[1].rectTransform.localScale = new Vector2(0.8f, isHeng ? 0.8f : 1);
            }
        }

        //重置所有的高亮图片
        internal void HideAllBlueImages()
        {
            for (int i = 0; i < m_TableLightRootH.Length; i++)
            {
                SetTableLight(i, false, null);
            }
        }

        internal void SetCanClick(bool b)
        {
            this.IsCanClick = b;
        }

        /// <summary>
        /// The forwarded index is the button's position in its array, which is the same for the H
        /// and V buttons of one table.
        /// </summary>
        void OnTableClick(int index)
        {
            if (!this.IsCanClick)
            {
                return;
            }

            if (this.onTableClickEvent != null)
            {
                this.onTableClickEvent(index);
            }
        }

        /// <summary>
        /// Skips unassigned H buttons, but still reads the V entries at the same index inside
        /// ShowOneTable.
        /// </summary>
        internal void ResetChipVisualsCopy()
        {
            for (int i = 0; i < m_TableButtonH.Length; i++)
            {
                if (m_TableButtonH[i] == null)
                {
                    continue;
                }

                ShowOneTable(i, false, 0, 0, 0, false);
            }
        }

        /// <summary>
        /// 局部选择某列桌子高亮一下
        /// </summary>
        internal void SetHighlightAt(int index, bool light)
        {
            if (index >= 38)
            {
                Debug.LogError("one bet out of range");
                return;
            }

            if (index < 0)
            {
                return;
            }

            highlightLight(m_TableLightRootH[index], light);
            highlightLight(m_TableLightRootV[index], light);
        }

        /// <summary>
        /// Same as HideAllBlueImages.
        /// </summary>
        internal void HideAllBlueImagesAlt()
        {
            for (int i = 0; i < m_TableLightRootH.Length; i++)
            {
                SetTableLight(i, false, null);
            }
        }

        /// <summary>
        /// Same lookup as GetFirstChildRect, but on child 1.
        /// </summary>
        internal RectTransform GetSecondChildRectDup()
        {
            return this.transform.GetChild(1).GetComponentsInChildren<RectTransform>()[1];
        }

        /// <summary>
        /// Scales the same way as ScaleChipButtons.
        /// </summary>
        internal void ScaleChipButtonsAlt(bool boo)
        {
            for (int i = 0; i < m_TableButtonH.Length; i++)
            {
                m_TableButtonH[i].GetComponentsInChildren<Image>()[1].rectTransform.localScale = new Vector2(1, (boo ? 0.8f : 1));
                m_TableButtonV[i].GetComponentsInChildren<Image>()[1].rectTransform.localScale = new Vector2(0.8f, (boo ? 0.8f : 1));
            }
        }

        /// <summary>
        /// Removes every onClick listener, including any added outside this class, and destroys the
        /// press helpers. Unity's Destroy takes effect at the end of the frame.
        /// </summary>
        private void UnRegisterButtonEvents()
        {
            UIGame12TableChipsPress btnPressLogic = null;
            foreach (var followOneTableOne in m_TableButtonH)
            {
                followOneTableOne.onClick.RemoveAllListeners();

                btnPressLogic = followOneTableOne.GetComponent<UIGame12TableChipsPress>();
                if (btnPressLogic != null)
                {
                    GameObject.Destroy(btnPressLogic);
                }
            }

            foreach (var followOneTableTwo in m_TableButtonV)
            {
                followOneTableTwo.onClick.RemoveAllListeners();

                btnPressLogic = followOneTableTwo.GetComponent<UIGame12TableChipsPress>();
                if (btnPressLogic != null)
                {
                    GameObject.Destroy(btnPressLogic);
                }
            }
        }

        /// <summary>
        /// Same as ResetChipVisualsCopy.
        /// </summary>
        internal void ResetChipVisuals()
        {
            for (int i = 0; i < m_TableButtonH.Length; i++)
            {
                if (m_TableButtonH[i] == null)
                {
                    continue;
                }

                ShowOneTable(i, false, 0, 0, 0, false);
            }
        }

        /// <summary>
        /// Same lookup as GetSecondChildRectDup.
        /// </summary>
        internal UnityEngine.RectTransform GetSecondChildRect()
        {
            return this.transform.GetChild(1).GetComponentsInChildren<RectTransform>()[1];
        }

        /// <summary>
        /// 重置当前桌布显示
        /// </summary>
        internal void ResetAllHighlights()
        {
            for (int i = 0; i < m_TableTextRootH.Length; i++)
            {
                highlightLight(m_TableLightRootH[i], false);
                highlightLight(m_TableLightRootV[i], false);

                var blueRect = m_TableLightRootH[i].transform.Find(IMAGE_BLUE_NAME) as RectTransform;
                if (blueRect != null)
                {
                    blueRect.gameObject.SetActive(false);
                }
                blueRect = m_TableLightRootV[i].transform.Find(IMAGE_BLUE_NAME) as RectTransform;
                if (blueRect != null)
                {
                    blueRect.gameObject.SetActive(false);
                }
                blueRect = null;
            }
        }

        /// <summary>
        /// Only this method and InitAndHideChips call RegisterButtonEvents, so buttons stay inert
        /// until one of them runs. Afterwards every table starts blank.
        /// </summary>
        internal void Init()
        {
            RegisterButtonEvents();

            for (int i = 0; i < m_TableButtonH.Length; i++)
            {
                ShowOneTable(i, false, 0, 0, 0, false);
            }
        }

        /// <summary>
        /// Same steps as Init.
        /// </summary>
        internal void InitAndHideChips()
        {
            RegisterButtonEvents();

            for (int i = 0; i < m_TableButtonH.Length; i++)
            {
                ShowOneTable(i, false, 0, 0, 0, false);
            }
        }

        /// <summary>
        /// Negative indices return here; otherwise the table is drawn with show set to true.
        /// </summary>
        private void ShowTableChipsAndNum(int index, long total, long remaining, long will, bool isHalf)
        {
            if (index < 0)
            {
                return;
            }

            ShowOneTable(index, true, total, remaining, will, isHalf);
            ShowOneTable(index, true, total, remaining, will, isHalf);
        }

        /// <summary>
        /// 局部选择某列桌子高亮一下
        /// </summary>
        internal void SetHighlightAtAlt(int index, bool light)
        {
            if (index >= 38)
            {
                Debug.LogError("one bet out of range");
                return;
            }

            if (index < 0)
            {
                return;
            }

            highlightLight(m_TableLightRootH[index], light);
            highlightLight(m_TableLightRootV[index], light);
        }

        /// <summary>
        /// Works like ClearAllHighlights, but leaves the blue overlays as they are.
        /// </summary>
        internal void UnhighlightAll()
        {
            for (int i = 0; i < m_TableTextRootH.Length; i++)
            {
                highlightLight(m_TableLightRootH[i], false);
                highlightLight(m_TableLightRootV[i], false);
            }
        }

        /// <summary>
        /// Same as UnhighlightAll.
        /// </summary>
        internal void UnhighlightAllCopy()
        {
            for (int i = 0; i < m_TableTextRootH.Length; i++)
            {
                highlightLight(m_TableLightRootH[i], false);
                highlightLight(m_TableLightRootV[i], false);
            }
        }

        internal void SetCanClickAlt(bool canClick)
        {
            this.IsCanClick = canClick;
        }

        /// <summary>
        /// Same as PlaceBetChips.
        /// </summary>
        internal void PlaceBetChipsCopy(int betnum, long total, long remaining, long will, bool isHalf)
        {
            if (betnum >= 38)
            {
                Debug.LogError("one bet out of range");
                return;
            }

            ShowTableChipsAndNum(betnum, total, remaining, will, isHalf);
        }
    }
}
