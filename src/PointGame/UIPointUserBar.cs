/*
 * Shows a bar of pre-selection buttons (fold, check-or-fold, check, call-any, call, all-in) and
 * keeps the chosen button's index as the current point select type in RootForPointGame.
 * ApplyBetType decides which buttons are visible for the open type, remaps a stored selection that
 * no longer fits, restores the highlight and slides the root image up to local y 0. Clicks arrive
 * through EventTriggerListener handlers that OnEnable adds and OnDisable removes; a click toggles
 * one button and writes its index back to the shared select type. SlideRootDown and
 * ResetRootPosition move the bar to y -110, one animated and one at once, and the last started
 * tween is kept in mCloseTween so it can be killed.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems; 
using DominoProto; 

namespace PointGame
{
    //按钮bar
    public class UIPointUserBar : MonoBehaviour 
    {
        /// <summary>
        /// The open types ApplyBetType accepts; any other value leaves every button hidden, because
        /// no entry of the active array is set.
        /// </summary>
        public const int TYPE_OPEN_BET = 0;
        public const int TYPE_OPEN_CALL = 1;
        public const int TYPE_OPEN_ALLIN = 2;

        //选项下标
        private const int BAR_NONE = 0;
        /// <summary>
        /// Each BAR_ value is both the slot in mUserBarItemArray and the value stored as the shared
        /// select type, so the inspector order must match: slot 1 fold, 2 check-or-fold, 3 check, 4
        /// call-any, 5 call, 6 all-in.
        /// </summary>
        private const int BAR_FOLD = 1;
        private const int BAR_CHECK_FOLD = 2;
        private const int BAR_CHECK = 3;
        private const int BAR_CALL_ANY = 4;
        private const int BAR_CALL = 5;
        private const int BAR_ALL_IN = 6;

        /// <summary>
        /// Indexed by the BAR_ constants; null slots are skipped by the loops below.
        /// </summary>
        [SerializeField]
        private UIPointUserBarItem[] mUserBarItemArray;

        [SerializeField]
        private Image mRootImage;

        /// <summary>
        /// Holds whichever slide tween was started last, up or down; only the downward slide clears
        /// it on completion.
        /// </summary>
        private Tween mCloseTween; //关闭Tween

        public void ApplyBetType(int type)
        {
            // Read before any remapping so the checks below compare against the selection left
            // from the previous round.
            int oldType = RootForPointGame.Instance().getCurPointSelectType();
            // Slot 0 (BAR_NONE) is never set, so an item in slot 0 is always hidden.
            bool[] barActiveArray = new bool[8];
            if (type == TYPE_OPEN_BET)
            {
                barActiveArray[BAR_FOLD] = true;
                barActiveArray[BAR_CHECK_FOLD] = true;
                barActiveArray[BAR_CHECK] = true;
                barActiveArray[BAR_CALL_ANY] = true;
            }
            else if (type == TYPE_OPEN_CALL)
            {
                barActiveArray[BAR_FOLD] = true;
                barActiveArray[BAR_CALL_ANY] = true;
                barActiveArray[BAR_CALL] = true;
                // On a call round the check buttons are hidden, so check-or-fold (2) becomes fold
                // (1) and check (3) becomes no selection; e.g. a stored 2 turns into 1 and the
                // fold button is highlighted further down.
                if (oldType == 2)
                {//"过牌or弃牌"

                    RootForPointGame.Instance().setCurPointSelectType(1);//弃牌
                }
                if (oldType == 3)
                {//"过牌"
                    RootForPointGame.Instance().setCurPointSelectType(0);//无选择
                }
            }
            else if (type == TYPE_OPEN_ALLIN)
            {
                barActiveArray[BAR_FOLD] = true;
                barActiveArray[BAR_ALL_IN] = true;
                if (oldType == 2)
                {//"过牌or弃牌"
                    RootForPointGame.Instance().setCurPointSelectType(1);//弃牌
                }
                if (oldType == 3)
                {//"过牌"
                    RootForPointGame.Instance().setCurPointSelectType(0);//无选择
                }
                // Call-any (4) carries over as all-in (6), while call (5) drops to no selection
                // because only fold and all-in are shown.
                if (oldType == 4)
                {//"跟任意"
                    RootForPointGame.Instance().setCurPointSelectType(BAR_ALL_IN);//全押
                }
                if (oldType == 5)
                {//"跟注"
                    RootForPointGame.Instance().setCurPointSelectType(0);//无选择
                }
            }

            //重置按钮状态
            for (int i = 0; i < mUserBarItemArray.Length; i++)
            {
                //全部选项反选
                if (mUserBarItemArray[i] != null)
                {
                    // Every highlight is cleared first so that only the remapped selection is
                    // shown afterwards.
                    mUserBarItemArray[i].SetUnselected();
                }

            }

            //设置可选择的选项
            for (int i = 0; i < barActiveArray.Length && i < mUserBarItemArray.Length; i++)
            {
                if (mUserBarItemArray[i] != null)
                {
                    if (barActiveArray[i] == true)
                    {
                        mUserBarItemArray[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        mUserBarItemArray[i].gameObject.SetActive(false);
                    }
                }

            }

            // The type is read again so the remapped value is used; e.g. a stored 4 under
            // TYPE_OPEN_ALLIN highlights slot 6.
            if (RootForPointGame.Instance().getCurPointSelectType() > 0)//0代表没有选按钮
            {
                mUserBarItemArray[RootForPointGame.Instance().getCurPointSelectType()].SetSelected();
            }

            // Slides the root up to local y 0 over 0.4 s after a 0.1 s delay; onFinish does
            // nothing.
            mCloseTween = mRootImage.rectTransform.DOLocalMoveY(0, (0.4f)).SetDelay(0.1f).SetEase(Ease.OutQuad).OnComplete(onFinish);
        }

        public void ApplyBetTypeSelection(int type)
        {
            ApplyBetType(type);
        }

        //按钮点击回调
        private void onClickBarButton(GameObject pObj, PointerEventData arg1)
        {
            LMMonoSingleton<SoundManager>.GetInstance().playSound(LMMonoSingleton<LocManager>.GetInstance().getRes(DominoEvent.DOMINO_CLICK));
            UIPointUserBarItem btn = pObj.GetComponent<UIPointUserBarItem>();
            if (btn != null)
            {
                btn.PlayHighlightAnimationNow();
            }

            // The button is identified by its GameObject name, not by its array slot; a name not
            // listed here leaves index at 0.
            string pClickBtnName = pObj.name;
            int index = 0;
            if (pClickBtnName.Equals("FoldButton"))
            {
                index = BAR_FOLD;
            }
            else if (pClickBtnName.Equals("CheckFoldButton"))
            {
                index = BAR_CHECK_FOLD;
            }
            else if (pClickBtnName.Equals("CheckButton"))
            {
                //对应服务器过牌选项
                index = BAR_CHECK;
            }
            else if (pClickBtnName.Equals("CallAnyButton"))
            {
                index = BAR_CALL_ANY;
            }
            else if (pClickBtnName.Equals("CallButton"))
            {
                index = BAR_CALL;
            }
            else if (pClickBtnName.Equals("AllInButton"))
            {
                index = BAR_ALL_IN;
            }


            // Starts at 1, so slot 0 is never touched; the clicked slot is skipped so its own
            // state can be toggled below.
            for (int i = 1; i < mUserBarItemArray.Length; i++)
            {
                //选择状态
                if (i != index)
                {
                    //其他选项反选
                    if (mUserBarItemArray[i] != null)
                    {
                        mUserBarItemArray[i].SetUnselected();
                    }
                }
            }
            // A second click on a selected button clears it and stores BAR_NONE; otherwise it is
            // selected and its index becomes the shared select type, e.g. CallButton stores 5.
            if (index < mUserBarItemArray.Length)
            {
                //选择状态
                if (mUserBarItemArray[index].IsSelected())
                {
                    //点击后如果之前是选中状态,再次点击则反选
                    Debug.Log("UnSelcet:" + index);
                    mUserBarItemArray[index].SetUnselected();
                    RootForPointGame.Instance().setCurPointSelectType(BAR_NONE);

                }
                else
                {
                    //选中
                    mUserBarItemArray[index].SetSelected();
                    Debug.Log("Select:" + index);
                    RootForPointGame.Instance().setCurPointSelectType(index);

                }
                
            }

        }

        //回收
        private void OnDestroy()
        {
            mUserBarItemArray = null;
            mRootImage = null;
        }

        private void onFinish()
        {
        }

        private void onCloseFinish()
        {
            mCloseTween = null;
        }

        /// <summary>
        /// Only a stored call (5) is cleared; any other stored selection stays as it is.
        /// </summary>
        public void ClearCallSelection()
        {
            //跟注预选失效,设置为无选择
            if (RootForPointGame.Instance().getCurPointSelectType() == 5)
            {
                RootForPointGame.Instance().setCurPointSelectType(0);
                mUserBarItemArray[BAR_CALL].SetUnselected();
            }
        }

        void Start()
        {

        }

        /// <summary>
        /// Changes highlights only: visibility and the stored select type are left untouched, and
        /// selectRes is used directly as a slot index, with 0 or less meaning nothing is
        /// highlighted.
        /// </summary>
        public void ApplyPreSelection(DominoProto.SC_SUBS_PRE_SELECTION info)
        {
            int count = mUserBarItemArray.Length;
            for (int i = 0; i < count; i++)
            {
                if (mUserBarItemArray[i] != null)
                {
                    mUserBarItemArray[i].SetUnselected();
                }

            }

            //设置选项为服务器的预选择结果
            int selectRes = info.selectRes;
            if (selectRes > 0)
            {
                mUserBarItemArray[selectRes].SetSelected();
            }
        }
        public void ApplyPreSelectionResult(DominoProto.SC_SUBS_PRE_SELECTION info)
        {
            ApplyPreSelection(info);
        }

        //关闭界面
        public void SlideRootDown()
        {
            // Slides the root down to local y -110 over 0.4 s after a 0.1 s delay; completion
            // clears mCloseTween.
            mCloseTween = mRootImage.rectTransform.DOLocalMoveY(-110f, (0.4f)).SetDelay(0.1f).SetEase(Ease.OutQuad).OnComplete(onCloseFinish);
        }

        //复用设置
        void OnEnable()
        {
            int count = mUserBarItemArray.Length;
            for (int i = 0; i < count; i++)
            {
                if (mUserBarItemArray[i] != null)
                {
                    // Paired with the removal in OnDisable so that re-enabling the bar does not
                    // add the handler twice.
                    EventTriggerListener.Get(mUserBarItemArray[i].gameObject).onClick += onClickBarButton;
                }

            }
        }

        //关闭界面
        public void SlideRootDownTween()
        {
            SlideRootDown();
        }

        //立即关闭界面
        public void ResetRootPosition()
        {

            // Kill(false) stops the tween without completing it, so its OnComplete does not run
            // and nothing moves the root after the position is set below.
            if (mCloseTween != null)
            {
                mCloseTween.Kill(false);
                mCloseTween = null;
            }

            // Keeps x and z and sets y to -110, the same end point as SlideRootDown.
            mRootImage.rectTransform.localPosition = new Vector3(mRootImage.rectTransform.localPosition.x, -110, mRootImage.rectTransform.localPosition.z);

        }

        public void ResetCallSelection()
        {
            ClearCallSelection();
        }
        //立即关闭界面
        public void ResetRootPositionNow()
        {
            ResetRootPosition();
        }
        //回收
        void OnDisable()
        {
            int count = mUserBarItemArray.Length;
            for (int i = 0; i < count; i++)
            {
                if (mUserBarItemArray[i] != null)
                {
                    EventTriggerListener.Get(mUserBarItemArray[i].gameObject).onClick -= onClickBarButton;
                }
            }
        }
    }
}
