/*
 * Drives the bottom action bar for the local player's betting turn. ShowTurnBet stores the server
 * notice, picks which of the six serialized buttons are visible from its flags and amounts, and
 * slides the bar up. When that slide ends, a pending automatic choice from UIGame4Root may press a
 * button for the player. A press, whether a click or automatic, highlights the button and slides
 * the bar down. Only after that slide does it send the matching operation to LobbyManager, keyed
 * by the button object's name, or open the raise confirm page.
 */
using DG.Tweening;
using System;
using TexaspokerProto;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/** 底部操作条(下注，跟注等) **/
public class UIGame4TurnBar : MonoBehaviour
{
    /** 根节点背景 **/
    [SerializeField]
    private Image mTurnRootImage = null;
    /** 按钮列表 **/
    [SerializeField]
    private UIGame4TurnBarItem[] mTurnOperTapArray = null;

    /* 轮到当前玩家下注协议数据*/
    private SC_SUBS_NOTICE_BET mNoticeBet = null;
    /* 玩家当前轮下注数*/
    private long mTurnBet = 0;
    /* 玩家剩余筹码数*/
    private long mMyJetton = 0;
    /// <summary>
    /// Holds the current slide-in or slide-out tween so ResetTurnBar can kill it; the slide started
    /// in PlayButtonAction is not stored here.
    /// </summary>
    private Tween mCloseTween = null;

    void Start()
    {

    }

    void OnEnable()
    {
        /** 该组件所有父级激活或者自身激活的时候都会执行 **/
        for (int i = 0; i < mTurnOperTapArray.Length; i++)
        {
            // Subscribed here and removed in OnDisable, so re-enabling the bar does not stack a
            // second handler on the same button.
            EventTriggerListener.Get(mTurnOperTapArray[i].gameObject).onClick += OnClickHandler;
        }
    }

    void OnDisable()
    {
        /** 该组件激活的时候才会工作 **/
        for (int i = 0; i < mTurnOperTapArray.Length; i++)
        {
            EventTriggerListener.Get(mTurnOperTapArray[i].gameObject).onClick -= OnClickHandler;
        }
    }

    void OnDestroy()
    {
        mTurnRootImage = null;
        mTurnOperTapArray = null;
    }

    /** 显示下注或者跟注面板 **/
    public void ShowTurnBet(SC_SUBS_NOTICE_BET notice, long turnbet, long myjetton)
    {
        mNoticeBet = notice;
        mTurnBet = turnbet;
        mMyJetton = myjetton;
        bool bshowCheck = notice.bShowCheck;
        bool bshowBet = notice.bShowBet;

        long callvalue = notice.callValue;
        long iAllInvaue = notice.iAllInVal;

        // Slot 3 is shown on every turn, and the automatic choices below fall back to it,
        // commented as fold.
        mTurnOperTapArray[3].gameObject.SetActive(true);

        if (bshowCheck == true)
        {
            mTurnOperTapArray[1].gameObject.SetActive(true);
        }
        else
        {
            mTurnOperTapArray[1].gameObject.SetActive(false);
        }

        // The call slot needs both no check option and a positive amount, and it shows callValue
        // as a short money string.
        if (bshowCheck == false && callvalue > 0)
        {
            mTurnOperTapArray[2].gameObject.SetActive(true);
            mTurnOperTapArray[2].SetValueText(callvalue);
        }
        else
        {
            mTurnOperTapArray[2].gameObject.SetActive(false);
        }


        if (bshowBet == true)
        {
            mTurnOperTapArray[0].gameObject.SetActive(true);
        }
        else
        {
            mTurnOperTapArray[0].gameObject.SetActive(false);
        }


        // Slot 5 is shown only when slot 0 is hidden and there is no all-in amount.
        if (bshowBet == false && iAllInvaue == 0)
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

        if (iAllInvaue > 0 && callvalue == 0)
        {
            mTurnOperTapArray[2].gameObject.SetActive(false);
        }

        // When the chips the player can still add (iAllInMost minus iTurnJetton) do not exceed the
        // call, slots 0, 4 and 5 are hidden, leaving check, call and fold; e.g. 500 - 300 = 200 <=
        // callValue 200 hides them.
        if ((notice.iAllInMost - notice.iTurnJetton) <= notice.callValue)
        {
            mTurnOperTapArray[0].gameObject.SetActive(false);
            mTurnOperTapArray[4].gameObject.SetActive(false);
            mTurnOperTapArray[5].gameObject.SetActive(false);
        }

        mCloseTween = mTurnRootImage.rectTransform.DOLocalMoveY(0f, 0.4f).SetDelay(0.1f).SetEase(Ease.OutQuad).OnComplete(delegate {
            // The automatic choice is read and cleared to 0 before acting, so it applies to this
            // one turn only.
            int openAutoOp = UIGame4Root.instance.GetAutoOpenOper();
            UIGame4Root.instance.SetAutoOpenOper(0);
            if (openAutoOp > 0)
            {
                // auto open oper,动画播放完成之后
                if (openAutoOp == 1)
                {
                    /* fold */
                    OnClickHandler(mTurnOperTapArray[3].gameObject, null);
                }
                else if (openAutoOp == 2)
                {
                    // Mode 2 checks when the check slot is visible and otherwise folds; mode 3
                    // only checks, and does nothing when checking is not offered.
                    if (mTurnOperTapArray[1].gameObject.activeSelf == true)
                    {
                        /* check */
                        OnClickHandler(mTurnOperTapArray[1].gameObject, null);
                    }
                    else
                    {
                        OnClickHandler(mTurnOperTapArray[3].gameObject, null);
                    }
                }
                else if (openAutoOp == 3)
                {
                    if (mTurnOperTapArray[1].gameObject.activeSelf == true)
                    {
                        /* check */
                        OnClickHandler(mTurnOperTapArray[1].gameObject, null);
                    }
                }
                else if (openAutoOp == 4)
                {
                    Debug.LogError("iAllInvaue:" + iAllInvaue + ":" + callvalue);
                    // Mode 4 prefers the visible all-in slot, then call when an amount is owed,
                    // else check; mode 6 is the same without the check fallback, and mode 5 only
                    // calls.
                    if (iAllInvaue > 0 && mTurnOperTapArray[4].gameObject.activeSelf)
                    {
                        OnClickHandler(mTurnOperTapArray[4].gameObject, null);
                    }
                    else if(callvalue > 0)
                    {
                        OnClickHandler(mTurnOperTapArray[2].gameObject, null);
                    }
                    else
                    {
                        OnClickHandler(mTurnOperTapArray[1].gameObject, null);
                    }

                }
                else if (openAutoOp == 5)
                {
                    if(callvalue > 0)
                    {
                        OnClickHandler(mTurnOperTapArray[2].gameObject, null);
                    }
                }
                else if (openAutoOp == 6)
                {
                    if (iAllInvaue > 0 && mTurnOperTapArray[4].gameObject.activeSelf)
                    {
                        OnClickHandler(mTurnOperTapArray[4].gameObject, null);
                    }
                    else if(callvalue > 0)
                    {
                        OnClickHandler(mTurnOperTapArray[2].gameObject, null);
                    }
                }
            }
        });
    }

