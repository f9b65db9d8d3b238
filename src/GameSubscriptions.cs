/// <summary>
/// Groups, per game, the server-to-client subscription message types that game can receive, with
/// one field per message type plus an int Code. The structs have no methods and share no state.
/// Nothing here ties Code to any particular field, and a field that is never assigned keeps its
/// default value. Being structs, every assignment or parameter pass copies all of their fields.
/// Each game has its own set of fields, and a few games reuse another game's message types.
/// </summary>
public struct TexasPokerSubscriptions
{
    /// <summary>
    /// Code is a bare int found in every struct in this file, and its meaning is not defined by
    /// these types. A default instance has Code 0 and every message field unassigned.
    /// </summary>
    public int Code;
    public TexaspokerProto.SC_SUBS_SEND_HAND_CARD HandCard;
    public TexaspokerProto.SC_SUBS_SEND_PUBLIC_CARDS PublicCards;
    public TexaspokerProto.SC_SUBS_NOTICE_BET NoticeBet;
    public TexaspokerProto.SC_SUBS_SEND_BET SendBet;
    public TexaspokerProto.SC_SUBS_COMP_CARDS_RES CompCardsRes;
    public TexaspokerProto.SC_SUBS_GAME_START GameStart;
    public TexaspokerProto.SC_SUBS_GAME_STATUS GameStatus;
    public TexaspokerProto.SC_SUBS_PRE_SELECTION PreSelection;
    public TexaspokerProto.SC_SUBS_UPDATE_PRESELECTION UpdatePreselection;
    public TexaspokerProto.SC_SUBS_UPDATE_POTLIST UpdatePotList;
    public TexaspokerProto.SC_SUBS_ADD_CHIPS AddChips;
}

/// <summary>
/// Holds the same eleven message kinds as TexasPokerSubscriptions plus ShowLastCard and WinJackpot.
/// Every field is typed from DominoProto, so values cannot be moved between the two structs by
/// plain assignment.
/// </summary>
public struct DominoSubscriptions
{
    public int Code;
    public DominoProto.SC_SUBS_SEND_HAND_CARD HandCard;
    public DominoProto.SC_SUBS_SEND_PUBLIC_CARDS PublicCards;
    public DominoProto.SC_SUBS_NOTICE_BET NoticeBet;
    public DominoProto.SC_SUBS_SEND_BET SendBet;
    public DominoProto.SC_SUBS_COMP_CARDS_RES CompCardsRes;
    public DominoProto.SC_SUBS_GAME_START GameStart;
    public DominoProto.SC_SUBS_GAME_STATUS GameStatus;
    public DominoProto.SC_SUBS_PRE_SELECTION PreSelection;
    public DominoProto.SC_SUBS_UPDATE_PRESELECTION UpdatePreselection;
    public DominoProto.SC_SUBS_UPDATE_POTLIST UpdatePotList;
    public DominoProto.SC_SUBS_ADD_CHIPS AddChips;
    public DominoProto.SC_SUBS_SHOW_LAST_CARD ShowLastCard;
    public DominoProto.SC_SUBS_WIN_JACKPOT WinJackpot;
}

/// <summary>
/// Unlike TexasPokerSubscriptions, it has no NoticeBet, PreSelection, UpdatePreselection,
/// UpdatePotList or AddChips field. It adds SetFull, CallIn, RoomBackLobby and RefreshBalance.
/// </summary>
public struct Poker7Subscriptions
{
    public int Code;
    public Poker7Proto.SC_SUBS_SEND_HAND_CARD HandCard;
    public Poker7Proto.SC_SUBS_SEND_PUBLIC_CARDS PublicCards;
    public Poker7Proto.SC_SUBS_SEND_BET SendBet;
    public Poker7Proto.SC_SUBS_COMP_CARDS_RES CompCardsRes;
    /// <summary>
    /// CompCardsResExtra has the same message type as CompCardsRes, so two comparison results can
    /// be held side by side. Which one a reader uses is not decided here.
    /// </summary>
    public Poker7Proto.SC_SUBS_COMP_CARDS_RES CompCardsResExtra;
    public Poker7Proto.SC_SUBS_GAME_START GameStart;
    public Poker7Proto.SC_SUBS_GAME_STATUS GameStatus;
    public Poker7Proto.SC_SUBS_SET_FULL SetFull;
    public Poker7Proto.SC_SUBS_CALL_IN CallIn;
    public Poker7Proto.SC_SUBS_ROOM_BACKLOBBY RoomBackLobby;
    public Poker7Proto.SC_SUBS_REFRESH_BALANCE RefreshBalance;
}

