/*
 * Constants for a poker-style game: subscription codes, hand types, per-player bet decisions and
 * table phases.
 */
using UnityEngine;
using UnityEngine.UI;

using vm;
public enum SubscriptionCodeLobby {
	SUBS_SEND_HAND_CARD = 1,
	SUBS_NOTICE_BET = 2,
	SUBS_SEND_BET = 3,
	SUBS_COMP_CARDS_RES = 4,
	SUBS_GAME_START = 5,
	SUBS_GAME_STATUS = 6,
	SUBS_WILL_LOBBY = 7,
	SUBS_WILL_STAND_UP = 8,
	SUBS_QUERY_ROOMLISTS = 9,
	SUBS_QUERY_ROOM_DETAIL = 10,
	SUBS_CANCEL_AUTOPLAY = 11,
	SUBS_LOBBY_WORD_7POKER = 12,
	/// <summary>
	/// The codes skip 13 and 14, so IS_ONLINE is 15.
	/// </summary>
	SUBS_IS_ONLINE = 15,
};
/// <summary>
/// Values rise in the order listed, from 0 for no cards to 8 for a straight flush.
/// </summary>
public enum PokerHandType {
	CT_INVALID = 0, //没有牌
	CT_SINGLE = 1,//单牌
	CT_1DOUBLE = 2,// 对子
	CT_3T = 3,// 3条
	CT_5STRAIGHT = 4,// 顺子
	CT_5FLUSH = 5,// 同花
	CT_3T_1DOUBLE = 6,// 葫芦
	CT_4T_1 = 7,// 四带1
	CT_5STRAIGHT_FLUSH = 8,// 同花顺
};

public enum BetDecision {
	enTPBetState_WAIT = 0,
	enTPBetState_PASS = 1,
	enTPBetState_PLAY = 2,
};
public enum GamePhase {
	/// <summary>
	/// Only the first phase has an explicit value. Each later member takes the next number, so
	/// result is 5.
	/// </summary>
	enGameState_normal = 1,
	enGameState_playing,
	enGameState_shuffleCard,
	enGameState_sendHandCard,
	enGameState_result,
};
