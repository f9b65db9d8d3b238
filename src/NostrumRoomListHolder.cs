/*
 * Wraps the Nostrum room-list reply message in a struct.
 */
using Com.Proto;
using UnityEngine;
using UnityEngine.UI;
using vm;
using DG.Tweening;
public struct NostrumRoomListHolder {
  public NostrumProto.SC_SUBS_QUERY_ROOMLIST RoomList;
}