/// <summary>
/// Has no hand-card or public-card fields. Its bet handling is split across SendBet, SendBet2x,
/// SendBetUndo, SendBetClear, SendBetConfirm and BetError.
/// </summary>
public struct RouletteSubscriptions
{
    public int Code;
    public RouletteProto.SC_SUBS_SEND_BET SendBet;
    public RouletteProto.SC_SUBS_GAME_START GameStart;
    public RouletteProto.SC_SUBS_SEND_BET_2X SendBet2x;
    public RouletteProto.SC_SUBS_GAME_STATUS GameStatus;
    public RouletteProto.SC_SUBS_GAME_RESULET GameResult;
    public RouletteProto.SC_SUBS_GAME_DEALING GameDealing;
    public RouletteProto.SC_SUBS_GAME_STOP_BET GameStopBet;
    public RouletteProto.SC_SUBS_QUERY_HISTORY QueryHistory;
    public RouletteProto.SC_SUBS_SEND_BET_UNDO SendBetUndo;
    public RouletteProto.SC_SUBS_SEND_BET_CLEAR SendBetClear;
    public RouletteProto.SC_SUBS_SEND_SAME_GAME SendSameGame;
    public RouletteProto.SC_SUBS_ROOM_BACKLOBBY RoomBackLobby;
    public RouletteProto.SC_SUBS_SEND_BET_CONFIRM SendBetConfirm;
    /// <summary>
    /// The types of QueryRowHistory and QueryHistoryDetail are also used by OglokSubscriptions and
    /// SicboSubscriptions, so all three structs carry identical types for these two fields.
    /// </summary>
    public RouletteProto.SC_SUBS_QUERY_ROW_HISTORY QueryRowHistory;
    public RouletteProto.SC_SUBS_QUERY_HISTORY_Detail QueryHistoryDetail;
    public RouletteProto.SC_SUBS_BET_ERROR BetError;
}

/// <summary>
/// DaduSubscriptions, BandarQSubscriptions, AduQSubscriptions and SakongSubscriptions share the
/// same eleven field names in the same order. Each types them from its own proto namespace.
/// </summary>
public struct DaduSubscriptions
{
    public int Code;
    public DaduProto.SC_SUBS_SEND_HAND_CARD HandCard;
    public DaduProto.SC_SUBS_SEND_BET SendBet;
    public DaduProto.SC_SUBS_COMP_CARDS_RES CompCardsRes;
    public DaduProto.SC_SUBS_GAME_START GameStart;
    public DaduProto.SC_SUBS_GAME_STATUS GameStatus;
    public DaduProto.SC_SUBS_ADD_CHIPS AddChips;
    public DaduProto.SC_SUBS_WILL_LOBBY WillLobby;
    public DaduProto.SC_SUBS_WILL_SAME_GAME WillSameGame;
    public DaduProto.SC_SUBS_WILL_STANDUP WillStandup;
    public DaduProto.SC_SUBS_GAME_DEALING GameDealing;
    public DaduProto.SC_SUBS_GAME_STOP_BET GameStopBet;
}

