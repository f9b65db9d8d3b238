/*
 * Drives a seven-slot tracker panel in which each slot shows a count and, on click, lists seven
 * card ids with each one tinted by whether it is still available. Init must run first: it binds
 * the UI children by index, and until it succeeds SetValue does nothing. FillAllPoints and
 * SetPointValues feed counts into SetValue, which animates the change with a scrolling text swap.
 * Clicking a slot opens the card list along with a full-screen mask button, and clicking the mask
 * closes both. ShowRoot and HideRootAnimated slide the whole panel on screen and off with one
 * shared tween.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace Game42
{
    /// <summary>
    /// 牌艿打点器
    /// </summary>    
    internal class UIGame42DeckTracker : MonoBehaviour
    {
        #region 数据
        //打点器总数
        private static int _total_point_ = 8;

        private int[] _cards = new int[] {   66, 55, 44, 33, 22, 11, 0,
                                                65, 64, 64, 62, 61, 6,
                                                54, 53, 52, 51, 5,
                                                43, 42, 41, 4,
                                                32, 31, 3,
                                                32, 2,
                                                1};

        /// <summary>
        /// Row i holds the seven two-digit ids that contain digit i, with the smaller digit in the
        /// tens place. For example, row 3 is 3,13,23,33,34,35,36. ShowCards uses the clicked slot
        /// index as the row.
        /// </summary>
        private int[][] _cardDis = new int[][]
            {
                new int[]
                {
                    0,1,2,3,4,5,6
                },
                new int[]
                {
                    1,11,12,13,14,15,16
                },
                new int[]
                {
                    2,12,22,23,24,25,26
                },
                new int[]
                {
                    3,13,23,33,34,35,36
                },
                new int[]
                {
                    4,14,24,34,44,45,46
                },
                new int[]
                {
                    5,15,25,35,45,55,56
                },
                new int[]
                {
                    6,16,26,36,46,56,66
                },
            };

        /// <summary>
        /// The count text rests at y 0. A rise or drop in the count moves it to y +33 or -33 while
        /// its child change text, offset the opposite way by 33, slides into the resting spot.
        /// </summary>
        private Vector2 _disTextPst = new Vector2(12.0f, 0.0f);
        private Vector2 _changeTopTextPst = new Vector2(12.0f, 33.0f);
        private Vector2 _changeBotTextPst = new Vector2(12.0f, -33.0f);
        private Vector2 _changeChangeTopTextPst = new Vector2(0.0f, 33.0f);
        private Vector2 _changeChangeBotTextPst = new Vector2(0.0f, -33.0f);
        /// <summary>
        /// The hidden position is 55 units below the shown one, and Init places the panel there.
        /// </summary>
        private Vector2 _rootShowPst = new Vector2(12.0f, 0.0f);
        private Vector2 _rootHidePst = new Vector2(12.0f, -55.0f);
        /// <summary>
        /// Holds the running count tween for each slot, or null when that slot is idle, so a newer
        /// SetValue can stop an animation that is still playing.
        /// </summary>
        private Tweener[] _changeTwAry = new Tweener[7]; 
        /// <summary>
        /// The last value requested for each slot. It starts at 0 to match the "0" text that Init
        /// writes.
        /// </summary>
        private int[] _curDisplayCnt = new int[7];

        [SerializeField]
        private GameObject m_DeckTrackerUIRoot;         //牌艿打点器UI根节点
        //全屏按钮
        [SerializeField]
        private Button m_FullScreenMaskBtn;

        //打点器UI按钮组
        private Button[] m_PointDisBtnAry;
        //打点器UI选中图片
        private Image[] m_PointClickImgAry;
        //打点器UI显示值文本
        private Text[] m_PointCntDisTextAry;
        //打点器UI改变值文本
        private Text[] m_PointCntChangeTextAry;
        //卡牌显示UI
        private GameObject m_CardDisRoot;
        private UIGame42Card[] m_DisCardAry;

        private Tweener _rootMoveTw;
        /// <summary>
        /// Only Init sets this to true, after every child lookup has finished. SetValue checks it,
        /// so calls made before Init are ignored.
        /// </summary>
        private bool _initSuccess = false;
        #endregion

        #region '初始化'
        /// <summary>
        /// 初始化'打点器'
        /// </summary>
        internal void Init()
        {
            // Reset first, so that an early return leaves the tracker marked as not ready.
            _initSuccess = false;

            if (m_DeckTrackerUIRoot == null)
                return;

            (m_DeckTrackerUIRoot.transform as RectTransform).anchoredPosition = _rootHidePst;

            //生成
            int point_btn_num = 7;
            m_PointDisBtnAry = new Button[point_btn_num];
            m_PointClickImgAry = new Image[point_btn_num];
            m_PointCntDisTextAry = new Text[point_btn_num];
            m_PointCntChangeTextAry = new Text[point_btn_num];
            Transform point_sel_root = m_DeckTrackerUIRoot.transform.Find("roo_select");
            Transform btn_tr;
            for (int i = 0; i < point_btn_num; i++)
            {
                // A copy is needed because the for loop shares one i across all iterations.
                // Without it, every click handler would see i after the loop, which is 7.
                int t_index = i;
                btn_tr = m_DeckTrackerUIRoot.transform.GetChild(i);
                // Without a "roo_select" child the highlight entries stay null, and ShowCards and
                // the mask handler check for that.
                if(point_sel_root != null)
                {
                    m_PointClickImgAry[i] = point_sel_root.GetChild(i).GetComponent<Image>();
                    m_PointClickImgAry[i].enabled = false;
                }

                // Each slot button needs at least two children, with the count Text at index 1.
                // The change Text must be the first child of that count Text.
                m_PointCntDisTextAry[i] = btn_tr.GetChild(1).GetComponent<Text>();
                m_PointCntDisTextAry[i].rectTransform.anchoredPosition = _disTextPst;
                m_PointCntDisTextAry[i].text = "0";

                m_PointCntChangeTextAry[i] = m_PointCntDisTextAry[i].rectTransform.GetChild(0).GetComponent<Text>();
                m_PointCntChangeTextAry[i].rectTransform.anchoredPosition = _changeChangeTopTextPst;

                m_PointDisBtnAry[i] = btn_tr.GetComponent<Button>();
                m_PointDisBtnAry[i].onClick.AddListener(
                    () =>
                    {
                        ShowCards(t_index);
                    });
                _curDisplayCnt[i] = 0;
            }

            //卡牌显示
            m_CardDisRoot = m_DeckTrackerUIRoot.transform.Find("info").gameObject;
            m_DisCardAry = new UIGame42Card[7];

            for (int i = 0; i < 7; i++)
            {
                m_DisCardAry[i] = m_CardDisRoot.transform.GetChild(i).GetComponent<UIGame42Card>();
                m_DisCardAry[i].Init();
            }

            // The card list starts hidden and only appears after a slot click.
            m_CardDisRoot.SetActive(false);

            //全屏按钮
            if (m_FullScreenMaskBtn != null)
            {
                m_FullScreenMaskBtn.gameObject.SetActive(false);
                m_FullScreenMaskBtn.onClick.AddListener(OnFullScreenBtnClickHandle);
            }

            _initSuccess = true;
        }

        #endregion

        #region '设置数值'
        /// <summary>
        /// 设置数值
        /// </summary>
        /// <param name="index">打点id</param>
        /// <param name="value">数值</param>
        private void SetValue(int index, int value)
        {
            if (!_initSuccess)
                return;

            // Repeats of the last requested value are skipped so a running animation does not
            // restart.
            if (_curDisplayCnt[index] == value)
                return;
            // With no tween running, a slot already showing this value needs no animation. This
            // covers the starting "0".
            if (_changeTwAry[index] == null && m_PointCntDisTextAry[index].text == value.ToString())
                return;

            if (m_PointCntChangeTextAry[index].text == value.ToString())
                return;

            // DOTween's Kill does not run OnComplete by default. The count text therefore stays
            // where it stopped, and the new tween starts from that point.
            if (_changeTwAry[index] != null)
                _changeTwAry[index].Kill();

            _curDisplayCnt[index] = value;
            m_PointCntChangeTextAry[index].text = value.ToString();

            // A value of zero or more scrolls upward. For example, a value of 5 moves the count
            // text from (12,0) to (12,33), and the change text at (0,-33) below it ends at (12,0).
            Vector3 gotoPst = value >= 0 ? _changeTopTextPst : _changeBotTextPst;

            m_PointCntChangeTextAry[index].rectTransform.anchoredPosition = value >= 0 ? _changeChangeBotTextPst : _changeChangeTopTextPst;
            _changeTwAry[index] = m_PointCntDisTextAry[index].rectTransform.DOAnchorPos(gotoPst, 1.5f).SetEase(Ease.InOutQuint).OnComplete(
                () =>
                {
                    // Snapping back to rest while writing the new value makes the count text take
                    // over the display, and its child change text drops out of view again.
                    m_PointCntDisTextAry[index].rectTransform.anchoredPosition = _disTextPst;
                    m_PointCntDisTextAry[index].text = value.ToString();

                    _changeTwAry[index] = null;
                }
                );
        }
        #endregion

        #region '卡牌显示'
        /// <summary>
        /// 卡牌显示
        /// </summary>
        /// <param name="index"></param>
        private void ShowCards(int index)
        {
            if (m_CardDisRoot == null)
                return;

            if (m_DisCardAry.Length == 0)
                return;

            //还未显示的牌id
            List<int> canDisIdList = new List<int>();
            // An id counts as available if it appears in either the last or the current card list
            // from the root. Any other id gets the unavailable tint.
            canDisIdList.AddRange(UIGame42Root.Instance.GetLastCards());
            canDisIdList.AddRange(UIGame42Root.Instance.GetNowCards());

            //显示的id
            int[] showCards = _cardDis[index];
            // Each row has seven ids and Init creates seven cards, so index i is always valid
            // here.
            for (int i = 0; i < showCards.Length; i++)
            {
                m_DisCardAry[i].SetCardInfo(showCards[i]);
                if (canDisIdList.Contains(showCards[i]))
                    m_DisCardAry[i].SetCanDisColor();
                else
                    m_DisCardAry[i].SetCannotDisColor();
            }

            if (m_PointClickImgAry[index] != null)
                m_PointClickImgAry[index].enabled = true;

            m_CardDisRoot.SetActive(true);

            // Showing the mask gives the player a way to close the list, through
            // OnFullScreenBtnClickHandle.
            if (m_FullScreenMaskBtn != null)
                m_FullScreenMaskBtn.gameObject.SetActive(true);
        }
        #endregion

        #region '全屏按钮点击处理'
        /// <summary>
        /// 全屏按钮点击处理
        /// </summary>
        private void OnFullScreenBtnClickHandle()
        {
            // This handler is only registered when the mask button exists, so no null check is
            // needed here.
            m_FullScreenMaskBtn.gameObject.SetActive(false);
            if (m_CardDisRoot != null)
                m_CardDisRoot.SetActive(false);

            // Every highlight is cleared, not just the clicked one, because the index of the last
            // click is not stored.
            for (int i = 0; i < m_PointClickImgAry.Length; i++)
                if (m_PointClickImgAry[i] != null)
                    m_PointClickImgAry[i].enabled = false;
        }
        #endregion

        #region '显示'
        /// <summary>
        /// 显示
        /// </summary>
        internal void ShowRoot()
        {
            RootMove(_rootShowPst);
        }
        #endregion

        #region '隐藏'
        /// <summary>
        /// 隐藏
        /// </summary>
        internal void HideRootAnimated()
        {
            RootMove(_rootHidePst);
        }

        #endregion

        #region '重置牌'
        /// <summary>
        /// 重置牌
        /// </summary>
        internal void FillAllPoints()
        {
            // Sets every slot to the full count of 8. Slots that already hold 8 are skipped by
            // SetValue.
            for (int i = 0; i < _curDisplayCnt.Length; i++)
                SetValue(i, _total_point_);
        }

        #endregion     

        #region '设置剩余排'
        /// <summary>
        /// 设置剩余排
        /// </summary>
        /// <param name="arys"></param>
        internal void SetPointValues(int[] arys)
        {
            if (arys == null)
                return;

            for (int i = 0; i < arys.Length; i++)
            {
                // Each slot shows 8 minus the entry. For example, 3 gives 5, and entries above 8
                // give negative values that scroll downward. The array may not be longer than 7,
                // which is the size of the per-slot arrays.
                SetValue(i, _total_point_ - arys[i]);
            }
        }

        #endregion

        #region '移动根节点'
        /// <summary>
        /// 移动根节点
        /// </summary>
        /// <param name="target">目标位置</param>
        private void RootMove(Vector2 target)
        {
            if (m_DeckTrackerUIRoot == null)
                return;

            // The previous move is stopped so that two tweens never drive the same position at
            // once. A hide started mid-show begins from wherever the panel is.
            if (_rootMoveTw != null)
                _rootMoveTw.Kill();

            _rootMoveTw = (m_DeckTrackerUIRoot.transform as RectTransform).DOAnchorPos(target, 1.0f).OnComplete(
                () =>
                {
                    _rootMoveTw = null;
                });
        }
        #endregion

        #region '设置显示区域'
        /// <summary>
        /// 设置显示区域
        /// </summary>
        /// <param name="isShow">是否显示</param>
        internal void SetRootActive(bool isShow)
        {
            // This only switches the GameObject and leaves any running move tween alone.
            if (m_DeckTrackerUIRoot != null)
                m_DeckTrackerUIRoot.SetActive(isShow);
        }
        #endregion
    }
}
