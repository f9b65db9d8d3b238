/*
 * Constants for a room-based game: subscription codes, card suits and selections, jackpot tiers,
 * symbol types, game and player states, and gold-change reasons. A struct also wraps this game's
 * room-list reply.
 */
using Com.Proto;
using UnityEngine;
using UnityEngine.UI;
using vm;
using DG.Tweening;
public enum GameSubscriptionCode {
	SUBS_GAME_START = 1,
	SUBS_GAME_SMALLGAME_START = 2,
	/// <summary>
	/// The codes are not contiguous: 3 to 6 and 11 to 14 have no name.
	/// </summary>
	SUBS_QUERY_ROOMLIST = 7,
	SUBS_LEAVE = 8,
	SUBS_IS_ONLINE = 9,
	SUBS_BROAD_CHANGE_BET = 10,
	SUBS_SET_AUTO_TIMES = 15,
	SUBS_GM_MESSAGE = 16,
	SUBS_QUERY_ROOM_HISTROY_DETAIL = 17,
	SUBS_REFRESH_BALANCE = 18,
	SUBS_STOP_SHOWRESULT = 19,
	SET_PLAYER_STAGE = 20,
};
public enum CardSuit {
    enCardType_FANGKUAI = 1,
    enCardType_HONGXIN = 2,
    enCardType_MEIHUA = 3,
    enCardType_HEITAO = 4,
};
public enum CardSelection {
	enCardSelect_FANGKUAI = 1,
    enCardSelect_HONGXIN = 2,
    enCardSelect_MEIHUA = 3,
    enCardSelect_HEITAO = 4,
	enCardSelect_BLACK = 5,
    /// <summary>
    /// Selections 1 to 4 use the same values as CardSuit. Black at 5 and red at 6 add colour
    /// choices.
    /// </summary>
    enCardSelect_RED = 6,
};
public enum DragonJackpotTier {
	enJackPotDragon_Grand = 1,
	enJackPotDragon_Major  = 2,
	enJackPotDragon_Minor = 3,
    enJackPotDragon_Min = 4,
};
public enum SlotSymbolType {
	enSymbolType_Normal_1 = 1,
	enSymbolType_Normal_2 = 2,
	enSymbolType_Normal_3 = 3,
	enSymbolType_Normal_4 = 4,
	enSymbolType_Normal_5 = 5,
	/// <summary>
	/// Symbols 1 to 5 are normal and 6 to 9 are special, so the range a value falls in tells the
	/// two kinds apart.
	/// </summary>
	enSymbolType_Spcial_Stage1 = 6,
	enSymbolType_Spcial_Stage2 = 7,
	enSymbolType_Spcial_Stage3 = 8,
	enSymbolType_Spcial_FreeSpin = 9,
};
public enum GameStageState {
	enGameState_Init = 1,
	enGameState_In_CommonGame = 2,
    enGameState_In_SmallGame = 3,
};
public enum PlayerStateKind {
	enPlayerState_Init = 1,
	enPlayerState_Sit = 2,
	enPlayerState_Playing_CommonGame_Show = 3,
    enPlayerState_Playing_Small_Game_Show = 4,
	/// <summary>
	/// OffLine is 7, which leaves 5 and 6 without a name.
	/// </summary>
	enPlayerState_OffLine = 7,
};
public enum GoldChangeReasonSimple {
    enChgGoldReason_Bet = 1,
	enChgGoldReason_WIN = 2,
};
public struct BirdsPartyRoomListHolder {
  public BirdsPartyProto.SC_SUBS_QUERY_ROOMLIST RoomList;
}