/// <summary>
/// Same field names as DaduSubscriptions with ShowCard added, but every type comes from
/// BandarQProto, so the two structs do not share field types.
/// </summary>
public struct BandarQSubscriptions
{
    public int Code;
    public BandarQProto.SC_SUBS_SEND_HAND_CARD HandCard;
    public BandarQProto.SC_SUBS_SEND_BET SendBet;
    public BandarQProto.SC_SUBS_COMP_CARDS_RES CompCardsRes;
    public BandarQProto.SC_SUBS_GAME_START GameStart;
    public BandarQProto.SC_SUBS_GAME_STATUS GameStatus;
    public BandarQProto.SC_SUBS_ADD_CHIPS AddChips;
    public BandarQProto.SC_SUBS_WILL_LOBBY WillLobby;
    public BandarQProto.SC_SUBS_WILL_SAME_GAME WillSameGame;
    public BandarQProto.SC_SUBS_WILL_STANDUP WillStandup;
    public BandarQProto.SC_SUBS_GAME_DEALING GameDealing;
    public BandarQProto.SC_SUBS_GAME_STOP_BET GameStopBet;
    public BandarQProto.SC_SUBS_SHOW_CARD ShowCard;
}

/// <summary>
/// Matches BandarQSubscriptions field for field, including ShowCard, with every type taken from
/// AduQProto.
/// </summary>
public struct AduQSubscriptions
{
    public int Code;
    public AduQProto.SC_SUBS_SEND_HAND_CARD HandCard;
    public AduQProto.SC_SUBS_SEND_BET SendBet;
    public AduQProto.SC_SUBS_COMP_CARDS_RES CompCardsRes;
    public AduQProto.SC_SUBS_GAME_START GameStart;
    public AduQProto.SC_SUBS_GAME_STATUS GameStatus;
    public AduQProto.SC_SUBS_ADD_CHIPS AddChips;
    public AduQProto.SC_SUBS_WILL_LOBBY WillLobby;
    public AduQProto.SC_SUBS_WILL_SAME_GAME WillSameGame;
    public AduQProto.SC_SUBS_WILL_STANDUP WillStandup;
    public AduQProto.SC_SUBS_GAME_DEALING GameDealing;
    public AduQProto.SC_SUBS_GAME_STOP_BET GameStopBet;
    public AduQProto.SC_SUBS_SHOW_CARD ShowCard;
}

/// <summary>
/// Matches DaduSubscriptions field for field, typed from SAKONGProto. It has no ShowCard field,
/// unlike BandarQ and AduQ.
/// </summary>
public struct SakongSubscriptions
{
    public int Code;
    public SAKONGProto.SC_SUBS_SEND_HAND_CARD HandCard;
    public SAKONGProto.SC_SUBS_SEND_BET SendBet;
    public SAKONGProto.SC_SUBS_COMP_CARDS_RES CompCardsRes;
    public SAKONGProto.SC_SUBS_GAME_START GameStart;
    public SAKONGProto.SC_SUBS_GAME_STATUS GameStatus;
    public SAKONGProto.SC_SUBS_ADD_CHIPS AddChips;
    public SAKONGProto.SC_SUBS_WILL_LOBBY WillLobby;
    public SAKONGProto.SC_SUBS_WILL_SAME_GAME WillSameGame;
    public SAKONGProto.SC_SUBS_WILL_STANDUP WillStandup;
    public SAKONGProto.SC_SUBS_GAME_DEALING GameDealing;
    public SAKONGProto.SC_SUBS_GAME_STOP_BET GameStopBet;
}

