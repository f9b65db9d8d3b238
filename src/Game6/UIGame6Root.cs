using ClientProto;
using Poker7Proto;
using UnityEngine;
using UnityEngine.UI;

namespace Game6
{
    /// <summary>
    /// Root page of Game 6 (game id "6"), opened on entering its room. It keeps the room's exchange
    /// terms and the player's coins and chips, opens the buy/redeem chips dialog, and sends the
    /// coin-in and coin-out requests; the server's balance replies update what it keeps.
    /// </summary>
    public class UIGame6Root : MonoBehaviour
    {
        public const string GameId = "6";

        [SerializeField] Button m_CoinInButton;
        [SerializeField] Button m_CoinOutButton;

        static UIGame6Root sInstance;

        /// <summary>The room's exchange terms, from the room-enter reply.</summary>
        PveRoomPoker7Info mRoomInfo;
        /// <summary>Coins the player holds, and chips the player has in the game.</summary>
        long mCoin;
        long mJetton;

        static readonly int[] BalanceReplies = { (int)SeatSubscription.SUBS_CALL_IN, (int)SeatSubscription.SUBS_CALL_OUT, (int)SeatSubscription.SUBS_REFRESH_BALANCE };

        public static UIGame6Root ctf() { return sInstance; }

        void Awake()
        {
            sInstance = this;
        }

        void Start()
        {
            mRoomInfo = JsonUtility.FromJson<PveRoomPoker7Info>(LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody().roomInfo.fixRoomPrivate);
            mCoin = LMMonoSingleton<LoginManager>.GetInstance().GetAccountBaseInfo().coin;
            m_CoinInButton.onClick.AddListener(() => OpenChipsPage(1));
            m_CoinOutButton.onClick.AddListener(() => OpenChipsPage(2));
            foreach (int subcmd in BalanceReplies)
            {
                MessageHub.Listen(GameId, subcmd, OnBalance);
            }
        }

        void OnDestroy()
        {
            foreach (int subcmd in BalanceReplies)
            {
                MessageHub.Cancel(GameId, subcmd, OnBalance);
            }
            UIManager.baq(UIGame6Config.S_GAME6_CHIPSPAGE);
            if (sInstance == this)
            {
                sInstance = null;
            }
        }

        /// <summary>Opens the chips dialog: type 1 buys chips with coins, type 2 redeems chips.</summary>
        void OpenChipsPage(int type)
        {
            GameObject page = UIManager.OpenPageByStack(UIGame6Config.S_GAME6_CHIPSPAGE, false);
            page.GetComponent<UIGame6ButChipsPage>().OpenBuyChipPage(mRoomInfo.coinToCash, mRoomInfo.callInCoin, type == 1 ? mCoin : mJetton, type);
        }

        /// <summary>Coin-out: redeems that many units of chips.</summary>
        public void ctw(int count)
        {
            SendCall(SeatSubscription.SUBS_CALL_OUT, count);
        }

        /// <summary>Coin-in: buys that many units of chips.</summary>
        public void ctx(int count)
        {
            SendCall(SeatSubscription.SUBS_CALL_IN, count);
        }

        void SendCall(SeatSubscription subcmd, int count)
        {
            CS_SUBS_CALL_IN call = new CS_SUBS_CALL_IN { nowCoin = mCoin, callCoinCount = count };
            UIManager.SendGameMessage(CommandCode.CMD_GAME_MESSAGE, GameId, (int)subcmd, JsonUtility.ToJson(call));
        }

        /// <summary>A coin-in, coin-out or balance reply: the coins and chips the server now holds.</summary>
        void OnBalance(NetMessage message)
        {
            SC_SUBS_CALL_IN balance = JsonUtility.FromJson<SC_SUBS_CALL_IN>(message.Parse<SC_CMD_GAME_MESSAGE>().body.privatedata);
            mCoin = balance.nowCoin;
            mJetton = balance.allPacketJetton;
        }
    }
}
