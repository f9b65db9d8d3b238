/*
 * Drives a betting table made of paired horizontal and vertical layouts, where index i in every H
 * array and its V counterpart stand for the same zone, so each visual change is applied to both.
 * Init wires click and press listeners, attaching a UIGame13TableChipsPress helper to each button,
 * and blanks every zone. Clicks leave through onTableClickEvent, while press and release show and
 * hide a blue overlay cloned from m_ImageBlueGo. SetBetAmounts paints a zone's chip sprite and
 * three amount labels, and SetLightAt starts or stops a looping DOTween pulse on a zone's light.
 * The IsCanClick flag gates clicks and presses, and ShanShuoTweener holds every running pulse
 * tween across all zones.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Game13{
    internal class UIGame13TableChipsItem : MonoBehaviour {
        /// <summary>
        /// H and V arrays are indexed by the same zone number; loops take their count from the H
        /// array, so the V, text-root and light-root arrays must be at least as long.
        /// </summary>
        [SerializeField] private Button[] m_TableButtonH, m_TableButtonV;
        [SerializeField] private GameObject[] m_TableTextRootH, m_TableTextRootV, m_TableLightRootH, m_TableLightRootV;
        [SerializeField] private GameObject m_ImageBlueGo;

        // 预下注筹码数量
        private long CurWillBetChipsCount = 0;

        // 闪烁缩放动画组
        private List<Tweener> ShanShuoTweener;

        private enum BetConfirmStatus {
            Overall = 0,
            Uncomfirmed = 1,
            Comfirmed = 2,
        }

        /// <summary>
        /// 打开或关闭单个区域的高亮显示
        /// </summary>
        /// <param name="fromZeroToFiftyOne">区域编号</param>
        /// <param name="isShow">是否显示</param>
        internal void SetLightAt(int fromZeroToFiftyOne, bool isShow) {
            // Valid zones are 0 to 51: 52 or more is logged as an error, while a negative number
            // returns quietly without touching any light.
            if (fromZeroToFiftyOne >= 52) {
                Debug.LogError("one bet out of range");
                return;
            } else if (fromZeroToFiftyOne < 0) {
                return;
            }
            //对应区域闪烁
            HightLightBIGBetLight(m_TableLightRootH[fromZeroToFiftyOne], isShow);
            HightLightBIGBetLight(m_TableLightRootV[fromZeroToFiftyOne], isShow);
        }

        #region 按钮监听及功能

        /// <summary>
        /// Find looks up children by these names; PressHightLight names its cloned overlay with the
        /// same literal "Image_Blue", so the two must stay equal.
        /// </summary>
        private readonly string IMAGE_BLUE_NAME = "Image_Blue";
        /// <summary>
        /// HightLightBIGBetLight looks up the same "Image" child with a literal string.
        /// </summary>
        private readonly string IMAGE_YELLOW_NAME = "Image";

        /// <summary>
        /// For every H and V button this adds a click listener, reuses or adds a press helper,
        /// gives it the zone index, and marks it with SetHProc as H (false) or V (true). Both
        /// orientations report the same index, so a press on either layout highlights the zone in
        /// both.
        /// </summary>
        private void TableChipsAddListener() {
            UIGame13TableChipsPress press = null;
            for (int i = 0; i < m_TableButtonH.Length; i++) {
                //添加点击监听
                int index = i;
                m_TableButtonH[i].onClick.AddListener(() => OnTablebuttonClick(index));
                press = m_TableButtonH[i].GetComponent<UIGame13TableChipsPress>();
                if (press == null) {
                    press = m_TableButtonH[i].gameObject.AddComponent<UIGame13TableChipsPress>();
                }
                press.Init(index);
                press.SetHProc(false);
                press.onTableChipsPress = OnTablebuttonPress;
                press.onTableChipsExit = OnTablebuttonUp;
            }

            for (int i = 0; i < m_TableButtonV.Length; i++) {
                //添加点击监听
                int index = i;
                m_TableButtonV[i].onClick.AddListener(() => { OnTablebuttonClick(index); });
                press = m_TableButtonV[i].GetComponent<UIGame13TableChipsPress>();
                if (press == null) {
                    press = m_TableButtonV[i].gameObject.AddComponent<UIGame13TableChipsPress>();
                }
                press.Init(index);
                press.SetHProc(true);
                press.onTableChipsPress = OnTablebuttonPress;
                press.onTableChipsExit = OnTablebuttonUp;
            }
            press = null;

        }

        /// <summary>
        /// Undoes TableChipsAddListener: RemoveAllListeners clears every onClick listener on the
        /// button, not only the ones added here, and Unity's Destroy removes the press helper at
        /// the end of the frame.
        /// </summary>
        private void TableChipsRemoveListener() {
            UIGame13TableChipsPress press = null;
            //移除点击监听
            foreach (var item in m_TableButtonH) {
                item.onClick.RemoveAllListeners();
                press = item.GetComponent<UIGame13TableChipsPress>();
                if (press != null) {
                    Destroy(press);
                }
            }
            foreach (var item in m_TableButtonV) {
                item.onClick.RemoveAllListeners();
                press = item.GetComponent<UIGame13TableChipsPress>();
                if (press != null) {
                    Destroy(press);
                }
            }
            press = null;
        }

        public delegate void ChipClickHandler(int num);
        public ChipClickHandler onTableClickEvent;
        private bool IsCanClick = true;

        /// <summary>
        /// Forwards the zone index only while clicks are enabled and someone has subscribed;
        /// otherwise the click does nothing.
        /// </summary>
        private void OnTablebuttonClick(int num) {
            if (!IsCanClick) return;
            if (onTableClickEvent != null) {
                onTableClickEvent(num);
            }
        }

        /// <summary>
        /// 押注按钮的预加载
        /// </summary>
        /// <param name="BetNumber">压注数额</param>
        internal void SetWillBetCount(long BetNumber) {
            // Zero and negative amounts both store 0, so the stored value is never negative.
            if (BetNumber > 0) {
                CurWillBetChipsCount = BetNumber;
            } else {
                CurWillBetChipsCount = 0;
            }
        }

        #endregion

        /// <summary>
        /// 关闭所有区域高亮
        /// </summary>
        internal void ResetAllLights() {
            // The count comes from the text-root array while both light-root arrays are indexed,
            // so all three must have the same length.
            for (int i = 0; i < m_TableTextRootH.Length; i++) {
                HightLightBIGBetLight(m_TableLightRootH[i], false);
                HightLightBIGBetLight(m_TableLightRootV[i], false);
            }
        }

        /// <summary>
        /// 关闭所有区域高亮并隐藏蓝色遮罩
        /// </summary>
        internal void ResetLightsAndOverlays() {
            for (int i = 0; i < m_TableTextRootH.Length; i++) {
                HightLightBIGBetLight(m_TableLightRootH[i], false);
                HightLightBIGBetLight(m_TableLightRootV[i], false);
                // Only overlays already created by PressHightLight exist; zones that were never
                // pressed have no such child and are skipped.
                UnityEngine.RectTransform go = m_TableLightRootH[i].transform.Find(IMAGE_BLUE_NAME) as UnityEngine.RectTransform;
                if (go != null) {
                    go.gameObject.SetActive(false);
                }
                go = m_TableLightRootV[i].transform.Find(IMAGE_BLUE_NAME) as UnityEngine.RectTransform;
                if (go != null) {
                    go.gameObject.SetActive(false);
                }
                go = null;
            }
        }

        //发射筹码
        internal void SetBetAmounts(int FromZeroToFiftyOne, long ButtonTextData1, long ButtonTextData2, long ButtonTextData3, bool opposite) {
            // Only the upper bound is checked here; a negative zone is dropped later by
            // RefreshBetZone.
            if (FromZeroToFiftyOne >= 52) {
                Debug.LogError("one bet out of range");
                return;
            }
            RefreshBetZone(FromZeroToFiftyOne, ButtonTextData1, ButtonTextData2, ButtonTextData3, opposite);
        }

        //清除赔率等
        internal void ResetBetButtons() {
            for (int i = 0; i < m_TableButtonH.Length; i++) {
                if (m_TableButtonH[i] == null)
                    continue;
                // Passing false sends the zone down the empty branch, which hides the chip and
                // clears all three labels.
                SetButtonSpriteAndText(i, false);
            }
        }

        //设置赔率线的高亮值
        internal void SetButtonsPressed(bool b) {
            for (int i = 0; i < m_TableButtonH.Length; i++) {
                // GetComponentsInChildren lists the button's own Image first when it has one, so
                // index 1 is the chip image that SetButtonSpriteAndText also paints. The pressed
                // state squashes it to 0.8 of its height, and false restores it to 1.
                m_TableButtonH[i].GetComponentsInChildren<Image>()[1].rectTransform.localScale = new Vector2(1, (b == true ? 0.8f : 1));
                m_TableButtonV[i].GetComponentsInChildren<Image>()[1].rectTransform.localScale = new Vector2(1, (b == true ? 0.8f : 1));
            }
        }

        /// <summary>
        /// Creates the overlay on the first press by cloning m_ImageBlueGo under the target, then
        /// on every press copies position, rotation and sizeDelta from the "Image" child so the
        /// overlay covers it exactly. If that child is missing, the access throws, and
        /// OnTablebuttonPress catches and logs it.
        /// </summary>
        private void PressHightLight(GameObject target) {
            UnityEngine.RectTransform go = target.transform.Find(IMAGE_BLUE_NAME) as UnityEngine.RectTransform;
            UnityEngine.RectTransform yellow = target.transform.Find(IMAGE_YELLOW_NAME) as UnityEngine.RectTransform;
            if (go == null) {
                //实例化一份高亮遮罩，设置指定名称
                GameObject temp = UnityEngine.Object.Instantiate(m_ImageBlueGo, target.transform);
                temp.name = "Image_Blue";
                go = temp.GetComponent<RectTransform>();
            }

            go.position = yellow.position;
            go.rotation = yellow.rotation;
            go.sizeDelta = yellow.sizeDelta;
            go.gameObject.SetActive(true);
            go.GetComponent<Image>().enabled = true;
        }

        /// <summary>
        /// Called by the press helper with the zone index; ignored while clicks are disabled, and
        /// errors such as an out-of-range index are logged rather than thrown.
        /// </summary>
        private void OnTablebuttonPress(int num) {
            if (!IsCanClick) {
                return;
            }

            try {
                PressHightLight(m_TableLightRootH[num]);
                PressHightLight(m_TableLightRootV[num]);

            } catch (Exception e) {
                UnityEngine.Debug.LogError("number press error " + e.Message);
            }

        }

        /// <summary>
        /// Release disables only the overlay's Image and leaves its GameObject active. This is not
        /// gated by IsCanClick, so a finger lifted after clicks were disabled still clears the
        /// overlay.
        /// </summary>
        private void OnTablebuttonUp(int num) {
            try {

                UnityEngine.RectTransform go = m_TableLightRootH[num].transform.Find(IMAGE_BLUE_NAME) as UnityEngine.RectTransform;
                if (go != null) {
                    go.GetComponent<UnityEngine.UI.Image>().enabled = false;
                }
                go = m_TableLightRootV[num].transform.Find(IMAGE_BLUE_NAME) as UnityEngine.RectTransform;
                if (go != null) {
                    go.GetComponent<UnityEngine.UI.Image>().enabled = false;
                }
            } catch (Exception e) {

                UnityEngine.Debug.LogError("number up error " + e.Message);
            }
            
        }

        #region 动画相关


        private void HightLightBIGBetLight(GameObject target, bool isHight) {

            try {
                Transform parent = target.transform;
                Transform light = target.transform.Find("Image");

                // Switching off kills every tween in the shared list, not just this target's, and
                // Kill(false) stops them where they are without completing. As a result, other
                // zones that are still lit stop pulsing, although their Images stay enabled.
                if (!isHight) {
                    if (ShanShuoTweener == null) {
                        ShanShuoTweener = new List<Tweener>();
                    } else {
                        for (int i = 0; i < ShanShuoTweener.Count; i++) {
                            ShanShuoTweener[i].Kill(false);
                        }
                        ShanShuoTweener.Clear();
                    }

                    if (parent != null) {
                        parent.GetComponent<UnityEngine.UI.Image>().enabled = false;
                    }
                    if (light != null) {
                        light.GetComponent<UnityEngine.UI.Image>().enabled = false;
                    }
                } else {
                    // Lighting needs both the target and its "Image" child; if either is missing,
                    // the error is logged and nothing changes.
                    if (parent == null || light == null) {
                        Debug.LogError("have error at hight light");
                    } else {
                        if (ShanShuoTweener == null) {
                            ShanShuoTweener = new List<Tweener>();
                        }
                        parent.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        parent.localScale = Vector3.one;
                        light.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        // The light starts at 0.9 scale. One tween grows it to 1 and another
                        // raises the colour alpha to 1, both lasting NumberFormatting.bok and
                        // looping forever because SetLoops(-1) is used. Lighting the same zone
                        // again without switching it off adds another pair to the list.
                        light.localScale = new Vector3(0.9f, 0.9f, 1);
                        ShanShuoTweener.Add(
                            light.transform.DOScale(new Vector3(1, 1, 1), NumberFormatting.bok)
                            .SetLoops(-1).SetEase(Ease.OutQuint)
                        );
                        ShanShuoTweener.Add(
                                DOTween.ToAlpha(() => light.GetComponent<UnityEngine.UI.Image>().color, x => light.GetComponent<UnityEngine.UI.Image>().color = x, 1, NumberFormatting.bok)
                                .SetLoops(-1).SetEase(Ease.OutQuint)
                        );
                    }
                }

            } catch (Exception e) {
                Debug.LogError("报错了 ,, " + e.Message);
            }


        }

        /// <summary>
        /// 设置蓝色遮罩显示
        /// </summary>
        /// <param name="num"></param>
        /// <param name="isHight"></param>
        /// <param name="blueSprite"></param>
        private void HightLightOffsetAnime(int num, bool isHight, Sprite blueSprite) {
            // num is not range-checked here, and the blueSprite argument is not read.
            Transform go = m_TableLightRootH[num].transform.Find(IMAGE_BLUE_NAME);
            if (go) {
                go.GetComponent<UnityEngine.UI.Image>().enabled = isHight;
            }
            go = m_TableLightRootV[num].transform.Find(IMAGE_BLUE_NAME);
            if (go) {
                go.GetComponent<UnityEngine.UI.Image>().enabled = isHight;
            }
        }

        /// <summary>
        /// 隐藏所有区域的蓝色遮罩
        /// </summary>
        internal void ResetHorizontalLights() {
            // The count comes from the H light array while V is indexed too, so the two must match
            // in length.
            for (int i = 0; i < m_TableLightRootH.Length; i++) {
                HightLightOffsetAnime(i, false, null);
            }
        }
        #endregion

        #region 获取筹码下注的位置

        internal RectTransform GetRowZeroBlueTarget() {
            // Index 0 of GetComponentsInChildren is the child's own RectTransform, so index 1 is
            // the first RectTransform beneath the first child of this object.
            return transform.GetChild(0).GetComponentsInChildren<RectTransform>()[1];
        }

        internal RectTransform GetRowOneTargetAlt() {
            // Same lookup as GetRowZeroBlueTarget, but under the second child.
            return transform.GetChild(1).GetComponentsInChildren<RectTransform>()[1];
        }

        #endregion

        #region 下注和开奖

        /// <summary>
        /// Must run before the buttons respond. Calling it again adds a second set of click
        /// listeners, although the existing press helpers are reused.
        /// </summary>
        internal void Init() {
            TableChipsAddListener();

            for (int i = 0; i < m_TableButtonH.Length; i++) {
                SetButtonSpriteAndText(i, false);
            }
        }

        /// <summary>
        /// 设置按键值(预览)
        /// </summary>
        /// <param name="num"></param>
        /// <param name="isUnitLabHasData"></param>
        /// <param name="ButtonTextData1"></param>
        /// <param name="ButtonTextData2"></param>
        /// <param name="ButtonTextData3"></param>
        private void SetButtonSpriteAndText(int num, bool isUnitLabHasData, long ButtonTextData1 = 0, long ButtonTextData2 = 0, long ButtonTextData3 = 0, bool opposite = false) {
            //赔率区域 个数值越界时退出方法
            if (num < 0 || num >= m_TableButtonH.Length) {
                return;
            }

            //当前赔率区域有筹码
            if (isUnitLabHasData && (ButtonTextData1 != 0 || ButtonTextData2 != 0 || ButtonTextData3 != 0)) {

                //(-1,-1,n) 组合 最后结算时的结果样式，不更换筹码图片
                if (!(ButtonTextData2 == -1 && ButtonTextData3 == -1 && ButtonTextData1 > 0)) {
                    //非结果 (-1,-1,0) (0,0,0)...
                    Image image = null;
                    image = m_TableButtonH[num].GetComponentsInChildren<Image>()[1];
                    // Colour is reset to opaque white because the empty branch made this image
                    // fully transparent.
                    image.color = new Color(1, 1, 1, 1);
                    // GetComponentInParent searches this object and its ancestors; if no
                    // UIGame13TableChips is found, the call throws.
                    image.sprite = GetComponentInParent<UIGame13TableChips>().GetChipSprite(ButtonTextData2, ButtonTextData3, image, opposite);
                    image = null;
                    image = m_TableButtonV[num].GetComponentsInChildren<Image>()[1];

                    image.color = new Color(1, 1, 1, 1);
                    image.sprite = GetComponentInParent<UIGame13TableChips>().GetChipSprite(ButtonTextData2, ButtonTextData3, image, opposite);
                    image = null;
                }

                //赔率区数值赋值

                if (ButtonTextData1 > 0) {
                    m_TableTextRootH[num].GetComponentsInChildren<UnityEngine.UI.Text>()[0].text = NumberFormatting.fde(ButtonTextData1);
                    m_TableTextRootV[num].GetComponentsInChildren<UnityEngine.UI.Text>()[0].text = NumberFormatting.fde(ButtonTextData1);
                } else if (ButtonTextData1 == 0) {
                    m_TableTextRootH[num].GetComponentsInChildren<UnityEngine.UI.Text>()[0].text = string.Empty;
                    m_TableTextRootV[num].GetComponentsInChildren<UnityEngine.UI.Text>()[0].text = string.Empty;
                }

                if (ButtonTextData2 > 0) {
                    m_TableTextRootH[num].GetComponentsInChildren<UnityEngine.UI.Text>()[1].text = NumberFormatting.fde(ButtonTextData2);
                    m_TableTextRootV[num].GetComponentsInChildren<UnityEngine.UI.Text>()[1].text = NumberFormatting.fde(ButtonTextData2);
                } else if (ButtonTextData2 == 0) {
                    m_TableTextRootH[num].GetComponentsInChildren<UnityEngine.UI.Text>()[1].text = string.Empty;
                    m_TableTextRootV[num].GetComponentsInChildren<UnityEngine.UI.Text>()[1].text = string.Empty;
                }

                if (ButtonTextData3 > 0) {
                    m_TableTextRootH[num].GetComponentsInChildren<UnityEngine.UI.Text>()[2].text = NumberFormatting.fde(ButtonTextData3);
                    m_TableTextRootV[num].GetComponentsInChildren<UnityEngine.UI.Text>()[2].text = NumberFormatting.fde(ButtonTextData3);
                } else if (ButtonTextData3 == 0) {
                    m_TableTextRootH[num].GetComponentsInChildren<UnityEngine.UI.Text>()[2].text = string.Empty;
                    m_TableTextRootV[num].GetComponentsInChildren<UnityEngine.UI.Text>()[2].text = string.Empty;
                }
            } else {
                //赔率区域 为空清理
                m_TableButtonH[num].GetComponentsInChildren<Image>()[1].color = new Color(1, 1, 1, 0);
                m_TableTextRootH[num].GetComponentsInChildren<UnityEngine.UI.Text>()[0].text = string.Empty;
                m_TableTextRootH[num].GetComponentsInChildren<UnityEngine.UI.Text>()[1].text = string.Empty;
                m_TableTextRootH[num].GetComponentsInChildren<UnityEngine.UI.Text>()[2].text = string.Empty;

                m_TableButtonV[num].GetComponentsInChildren<Image>()[1].color = new Color(1, 1, 1, 0);
                m_TableTextRootV[num].GetComponentsInChildren<UnityEngine.UI.Text>()[0].text = string.Empty;
                m_TableTextRootV[num].GetComponentsInChildren<UnityEngine.UI.Text>()[1].text = string.Empty;
                m_TableTextRootV[num].GetComponentsInChildren<UnityEngine.UI.Text>()[2].text = string.Empty;

            }
        }

        /// <summary>
        /// Negative zones are dropped here, and SetButtonSpriteAndText also returns for any zone at
        /// or beyond the H button count.
        /// </summary>
        private void RefreshBetZone(int num, long ButtonTextData1, long ButtonTextData2, long ButtonTextData3, bool opposite) {
            if (num < 0) {
                return;
            }
            SetButtonSpriteAndText(num, true, ButtonTextData1, ButtonTextData2, ButtonTextData3, opposite);
            SetButtonSpriteAndText(num, true, ButtonTextData1, ButtonTextData2, ButtonTextData3, opposite);
        }

        //设置区域是否能点击
        internal void SetCanClick(bool b) {
            // Gates clicks and presses only; releases are still handled, so open overlays can
            // close.
            IsCanClick = b;
        }

        #endregion
    }
}