/// <summary>
/// Has the same field names as RouletteSubscriptions, except that QueryBallList stands in place of
/// QueryHistory.
/// </summary>
public struct OglokSubscriptions
{
    public int Code;
    public OGLOKProto.SC_SUBS_SEND_BET SendBet;
    public OGLOKProto.SC_SUBS_GAME_START GameStart;
    public OGLOKProto.SC_SUBS_SEND_BET_2X SendBet2x;
    public OGLOKProto.SC_SUBS_GAME_STATUS GameStatus;
    public OGLOKProto.SC_SUBS_GAME_RESULET GameResult;
    public OGLOKProto.SC_SUBS_GAME_DEALING GameDealing;
    public OGLOKProto.SC_SUBS_GAME_STOP_BET GameStopBet;
    public OGLOKProto.SC_SUBS_SEND_BET_UNDO SendBetUndo;
    public OGLOKProto.SC_SUBS_SEND_BET_CLEAR SendBetClear;
    public OGLOKProto.SC_SUBS_SEND_SAME_GAME SendSameGame;
    public OGLOKProto.SC_SUBS_ROOM_BACKLOBBY RoomBackLobby;
    public OGLOKProto.SC_SUBS_QUERY_BALL_LIST QueryBallList;
    public OGLOKProto.SC_SUBS_SEND_BET_CONFIRM SendBetConfirm;
    /// <summary>
    /// QueryRowHistory and QueryHistoryDetail are typed from RouletteProto, not OGLOKProto, so they
    /// hold the same message types as the matching RouletteSubscriptions fields.
    /// </summary>
    public RouletteProto.SC_SUBS_QUERY_ROW_HISTORY QueryRowHistory;
    public RouletteProto.SC_SUBS_QUERY_HISTORY_Detail QueryHistoryDetail;
    public OGLOKProto.SC_SUBS_BET_ERROR BetError;
}

/// <summary>
/// Carries every RouletteSubscriptions field name and adds QueryBallHistory alongside QueryHistory.
/// </summary>
public struct SicboSubscriptions
{
    public int Code;
    public SICBOProto.SC_SUBS_SEND_BET SendBet;
    public SICBOProto.SC_SUBS_GAME_START GameStart;
    public SICBOProto.SC_SUBS_SEND_BET_2X SendBet2x;
    public SICBOProto.SC_SUBS_GAME_STATUS GameStatus;
    public SICBOProto.SC_SUBS_GAME_RESULET GameResult;
    public SICBOProto.SC_SUBS_GAME_DEALING GameDealing;
    public SICBOProto.SC_SUBS_GAME_STOP_BET GameStopBet;
    public SICBOProto.SC_SUBS_QUERY_HISTORY QueryHistory;
    public SICBOProto.SC_SUBS_SEND_BET_UNDO SendBetUndo;
    public SICBOProto.SC_SUBS_SEND_BET_CLEAR SendBetClear;
    public SICBOProto.SC_SUBS_SEND_SAME_GAME SendSameGame;
    public SICBOProto.SC_SUBS_ROOM_BACKLOBBY RoomBackLobby;
    public SICBOProto.SC_SUBS_SEND_BET_CONFIRM SendBetConfirm;
    public SICBOProto.SC_SUBS_QUERY_BALL_HISTORY QueryBallHistory;
    /// <summary>
    /// As in OglokSubscriptions, these two fields are typed from RouletteProto rather than
    /// SICBOProto.
    /// </summary>
    public RouletteProto.SC_SUBS_QUERY_ROW_HISTORY QueryRowHistory;
    public RouletteProto.SC_SUBS_QUERY_HISTORY_Detail QueryHistoryDetail;
    public SICBOProto.SC_SUBS_BET_ERROR BetError;
}

/// <summary>
/// Unlike the Dadu family it has NoticeBet and CancelAutoplay. It has no AddChips, WillSameGame,
/// GameDealing or GameStopBet field.
/// </summary>
public struct Big2Subscriptions
{
    public int Code;
    public Big2Proto.SC_SUBS_SEND_HAND_CARD HandCard;
    public Big2Proto.SC_SUBS_SEND_BET SendBet;
    public Big2Proto.SC_SUBS_COMP_CARDS_RES CompCardsRes;
    public Big2Proto.SC_SUBS_GAME_START GameStart;
    public Big2Proto.SC_SUBS_GAME_STATUS GameStatus;
    public Big2Proto.SC_SUBS_NOTICE_BET NoticeBet;
    public Big2Proto.SC_SUBS_WILL_LOBBY WillLobby;
    public Big2Proto.SC_SUBS_WILL_STANDUP WillStandup;
    public Big2Proto.SC_SUBS_CANCEL_AUTOPLAY CancelAutoplay;
}

