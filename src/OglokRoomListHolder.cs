/*
 * Wraps the OGLOK room-list reply message in a struct.
 */
using UnityEngine;
using vm;
public struct OglokRoomListHolder {
  public OGLOKProto.SC_SUBS_QUERY_ROOMLIST RoomList;
}
