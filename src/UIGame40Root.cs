using System;
using LotteryProto;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game 40 (lottery): the big/small and odd/even bet page of a market. The room-enter reply's
/// private data (SC_SUBS_GAME_STATUS) gives the market, the coins and the open pools; the pool of
/// this page gives each bet row (Game11Item) its odds and discount. A row's pay button opens the
/// keypad for its stake, the send button sends each filled row as one bet, and the bet reply
/// clears the row it took. Lottery replies are taken by their code (MessageHub.Listen): the names
/// of LotterySubscription's codes are not those of the holder's fields.
/// </summary>
public class UIGame40Root : MonoBehaviour, IBetCallback, IRoomView
{
    /// <summary>What the keypad types into: nothing, or the stake of the row taken.</summary>
    public enum BetButtonMode { none, bet }

    const string GameId = "40";

    static UIGame40Root sInstance;

    public BetButtonMode btnData;
    /// <summary>Most digits a stake may have: a stake times m_BetMultiple stays within an int.</summary>
    public int betCount = 6;
    public int curCountryId;
    /// <summary>Bet kind of the page (LotteryBetCategory), set from its pool.</summary>
    public int curGameId = (int)LotteryBetCategory.DASAR;
    /// <summary>The room type sent for the pages below 4 (the 4D/3D/2D kinds).</summary>
    public int speace4D = (int)LotteryBetCategory.D4_D3_D2;

    [SerializeField] Game11Item[] m_Items;
    /// <summary>Coins a typed stake unit is worth.</summary>
    [SerializeField] int m_BetMultiple = 1000;
    [SerializeField] GameObject m_KeyPad;
    /// <summary>The keypad's digit buttons, 0 to 9.</summary>
    [SerializeField] Button[] m_KeyButtons;
    [SerializeField] Button m_DelButton;
    [SerializeField] Button m_SendButton;
    [SerializeField] Button m_ResetButton;
    /// <summary>The orientation switch (UIWhirlSet): landscape, portrait.</summary>
    [SerializeField] Button m_LandscapeButton;
    [SerializeField] Button m_PortraitButton;
    [SerializeField] Text m_MarketText;
    [SerializeField] Text m_CoinText;
    [SerializeField] Text m_TotalText;

    int mCurItemId;
    float mCloseTime;

    public static UIGame40Root Instance { get { return sInstance; } }

    #region Lifecycle
    void Awake()
    {
        sInstance = this;
        for (int i = 0; i < m_Items.Length; i++)
        {
            Game11Item item = m_Items[i];
            item.SetItemIndex(i);
            item.SetMultiple(m_BetMultiple);
            item.writeOdds = () => { item.RefreshSubtotal(); ShowTotal(); };
        }
        MessageHub.Listen(GameId, (int)LotterySubscription.SUBS_BET, OnSendBet);
    }

    void Start()
    {
        for (int i = 0; i < m_KeyButtons.Length; i++)
        {
            int digit = i;
            m_KeyButtons[i].onClick.AddListener(() => OnKey(digit));
        }
        m_DelButton.onClick.AddListener(() => OnKey(-1));
        m_SendButton.onClick.AddListener(SendBets);
        m_ResetButton.onClick.AddListener(ResetBets);
        m_LandscapeButton.onClick.AddListener(() => GetComponent<UIWhirlSet>().SetLandscapeMode(true));
        m_PortraitButton.onClick.AddListener(() => GetComponent<UIWhirlSet>().SetLandscapeMode(false));
        SC_SUBS_GAME_STATUS status = JsonUtility.FromJson<SC_SUBS_GAME_STATUS>(LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody().roomInfo.fixRoomPrivate);
        curCountryId = status.countryType;
        m_MarketText.text = WriteAllCoinData.GetProviderName(curCountryId);
        WriteAllCoinData.SetCoinText(m_CoinText, status.nowPlayer.allPacketJetton);
        oneRoom room = Array.Find(status.roomLists ?? new oneRoom[0], r => r.roomType == curGameId);
        if (room != null)
        {
            ApplyRoom(room);
        }
        else
        {
            ClearRoom();
        }
    }

    void OnDestroy()
    {
        if (sInstance == this)
        {
            sInstance = null;
        }
        MessageHub.Remove(GameId, (int)LotterySubscription.SUBS_BET, OnSendBet);
    }
    #endregion

    #region Rows and keypad
    /// <summary>Closes the keypad.</summary>
    public void HidePanel()
    {
        m_KeyPad.SetActive(false);
    }

