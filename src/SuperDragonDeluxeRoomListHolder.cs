/*
 * Wraps the SuperDragonDeluxe room-list reply message in a struct.
 */
using Com.Proto;
using UnityEngine;
using UnityEngine.UI;
using vm;
using DG.Tweening;
public struct SuperDragonDeluxeRoomListHolder {
  public SuperDragonDeluxeProto.SC_SUBS_QUERY_ROOMLIST RoomList;
}
