/*
 * Drives the turn action bar of the point game. ShowNoticeBet stores the server's bet notice,
 * chooses which buttons in mTurnOperTapArray are visible, and slides the bar up to y 0. A tap, or
 * a queued choice read when that slide ends, goes through OnClickItem. OnClickItem slides the bar
 * down to y -110 and then, by the tapped object's name, either sends a turn action through
 * LobbyManager.bqb or opens the confirm page for bet or raise. ForceHide and HideAnimated put the
 * bar away without sending anything.
 */
using DG.Tweening;
using DominoProto;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace PointGame
{
    public class UIPointTurnBar : MonoBehaviour
    {

        [SerializeField]
        private Image mTurnRootImage;


        [SerializeField]
        private UIPointTurnBarItem[] mTurnOperTapArray;

        /// <summary>
        /// This is the last notice passed to ShowNoticeBet. The call and bet/raise paths in
        /// HideThenDispatch read it, so ShowNoticeBet must run before a tap.
        /// </summary>
        private SC_SUBS_NOTICE_BET mNoticeBet;

        private long mTurnBet;

        private long mMyJetton;

        /// <summary>
        /// Holds the show tween or the HideAnimated tween so ForceHide can kill it. HideAnimated
        /// clears it when its slide finishes.
        /// </summary>
        private Tween mCloseTween;

        private void OnEnable()
        {
            // OnDisable removes the handlers added here. Without that pairing, every re-enable
            // would add another handler and one tap would dispatch its action more than once.
            for (int i = 0; i < mTurnOperTapArray.Length; i++)
            {
                EventTriggerListener.sv(mTurnOperTapArray[i].gameObject).onClick += OnClickItem;
            }
        }

        private void OnDestroy()
        {
            mTurnRootImage = null;
            mTurnOperTapArray = null;
        }

        public void HideThenDispatch(string _back)
        {
            // The action is sent only in OnComplete, after the 0.1 s delay and the 0.2 s slide
            // down, so it goes out once the bar is off-screen. A name that matches none of the
            // branches just hides the bar.
            mTurnRootImage.rectTransform.DOLocalMoveY(-110, 0.2f).SetDelay(0.1f).SetEase(Ease.OutQuad)
            .OnComplete(delegate
            {

                if (_back.Equals("CheckButton"))
                {
                    // 过牌
                    LMMonoSingleton<LobbyManager>.GetInstance().bqb(2, 0);
                }
                else if (_back.Equals("CallButton"))
                {
                    // 跟注
                    LMMonoSingleton<LobbyManager>.GetInstance().bqb(4, mNoticeBet.callValue);
                }
                else if (_back.Equals("FoldButton"))
                {
                    // 弃牌
                    LMMonoSingleton<LobbyManager>.GetInstance().bqb(1, 0);
                }
                else if (_back.Equals("AllInButton"))
                {
                    // AllIn
                    LMMonoSingleton<LobbyManager>.GetInstance().bqb(3, 0);
                }
                else if (_back.Equals("BetButton") || _back.Equals("RaiseButton"))
                {
                    // 下注/加注
                    OnShowConfirmPage(_back, mNoticeBet);
                }
            });
        }

        public void ForceHide()
        {
            if (mCloseTween != null)
            {
                mCloseTween.Kill();
                mCloseTween = null;
            }
            // Snaps straight to the hidden height -110 and keeps x and z, so the bar ends where
            // the hide tweens would leave it.
            mTurnRootImage.rectTransform.localPosition = new Vector3(mTurnRootImage.rectTransform.localPosition.x, -110, mTurnRootImage.rectTransform.localPosition.z);
        }

        private void OnShowConfirmPage(string _back, SC_SUBS_NOTICE_BET roomInfo)
        {
            // Nothing is shown or sent when no object comes back. Otherwise the confirm page first
            // receives the button name and the notice, then the open-raise request goes out as
            // JSON with the game id and 11.
            GameObject component = UGUIHelper.pwq(LMMonoSingleton<UGUIHelper>.GetInstance().pwk());
            if (component != null)
            {
                Debug.LogError("send CS_SUBS_OPEN_RAISE");
                UIPointConfirmPage uIConfirmPage = component.GetComponent<UIPointConfirmPage>();
                if (uIConfirmPage != null)
                {
                    uIConfirmPage.psp(_back, roomInfo);
                }
                Debug.LogError("send CS_SUBS_OPEN_RAISE");
                CS_SUBS_OPEN_RAISE packet = new CS_SUBS_OPEN_RAISE();
                string cmdMsgBody = JsonUtility.ToJson(packet);
                UIManager.baz(CommandCode.CMD_GAME_MESSAGE, RootForPointGame.php().mGameID, 11, cmdMsgBody);
            }
        }

        private void OnDisable()
        {
            for (int i = 0; i < mTurnOperTapArray.Length; i++)
            {
                EventTriggerListener.sv(mTurnOperTapArray[i].gameObject).onClick -= OnClickItem;
            }
        }

        /// <summary>
        /// Slides down over 0.4 s without sending any action. The tween stays in mCloseTween until
        /// it ends so ForceHide can cancel it.
        /// </summary>
        public void HideAnimated()
        {
            mCloseTween = mTurnRootImage.rectTransform.DOLocalMoveY(-110, 0.4f).SetDelay(0.1f).SetEase(Ease.OutQuad)
            .OnComplete(delegate
            {
                mCloseTween = null;
            });
        }

        public UIPointTurnBar() { }

        public void ShowNoticeBet(SC_SUBS_NOTICE_BET info, long turnBet, long myJetton)
        {
            mNoticeBet = info;
            mTurnBet = turnBet;
            mMyJetton = myJetton;
            // The local iAllInVal holds callValue and iAllInvaue holds info.iAllInVal. The
            // branches below and the queued-choice logic use them under these names.
            var bAllowCheck = info.bShowCheck;
            var bAllowBet = info.bShowBet;
            var iAllInVal = info.callValue;
            var iAllInvaue = info.iAllInVal;
            // Slot 3 is shown for every notice and is also the fallback for queued choice 2.
            mTurnOperTapArray[3].gameObject.SetActive(true);
            if (bAllowCheck)
            {
                mTurnOperTapArray[1].gameObject.SetActive(true);
            }
            else
            {
                mTurnOperTapArray[1].gameObject.SetActive(false);
            }
            // Slot 2 shows the call amount only when check is not offered and there is something
            // to call.
            if (!bAllowCheck && iAllInVal > 0)
            {
                mTurnOperTapArray[2].gameObject.SetActive(true);
                mTurnOperTapArray[2].SetValueText(iAllInVal);
            }
            else
            {
                mTurnOperTapArray[2].gameObject.SetActive(false);
            }

            if (bAllowBet)
            {
                mTurnOperTapArray[0].gameObject.SetActive(true);
            }
            else
            {
                mTurnOperTapArray[0].gameObject.SetActive(false);
            }
            // Slot 5 appears only when betting is not offered and info.iAllInVal is zero.
            if (!bAllowBet && iAllInvaue == 0)
            {
                mTurnOperTapArray[5].gameObject.SetActive(true);
            }
            else
            {
                mTurnOperTapArray[5].gameObject.SetActive(false);
            }
            if (iAllInvaue > 0)
            {
                mTurnOperTapArray[4].gameObject.SetActive(true);
                mTurnOperTapArray[4].SetValueText(iAllInvaue);
            }
            else
            {
                mTurnOperTapArray[4].gameObject.SetActive(false);
            }
            if (iAllInvaue > 0 && iAllInVal == 0)//修复allin时可以跟注的bug
            {
                mTurnOperTapArray[2].gameObject.SetActive(false);
            }
            // Example: iAllInMost 500, iTurnJetton 300 and callValue 200 give 200 <= 200, so slots
            // 0, 4 and 5 are hidden even if they were switched on above.
            if (info.iAllInMost - info.iTurnJetton <= info.callValue)//当前轮玩家下注等于allin
            {
                mTurnOperTapArray[0].gameObject.SetActive(false);
                mTurnOperTapArray[4].gameObject.SetActive(false);
                mTurnOperTapArray[5].gameObject.SetActive(false);
            }
            // The tween is stored in mCloseTween so ForceHide can cut the slide short. A killed
            // tween does not run OnComplete, so the queued choice below is then not acted on.
            mCloseTween = mTurnRootImage.rectTransform.DOLocalMoveY(0, 0.4f).SetDelay(0.1f).SetEase(Ease.OutQuad).OnComplete(delegate
            {
                // The queued choice is read and then reset to 0 through pin, so it fires at most
                // once per notice. A value of 0 means no choice is queued.
                int queueBetButton = RootForPointGame.php().pio();
                RootForPointGame.php().pin(0);
                if (queueBetButton > 0)
                {
                    // 1 taps slot 3. 2 taps slot 1 if it is active, else slot 3. 3 taps slot 1
                    // only if it is active. 4 prefers an active slot 4, then slot 2 when there is
                    // a call amount, else slot 1. 5 taps slot 2 when there is a call amount. 6 is
                    // like 4 without the slot 1 fallback. Values above 6 do nothing.
                    if (queueBetButton == 1)
                    {
                        OnClickItem(mTurnOperTapArray[3].gameObject, null);
                    }
                    else if (queueBetButton == 2)
                    {
                        if (mTurnOperTapArray[1].gameObject.activeSelf)
                        {
                            OnClickItem(mTurnOperTapArray[1].gameObject, null);
                        }
                        else
                        {
                            OnClickItem(mTurnOperTapArray[3].gameObject, null);
                        }
                    }
                    else if (queueBetButton == 3)
                    {
                        if (mTurnOperTapArray[1].gameObject.activeSelf)
                        {
                            OnClickItem(mTurnOperTapArray[1].gameObject, null);
                        }
                    }
                    else if (queueBetButton == 4)
                    {
                        Debug.LogError("iAllInvaue:" + iAllInvaue + ":" + iAllInVal);
                        if (iAllInvaue > 0 && mTurnOperTapArray[4].gameObject.activeSelf)
                        {
                            OnClickItem(mTurnOperTapArray[4].gameObject, null);
                        }
                        else if (iAllInVal > 0)
                        {
                            OnClickItem(mTurnOperTapArray[2].gameObject, null);
                        }
                        else
                        {
                            OnClickItem(mTurnOperTapArray[1].gameObject, null);
                        }
                    }
                    else if (queueBetButton == 5)
                    {
                        if (iAllInVal > 0)
                        {
                            OnClickItem(mTurnOperTapArray[2].gameObject, null);
                        }
                    }
                    else if (queueBetButton == 6)
                    {
                        if (iAllInvaue > 0 && mTurnOperTapArray[4].gameObject.activeSelf)
                        {
                            OnClickItem(mTurnOperTapArray[4].gameObject, null);
                        }
                        else if (iAllInVal > 0)
                        {
                            OnClickItem(mTurnOperTapArray[2].gameObject, null);
                        }
                    }
                }
            });
        }

        private void Start()
        {
        }

        /// <summary>
        /// Queued choices also call this with null eventData, which is never read.
        /// </summary>
        private void OnClickItem(GameObject obj, PointerEventData eventData)
        {
            Debug.LogError("Handler:" + obj.name);
            UIPointTurnBarItem component = obj.GetComponent<UIPointTurnBarItem>();
            if (component != null)
            {
                // The highlight starts before the dispatch, while the bar is still sliding down.
                component.PlayHighlight();
            }
            // Routing is by GameObject name, so renaming a button in the scene stops its action
            // from being sent.
            HideThenDispatch(obj.name);
        }
    }
}