/// <summary>
/// Has no SendBet or GameStatus field. Its messages are GameStart, HoldCard, two gamble messages,
/// Leave, GmMessage, and the balance, jackpot and room-log queries.
/// </summary>
public struct JokerPokerSubscriptions
{
    public int Code;
    public JokerPokerProto.SC_SUBS_GAME_START GameStart;
    public JokerPokerProto.SC_SUBS_HOLD_CARD HoldCard;
    public JokerPokerProto.SC_SUBS_GAMBLE_SELECT GambleSelect;
    public JokerPokerProto.SC_SUBS_GAMBLE_SELECT_START GambleSelectStart;
    public JokerPokerProto.SC_SUBS_LEAVE Leave;
    public JokerPokerProto.SC_SUBS_GM_MESSAGE GmMessage;
    public JokerPokerProto.SC_SUBS_REFRESH_BALANCE RefreshBalance;
    public JokerPokerProto.SC_SUBS_QUERY_JACKPOT QueryJackpot;
    public JokerPokerProto.SC_SUBS_QUERY_ROOM_GAME_LOG QueryRoomGameLog;
}

/// <summary>
/// The smallest set in this file, with five message fields. It is unrelated by type to
/// LotteryHistoryResult, which holds its own list of history items.
/// </summary>
public struct LotterySubscriptions
{
    public int Code;
    public LotteryProto.SC_SUBS_GAME_STATUS GameStatus;
    public LotteryProto.SC_SUBS_SEND_BET SendBet;
    public LotteryProto.SC_SUBS_ROOM_BACKLOBBY RoomBackLobby;
    public LotteryProto.SC_SUBS_QUERY_COUNTRYLIST QueryCountryList;
    public LotteryProto.SC_SUBS_REFRESH_BALANCE RefreshBalance;
}

/// <summary>
/// Its QueryRoomHistoryDetail type has the SC_CS_SUBS_ prefix, as in SuperDragon,
/// SuperDragonDeluxe, BirdsParty and Nostrum, whereas CashCove's uses SC_SUBS_.
/// </summary>
public struct Dragons5Subscriptions
{
    public int Code;
    public Dragons5Proto.SC_SUBS_GAME_START GameStart;
    public Dragons5Proto.SC_SUBS_GAME_SMALLGAME_START SmallgameStart;
    public Dragons5Proto.SC_SUBS_UPDATE_JACKPOT_POOL UpdateJackpotPool;
    public Dragons5Proto.SC_SUBS_GAME_START_JACKPOT GameStartJackpot;
    public Dragons5Proto.SC_SUBS_GAME_JACKPOT_TURNOVER_DRAGON JackpotTurnoverDragon;
    public Dragons5Proto.SC_SUBS_GAME_SMALLGAME_SELECT_DRAGON SmallgameSelectDragon;
    public Dragons5Proto.SC_SUBS_LEAVE Leave;
    public Dragons5Proto.SC_SUBS_BROAD_CHANGE_BET BroadChangeBet;
    public Dragons5Proto.SC_SUBS_GAMBLE_SELECT_START GambleSelectStart;
    public Dragons5Proto.SC_SUBS_GAMBLE_SELECT GambleSelect;
    public Dragons5Proto.SC_SUBS_SET_AUTO_TIMES SetAutoTimes;
    public Dragons5Proto.SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL QueryRoomHistoryDetail;
    public Dragons5Proto.SC_SUBS_REFRESH_BALANCE RefreshBalance;
}

