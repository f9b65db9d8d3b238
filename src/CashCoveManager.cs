/*
 * Subscription codes, game and player states and gold-change reasons for another room-based game.
 * A struct also wraps this game's room-list reply.
 */
using Com.Proto;
using UnityEngine;
using UnityEngine.UI;
using vm;
using DG.Tweening;
public enum GameSubscriptionCodeV2 {
	SUBS_GAME_START = 1,
	SUBS_GAME_SMALLGAME_START = 2,
	SUBS_QUERY_ROOMLIST = 7,
	SUBS_LEAVE = 8,
	SUBS_IS_ONLINE = 9,
	SUBS_BROAD_CHANGE_BET = 10,
	SUBS_BROAD_CHANGE_LINE = 11,
	SUBS_SET_AUTO_TIMES = 15,
	SUBS_GM_MESSAGE = 16,
    /// <summary>
    /// These three codes are numbered differently from the BirdsParty set, where refresh balance is
    /// 18 and history detail is 17. A code must be read with this game's own enum.
    /// </summary>
    SUBS_REFRESH_BALANCE = 17,
    SUBS_STOP_SHOWRESULT = 18,
	SUBS_QUERY_ROOM_HISTROY_DETAIL = 19,
};
public enum GameStageStateV2 {
	enGameState_Init = 1,
	enGameState_In_CommonGame = 2,
    enGameState_In_SmallGame = 3,
};
public enum PlayerStateKindV2 {
	enPlayerState_Init = 1,
	enPlayerState_Sit = 2,
	enPlayerState_Playing_CommonGame_Show = 3,
    enPlayerState_Playing_Small_Game_Show = 4,
	enPlayerState_OffLine = 7,
};
public enum GoldChangeReasonV2 {
    enChgGoldReason_Bet = 1,
	enChgGoldReason_WIN = 2,
};
public struct CashCoveRoomListHolder {
  public CashCoveProto.SC_SUBS_QUERY_ROOMLIST RoomList;
}