    /// <summary>
    /// Shared by real clicks and automatic choices, which pass null event data; routing relies on
    /// the button's GameObject name, not its array slot.
    /// </summary>
    void OnClickHandler(GameObject obj, PointerEventData eventData)
    {
        Debug.LogError("Handler:" + obj.name);
        UIGame4TurnBarItem op = obj.GetComponent<UIGame4TurnBarItem>();
        if (op != null)
        {
            op.PlayHighlightAnimation();
        }
        PlayButtonAction(obj.name);
    }

    public void ResetTurnBar()
    {
        if (mCloseTween != null)
        {
            mCloseTween.Kill();
            mCloseTween = null;
        }

        // Only y changes; -110 is the position the slide-out tweens target, so this hides the bar
        // instantly.
        mTurnRootImage.rectTransform.localPosition = new Vector3
        (
            mTurnRootImage.rectTransform.localPosition.x,
            -110,
            mTurnRootImage.rectTransform.localPosition.z
        );
    }

    public void AnimateSlideOut()
    {
        mCloseTween = mTurnRootImage.rectTransform.DOLocalMoveY(-110f, 0.4f).SetDelay(0.1f).SetEase(Ease.OutQuad).OnComplete(delegate {
            mCloseTween = null;
        });
    }

    public void PlayButtonAction(string key)
    {
        // The request is sent only after this slide completes, 0.1 s delay plus 0.2 s; the tween
        // is not kept, so ResetTurnBar does not stop it.
        mTurnRootImage.rectTransform.DOLocalMoveY(-110f, 0.2f).SetDelay(0.1f).SetEase(Ease.OutQuad).OnComplete(delegate {
            _executeRequestOper(key);
        });
    }

    void _executeRequestOper(string key)
    {
        // Names other than these six send nothing, though the bar has already slid away;
        // CallButton reads mNoticeBet, so ShowTurnBet must have run first, and the other
        // operations send an amount of 0.
        if (key.Equals("CheckButton"))
        {
            /* check */
            LobbyManager.GetInstance().SendCheckBetOper(Oper.CHECK, 0);
        }
        else if (key.Equals("CallButton"))
        {
            /* call */
            LobbyManager.GetInstance().SendCheckBetOper(Oper.CALL, mNoticeBet.callValue);
        }
        else if (key.Equals("FoldButton"))
        {
            /* fold */
            LobbyManager.GetInstance().SendCheckBetOper(Oper.TGF, 0);
        }
        else if (key.Equals("AllInButton"))
        {
            /* all in */
            LobbyManager.GetInstance().SendCheckBetOper(Oper.ALLIN, 0);
        }
        else if (key.Equals("BetButton") || key.Equals("RaiseButton"))
        {
            // 打开加注界面
            g_Open_Raise_Clicked(key, mNoticeBet);
        }
    }

    void g_Open_Raise_Clicked(string name, SC_SUBS_NOTICE_BET bet)
    {
        // If the page cannot be opened, neither the data hand-off nor the open-raise request
        // happens.
        GameObject dlg = UIManager.Open_Page_From_Res(UIManager.assetPath_comfirmpage, false);
        if (dlg != null)
        {
            Debug.LogError("send CS_SUBS_OPEN_RAISE");
            UIGame4ConfirmPage confirmpage = dlg.GetComponent<UIGame4ConfirmPage>();
            if (confirmpage != null)
            {
                confirmpage.SetConfirmData(name, bet);
            }
            Debug.LogError("send CS_SUBS_OPEN_RAISE");
            CS_SUBS_OPEN_RAISE cs = new CS_SUBS_OPEN_RAISE();
            string argument = JsonUtility.ToJson(cs);
            // The request carries a freshly constructed CS_SUBS_OPEN_RAISE, with no fields set,
            // serialized to JSON.
            UIManager.SendUniGameReq(CommandCode.CMD_GAME_MESSAGE, "4", 11, argument);
        }
    }
}