    /// <summary>The row touched becomes the keypad's row.</summary>
    public void KillEffect(int itemId)
    {
        mCurItemId = itemId;
    }

    /// <summary>A pay button was taken: every row lets its own go, and the keypad opens.</summary>
    public void ResetBetState()
    {
        foreach (Game11Item item in m_Items)
        {
            item.ReleaseCurrentButton();
        }
        m_KeyPad.SetActive(true);
    }

    /// <summary>A side was picked: the keypad types into nothing and every row lets its pay button go.</summary>
    public void ResetTouchState()
    {
        btnData = BetButtonMode.none;
        foreach (Game11Item item in m_Items)
        {
            item.ReleaseCurrentButton();
        }
    }

    /// <summary>A keypad key: a digit, or -1 for backspace, into the stake of the row taken.</summary>
    void OnKey(int digit)
    {
        if (btnData != BetButtonMode.bet)
        {
            return;
        }
        m_Items[mCurItemId].AppendBetDigit(digit);
        ShowTotal();
    }

    void ShowTotal()
    {
        long total = 0;
        foreach (Game11Item item in m_Items)
        {
            total += item.GetSubtotal();
        }
        m_TotalText.text = MoneyFormatter.bdq(total);
    }

    /// <summary>Sends each row with a side and a stake as one bet.</summary>
    void SendBets()
    {
        foreach (Game11Item item in m_Items)
        {
            if (item.GetBetType() != -1 && item.GetBetTotal() > 0)
            {
                UIManager.SendGameMessage(CommandCode.CMD_GAME_MESSAGE, GameId, (int)LotterySubscription.SUBS_BET, JsonUtility.ToJson(item.BuildBetMessage()));
            }
        }
    }

    void ResetBets()
    {
        HidePanel();
        btnData = BetButtonMode.none;
        foreach (Game11Item item in m_Items)
        {
            ResetRow(item);
        }
        ShowTotal();
    }

    /// <summary>Clears a row, its pay button let go first: OnReset leaves a blink running on a button it forgets.</summary>
    void ResetRow(Game11Item item)
    {
        item.ReleaseCurrentButton();
        item.OnReset();
    }
    #endregion

    #region IRoomView
    public void SetRoomId(int roomId)
    {
        curGameId = roomId;
    }

    public int GetRoomId()
    {
        return curGameId;
    }

    /// <summary>Seconds left before the page's pool closes.</summary>
    public float GetRoomTimer()
    {
        return Mathf.Max(0f, mCloseTime - Time.time);
    }

    /// <summary>No pool of this page is open: the rows are cleared and show no odds.</summary>
    public void ClearRoom()
    {
        mCloseTime = 0f;
        ResetBets();
        foreach (Game11Item item in m_Items)
        {
            item.ShowOddsPlaceholder();
        }
    }

    public void ApplyRoom(oneRoom room)
    {
        SetRoomId(room.roomType);
        mCloseTime = Time.time + room.leftSecond;
        foreach (Game11Item item in m_Items)
        {
            item.ApplyOddsList(room.odds);
            item.SetDiscountNumber(room.disc);
            item.RefreshSubtotal();
        }
        ShowTotal();
    }
    #endregion

    #region IBetCallback
    void OnSendBet(NetMessage message)
    {
        SC_SUBS_SEND_BET reply = JsonUtility.FromJson<SC_SUBS_SEND_BET>(message.Parse<ClientProto.SC_CMD_GAME_MESSAGE>().body.privatedata);
        if (reply.result)
        {
            WriteAllCoinData.SetCoinText(m_CoinText, reply.allPacketJetton);
            LMMonoSingleton<LoginManager>.GetInstance().SetCoin(reply.allPacketJetton);
        }
        HandleBetResult(reply.result ? reply.bet : null, reply.reason);
    }

    /// <summary>A bet taken clears the row it came from; the message shows as a tip.</summary>
    public void HandleBetResult(oneBet bet, string message)
    {
        if (bet != null)
        {
            foreach (Game11Item item in m_Items)
            {
                if (item.GetBetType() == bet.betType)
                {
                    ResetRow(item);
                }
            }
            ShowTotal();
        }
        if (!string.IsNullOrEmpty(message))
        {
            UIManager.OpenPage(UIManager.TipsPage(), false).GetComponent<UITipsPage>().ShowMessageWithAutoClose(message, 2f);
        }
    }

    /// <summary>This page lists no bet history.</summary>
    public void HandleBetHistory(ClientProto.oneBetHistory_Lottery history, int page, bool isFirst, bool isLast)
    {
    }
    #endregion
}
