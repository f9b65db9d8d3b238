/*
 * Wraps the SuperDragon room-list reply message in a struct.
 */
using Com.Proto;
using UnityEngine;
using UnityEngine.UI;
using vm;
using DG.Tweening;
public struct SuperDragonRoomListHolder {
  public SuperDragonProto.SC_SUBS_QUERY_ROOMLIST RoomList;
}
