/*
 * Drives an action bar that slides up to offer the buttons allowed by a server bet notice, and
 * slides back down before sending the player's choice. ShowTurnOptions stores the notice and sets
 * which of the six items are active. It then animates the bar to local Y 0 and may replay a stored
 * automatic choice as a click. Clicks come in through EventTriggerListener handlers that OnEnable
 * adds and OnDisable removes, and they lead to SendOperAction. SendOperAction moves the bar down
 * to Y -110 and only then sends a play request or opens the bet/raise confirm popup.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using DominoProto;
using DG.Tweening;

namespace Game5
{
    public class UIGame5TurnBar : MonoBehaviour
    {
        [SerializeField]
        private Image mTurnRootImage;

        [SerializeField]
        private UIGame5TurnBarItem[] mTurnOperTapArray;

        /// <summary>
        /// Stays null until ShowTurnOptions runs. The CallButton and bet/raise paths read it inside
        /// the tween callback, so they rely on a notice having been shown first.
        /// </summary>
        private SC_SUBS_NOTICE_BET mNoticeBet = null;
        private long mTurnBet = 0;
        private long mMyJetton = 0;

        /// <summary>
        /// Holds the latest show or hide tween so that ResetTurnBarHidden can kill it. The tween
        /// started in SendOperAction is not stored here.
        /// </summary>
        Tween mCloseTween;

        /// <summary>
        /// Removes exactly the handlers that OnEnable adds, so each enable/disable cycle leaves one
        /// subscription per item instead of stacking duplicates.
        /// </summary>
        void OnDisable()
        {
            for (int i = 0; i < mTurnOperTapArray.Length; i++)
            {
                EventTriggerListener.Get(mTurnOperTapArray[i].gameObject).onClick -= OnHandleItemClicked;
            }
        }

        // Use this for initialization
        void Start()
        {
           
        }

        void OnDestroy()
        {
            mTurnRootImage = null;
            mTurnOperTapArray = null;
        }

        void OnEnable()
        {
            for (int i = 0; i < mTurnOperTapArray.Length; i++)
            {
                EventTriggerListener.Get(mTurnOperTapArray[i].gameObject).onClick += OnHandleItemClicked;
            }
        }

        //--------------------------------处理玩家手动操作-------------------------------------
        private void OnHandleItemClicked(GameObject go, PointerEventData eventData)
        {
            Debug.LogError("Handler:" + go.name);
            // An object without the item component skips the tap animation, but its action is
            // still sent by name.
            UIGame5TurnBarItem operBarItem = go.GetComponent<UIGame5TurnBarItem>();
            if (operBarItem != null)
            {
                operBarItem.PlayTapAnimation();
            }
            // The GameObject's name, not its array index, selects the action. Renaming a button in
            // the scene changes or drops what it sends.
            SendOperAction(go.name);
        }

        // 手动关闭行动条动画
        public void SendOperAction(string aniName)
        {   
            // The request is sent only from OnComplete, after a 0.1 s delay plus a 0.2 s slide. If
            // this tween is killed first, nothing is sent.
            mTurnRootImage.rectTransform.DOLocalMoveY(-110.0f, 0.2f).SetDelay(0.1f).SetEase(Ease.OutQuad).OnComplete(() => 
            {
                // A name that matches none of these branches only closes the bar and sends
                // nothing.
                if (aniName.Equals("CheckButton"))
                {
                    LobbyManager.GetInstance().OnCSPlay(2, 0);
                }
                else if (aniName.Equals("CallButton"))
                {
                    // The amount sent is the stored notice's callValue, the same value
                    // ShowTurnOptions put on item 2's label.
                    LobbyManager.GetInstance().OnCSPlay(4, mNoticeBet.callValue);
                }
                else if (aniName.Equals("FoldButton"))
                {
                    LobbyManager.GetInstance().OnCSPlay(1, 0);
                }
                else if (aniName.Equals("AllInButton"))
                {
                    LobbyManager.GetInstance().OnCSPlay(3, 0);
                }
                else if (aniName.Equals("BetButton") || aniName.Equals("RaiseButton"))
                {
                    this.handleBetOrRaise(aniName, mNoticeBet);
                }
            });
        }

        public void HideTurnBar()
        {
            // Slower 0.4 s slide than after a click. It is stored so a pending hide can be
            // cancelled.
            mCloseTween = mTurnRootImage.rectTransform.DOLocalMoveY(-110.0f, 0.4f).SetDelay(0.1f).SetEase(Ease.OutQuad).OnComplete(closeComplete);
        }

        void closeComplete()
        {
            mCloseTween = null;
        }

        /// <summary>
        /// Snaps the bar to the hidden Y of -110 at once and keeps its x and z. Killing the pending
        /// tween first stops it from moving the bar again afterwards.
        /// </summary>
        public void ResetTurnBarHidden()
        {
            if (mCloseTween != null)
            {
                mCloseTween.Kill();
                mCloseTween = null;
            }
            mTurnRootImage.rectTransform.localPosition = new Vector3(mTurnRootImage.rectTransform.localPosition.x, -110.0f, mTurnRootImage.rectTransform.localPosition.z);
        }

        /// <summary>
        /// Only when the popup opens does this fill the page with the button name and notice and
        /// then send sub-code 11 to the game server. The body of that message is the new request
        /// object serialized by JsonUtility.
        /// </summary>
        private void handleBetOrRaise(string name, DominoProto.SC_SUBS_NOTICE_BET noticeBet)
        {
            GameObject goPage = UIManager.OpenPopUp(UIManager.Game5ConfirmPage, false);
            if (goPage != null)
            {
                Debug.LogError("send CS_SUBS_OPEN_RAISE");
                UIGame5ConfirmPage confirmPage = goPage.GetComponent<UIGame5ConfirmPage>();
                if (confirmPage != null)
                {
                    confirmPage.refreshStepNums(name, noticeBet);
                }
                Debug.LogError("send CS_SUBS_OPEN_RAISE");
                CS_SUBS_OPEN_RAISE proto = new CS_SUBS_OPEN_RAISE();
                string req = UnityEngine.JsonUtility.ToJson(proto);
                UIManager.onPacketToGameServer(CommandCode.CMD_GAME_MESSAGE, UIGame5Root.GetData().mGameID, 11, req);
            }
        }
        
        /// <summary>
        /// The visibility steps run in order, so later checks override earlier ones. Example:
        /// bShowCheck false, callValue 50, bShowBet false, iAllInVal 0 shows items 3, 2 (labelled
        /// 50) and 5.
        /// </summary>
        public void ShowTurnOptions(SC_SUBS_NOTICE_BET noticeBet, long tubJetton, long myJetton)
        {
            mNoticeBet = noticeBet;
            mTurnBet = tubJetton;
            mMyJetton = myJetton;

            bool bShowCheck = noticeBet.bShowCheck;
            bool bShoBet = noticeBet.bShowBet;
            long callValue = noticeBet.callValue;
            long allIn = noticeBet.iAllInVal;

            // Item 3 is shown on every call; no later step hides it.
            this.mTurnOperTapArray[3].gameObject.SetActive(true);
            if (bShowCheck)
            {
                this.mTurnOperTapArray[1].gameObject.SetActive(true);
            }
            else
            {
                this.mTurnOperTapArray[1].gameObject.SetActive(false);
            }

            // Item 2 appears only when item 1 is hidden and there is a positive amount, which it
            // then shows as its label.
            if (!bShowCheck && callValue > 0)
            {
                this.mTurnOperTapArray[2].gameObject.SetActive(true);
                this.mTurnOperTapArray[2].SetItemValue(callValue);
            }
            else
            {
                this.mTurnOperTapArray[2].gameObject.SetActive(false);
            }

            if (bShoBet)
            {
                this.mTurnOperTapArray[0].gameObject.SetActive(true);
            }
            else
            {
                this.mTurnOperTapArray[0].gameObject.SetActive(false);
            }

            // Item 5 stands in only when item 0 is hidden and there is no all-in value.
            if (!bShoBet && allIn == 0)
            {
                this.mTurnOperTapArray[5].gameObject.SetActive(true);
            }
            else
            {
                this.mTurnOperTapArray[5].gameObject.SetActive(false);
            }

            if (allIn > 0)
            {
                this.mTurnOperTapArray[4].gameObject.SetActive(true);
                this.mTurnOperTapArray[4].SetItemValue(allIn);
            }
            else
            {
                this.mTurnOperTapArray[4].gameObject.SetActive(false);
            }

            if(allIn > 0 && callValue == 0)
            {
                this.mTurnOperTapArray[2].gameObject.SetActive(false);
            }

            // Final override. With iAllInMost 1000, iTurnJetton 800 and callValue 200, 1000 - 800
            // = 200 <= 200, so items 0, 4 and 5 are hidden. That leaves item 3 and whichever of
            // items 1 and 2 the earlier steps showed.
            if (noticeBet.iAllInMost - noticeBet.iTurnJetton <= noticeBet.callValue)
            {
                this.mTurnOperTapArray[0].gameObject.SetActive(false);
                this.mTurnOperTapArray[4].gameObject.SetActive(false);
                this.mTurnOperTapArray[5].gameObject.SetActive(false);
            }

            mCloseTween = mTurnRootImage.rectTransform.DOLocalMoveY(0.0f, 0.4f).SetDelay(0.1f).SetEase(Ease.OutQuad).OnComplete(()=> 
            {
                // The stored index is read and then reset to 0, so an automatic choice fires for
                // only one turn.
                int nIndex = UIGame5Root.GetData().OnGetAutioItem();
                UIGame5Root.GetData().onSetAuitoItem(0);

                // Each index simulates a click on an item, mostly gated on the activeSelf states
                // set above. eventData is passed as null because the handler does not use it.
                // Indices 3 and 5 can match nothing, which leaves the bar up for manual input.
                if (nIndex > 0)
                {
                    if (nIndex == 1)
                    {
                        this.OnHandleItemClicked(this.mTurnOperTapArray[3].gameObject, null);
                    }
                    else if (nIndex == 2)
                    {
                        if (this.mTurnOperTapArray[1].gameObject.activeSelf)
                        {
                            this.OnHandleItemClicked(this.mTurnOperTapArray[1].gameObject, null);
                        }
                        else
                        {
                            this.OnHandleItemClicked(this.mTurnOperTapArray[3].gameObject, null);
                        }
                    }
                    else if (nIndex == 3)
                    {
                        if (this.mTurnOperTapArray[1].gameObject.activeSelf)
                        {
                            this.OnHandleItemClicked(this.mTurnOperTapArray[1].gameObject, null);
                        }
                    }
                    else if (nIndex == 4)
                    {
                        // Example: allIn 0 and callValue 50 clicks item 2. allIn 0 and callValue 0
                        // falls through to item 1 without checking whether it is active.
                        Debug.LogError("iAllInvaue:"+allIn+":"+ callValue);
                        if (allIn > 0 && this.mTurnOperTapArray[4].gameObject.activeSelf)
                        {
                            this.OnHandleItemClicked(this.mTurnOperTapArray[4].gameObject, null);
                        }
                        else if (callValue > 0)
                        {
                            this.OnHandleItemClicked(this.mTurnOperTapArray[2].gameObject, null);
                        }
                        else
                        {
                            this.OnHandleItemClicked(this.mTurnOperTapArray[1].gameObject, null);
                        }
                    }
                    else if (nIndex == 5)
                    {
                        if (callValue > 0)
                        {
                            this.OnHandleItemClicked(this.mTurnOperTapArray[2].gameObject, null);
                        }
                    }
                    else if (nIndex == 6)
                    {
                        // Same as index 4, except that with no all-in and no call amount nothing
                        // is clicked.
                        if (allIn > 0 && this.mTurnOperTapArray[4].gameObject.activeSelf)
                        {
                            this.OnHandleItemClicked(this.mTurnOperTapArray[4].gameObject, null);
                        }
                        else if (callValue > 0)
                        {
                            this.OnHandleItemClicked(this.mTurnOperTapArray[2].gameObject, null);
                        }
                    }
                }
            });
        }
    }
}
