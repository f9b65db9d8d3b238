/*
 * Three action-button states for a pass-or-play turn, plus room-list reply holders for two games.
 */
using Com.Proto;
using UnityEngine;
using UnityEngine.UI;
using vm;
using DG.Tweening;
public enum ActionButtonState {
    	enButtonState_justPass = 1,
      enButtonState_passAndPlay = 2,
		  enButtonState_justPlay = 3,
};
public struct Dragons5RoomListHolder {
  public Dragons5Proto.SC_SUBS_QUERY_ROOMLIST RoomList;
}
public struct JokerPokerRoomListHolder {
  public JokerPokerProto.SC_SUBS_QUERY_ROOMLIST RoomList;
}