/// <summary>
/// Every field name here also appears in Dragons5Subscriptions. The jackpot, dragon-select and
/// gamble fields of Dragons5 are absent.
/// </summary>
public struct CashCoveSubscriptions
{
    public int Code;
    public CashCoveProto.SC_SUBS_GAME_START GameStart;
    public CashCoveProto.SC_SUBS_GAME_SMALLGAME_START SmallgameStart;
    public CashCoveProto.SC_SUBS_LEAVE Leave;
    public CashCoveProto.SC_SUBS_BROAD_CHANGE_BET BroadChangeBet;
    public CashCoveProto.SC_SUBS_SET_AUTO_TIMES SetAutoTimes;
    public CashCoveProto.SC_SUBS_QUERY_ROOM_HISTROY_DETAIL QueryRoomHistoryDetail;
    public CashCoveProto.SC_SUBS_REFRESH_BALANCE RefreshBalance;
}

/// <summary>
/// SuperDragonSubscriptions and SuperDragonDeluxeSubscriptions have identical field names in the
/// same order and differ only in proto namespace.
/// </summary>
public struct SuperDragonSubscriptions
{
    public int Code;
    public SuperDragonProto.SC_SUBS_GAME_START GameStart;
    public SuperDragonProto.SC_SUBS_LEAVE Leave;
    public SuperDragonProto.SC_SUBS_BROAD_CHANGE_BET BroadChangeBet;
    public SuperDragonProto.SC_SUBS_SET_AUTO_TIMES SetAutoTimes;
    public SuperDragonProto.SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL QueryRoomHistoryDetail;
    public SuperDragonProto.SC_SUBS_REFRESH_BALANCE RefreshBalance;
    public SuperDragonProto.SC_SUBS_HOLD_REEL HoldReel;
}

public struct SuperDragonDeluxeSubscriptions
{
    public int Code;
    public SuperDragonDeluxeProto.SC_SUBS_GAME_START GameStart;
    public SuperDragonDeluxeProto.SC_SUBS_LEAVE Leave;
    public SuperDragonDeluxeProto.SC_SUBS_BROAD_CHANGE_BET BroadChangeBet;
    public SuperDragonDeluxeProto.SC_SUBS_SET_AUTO_TIMES SetAutoTimes;
    public SuperDragonDeluxeProto.SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL QueryRoomHistoryDetail;
    public SuperDragonDeluxeProto.SC_SUBS_REFRESH_BALANCE RefreshBalance;
    public SuperDragonDeluxeProto.SC_SUBS_HOLD_REEL HoldReel;
}

/// <summary>
/// The only struct in this file with a QueryRoomList field. The room lists of other games are
/// carried by the event structs instead.
/// </summary>
public struct BirdsPartySubscriptions
{
    public int Code;
    public BirdsPartyProto.SC_SUBS_GAME_START GameStart;
    public BirdsPartyProto.SC_SUBS_GAME_SMALLGAME_START SmallgameStart;
    public BirdsPartyProto.SC_SUBS_QUERY_ROOMLIST QueryRoomList;
    public BirdsPartyProto.SC_SUBS_LEAVE Leave;
    public BirdsPartyProto.SC_SUBS_BROAD_CHANGE_BET BroadChangeBet;
    public BirdsPartyProto.SC_SUBS_SET_AUTO_TIMES SetAutoTimes;
    public BirdsPartyProto.SC_SUBS_REFRESH_BALANCE RefreshBalance;
    public BirdsPartyProto.SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL QueryRoomHistoryDetail;
}

/// <summary>
/// Shares HoldReel with the SuperDragon structs but has no BroadChangeBet or SetAutoTimes field.
/// </summary>
public struct NostrumSubscriptions
{
    public int Code;
    public NostrumProto.SC_SUBS_GAME_START GameStart;
    public NostrumProto.SC_SUBS_LEAVE Leave;
    public NostrumProto.SC_SUBS_REFRESH_BALANCE RefreshBalance;
    public NostrumProto.SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL QueryRoomHistoryDetail;
    public NostrumProto.SC_SUBS_HOLD_REEL HoldReel;
}
