using System;

namespace Dragons5Proto
{
    #region Game
    /// <summary>
    /// The room's state, sent as the room's private info on entry.
    /// </summary>
    [Serializable]
    public class TableInfo
    {
        /// <summary>
        /// Bet per line and the number of lines played.
        /// </summary>
        public int betCnt;
        public int lineCnt;
        /// <summary>
        /// True when the room offers the gamble after a win.
        /// </summary>
        public bool bIsOpenGamble;
    }

    /// <summary>
    /// One reel row, its symbol codes from left to right.
    /// </summary>
    [Serializable]
    public class SymbolList
    {
        public int row;
        public string[] Symbol;
    }

    /// <summary>
    /// One pay line's win, read from a record's "line-symbol-score-wild-mult" string.
    /// </summary>
    [Serializable]
    public class PayLineData
    {
        public int iLineNum;
        public string WinSymbol;
        public long winScore;
        public int WildCnt;
        public int SelectMultiplier;
    }

    [Serializable]
    public class CS_SUBS_GAME_START
    {
        public int LineCount;
        public int iBet;
        public bool bIsAuto;
    }

    /// <summary>
    /// A spin's result: the three rows top to bottom, the win and the features it opens.
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_START
    {
        public SymbolList[] iLineBolck;
        public long iTotalWinScore;
        /// <summary>
        /// True when the spin opens the free game; freeGameTimes is the number of free games
        /// (dragon choices) won.
        /// </summary>
        public bool bHaveSmallGame;
        public int freeGameTimes;
        /// <summary>
        /// True when the spin opens the jackpot's card board.
        /// </summary>
        public bool bHaveJackpot;
        public long curJetton;
        public long periode;
    }

    /// <summary>
    /// One free spin, sent by the server after a dragon is chosen. When curFreeTimes reaches
    /// totalFreeTimes the free game ends; freeGameTimes is the number of free games still to choose.
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_SMALLGAME_START
    {
        public SymbolList[] iLineBolck;
        public long iTotalWinScore;
        public int curFreeTimes;
        public int totalFreeTimes;
        public int freeGameTimes;
        public long curJetton;
    }

    [Serializable]
    public class SC_SUBS_UPDATE_JACKPOT_POOL
    {
    }

    [Serializable]
    public class SC_SUBS_GAME_START_JACKPOT
    {
    }

    /// <summary>
    /// Turns the card at pos; count is the turn's ordinal, from 1.
    /// </summary>
    [Serializable]
    public class CS_SUBS_GAME_JACKPOT_TURNOVER_DRAGON
    {
        public int count;
        public int pos;
    }

    /// <summary>
    /// The card turned: its dragon (1 to 4). winDragon is 0 until a dragon has won, then the
    /// jackpot won (1 grand to 4 mini) with its amount.
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_JACKPOT_TURNOVER_DRAGON
    {
        public int pos;
        public int count;
        public int dragon;
        public int winDragon;
        public long jackpotWin;
        public long curJetton;
    }

    /// <summary>
    /// The dragon chosen for the free game, from 0.
    /// </summary>
    [Serializable]
    public class CS_SUBS_GAME_SMALLGAME_SELECT_DRAGON
    {
        public int dragon;
    }

    /// <summary>
    /// The free spins the chosen dragon gives.
    /// </summary>
    [Serializable]
    public class SC_SUBS_GAME_SMALLGAME_SELECT_DRAGON
    {
        public int freeTimes;
    }

    /// <summary>
    /// bMustOut: the player is sent back to the lobby.
    /// </summary>
    [Serializable]
    public class SC_SUBS_LEAVE
    {
        public bool bMustOut;
    }

    [Serializable]
    public class SC_SUBS_BROAD_CHANGE_BET
    {
    }

    [Serializable]
    public class SC_SUBS_GAMBLE_SELECT_START
    {
    }

    [Serializable]
    public class SC_SUBS_GAMBLE_SELECT
    {
    }

    [Serializable]
    public class SC_SUBS_SET_AUTO_TIMES
    {
    }

    [Serializable]
    public class SC_SUBS_REFRESH_BALANCE
    {
    }

    [Serializable]
    public class SC_SUBS_QUERY_ROOMLIST
    {
    }
    #endregion

    #region HistroyRecord
    /// <summary>
    /// A base spin: rows lb ("s-s-s-s-s", top to bottom), pay lines wo
    /// ("line-symbol-score-wild-mult") and its total earn te.
    /// </summary>
    [Serializable]
    public class BaseGameRecord
    {
        public string[] lb;
        public string[] wo;
        public long te;
    }

    /// <summary>
    /// A free spin: spin cfs of tcfs, rows and pay lines as in the base spin, its win tw, the red
    /// envelope times rt and bsg when it won another free game.
    /// </summary>
    [Serializable]
    public class FreeGameRecord
    {
        public int cfs;
        public int tcfs;
        public string[] lb;
        public string[] wo;
        public long tw;
        public int rt;
        public bool bsg;
    }

    /// <summary>
    /// A gamble: the card drawn c and the win w.
    /// </summary>
    [Serializable]
    public class GambolRecord
    {
        public int c;
        public long w;
    }

    /// <summary>
    /// The jackpot won e (1 grand to 4 mini), its win w and the 12 cards as turned (0 for a card
    /// left closed).
    /// </summary>
    [Serializable]
    public class JackPotWinRecord
    {
        public int e;
        public long w;
        public int[] c;
    }

    /// <summary>
    /// A round: the bet per line, the base spin, its free spins, gambles and jackpot; each part
    /// may be absent.
    /// </summary>
    [Serializable]
    public class GameRecord
    {
        public float bet;
        public BaseGameRecord bg;
        public FreeGameRecord[] fg;
        public GambolRecord[] gr;
        public JackPotWinRecord jp;
    }
    #endregion

    #region RoomHistory
    [Serializable]
    public class CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body
    {
        public string roomId;
        public long periode;
    }

    [Serializable]
    public class CS_SUBS_QUERY_ROOM_HISTROY_DETAIL
    {
        public int cmd;
        public CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body body;
    }

    [Serializable]
    public class SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body
    {
        public GameRecord recode;
    }

    [Serializable]
    public class SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL
    {
        public int cmd;
        public SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL_body body;
    }
    #endregion
}
