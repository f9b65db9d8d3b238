using System.Collections.Generic;

namespace v
{
	/// <summary>App state of a game: the root page of the game entered is shown while it lasts; leaving closes it and the leave page.</summary>
	class CStateGame : ml
	{
		public const string Title = "CStateGame";

		/// <summary>Each game id's root page.</summary>
		static readonly Dictionary<string, string> mRootPages = new Dictionary<string, string>
		{
			{ "5", "UIGame5Root" },
			{ "42", "UIGame42Root" },
			{ "6", "UIGame6Root" },
			{ "7", "UIGame7Root" },
			{ "12", "UIGame12Root" },
			{ "13", "UIGame13Root" },
			{ "17", "UIGame17Root" },
			{ "21", "UIGame17NewRoot" },
			{ "30", "UIGame30Root" },
			{ "4", "UIGame4Root" },
			{ "25", "UIGame25Root" },
			{ "40", "UIGame40Root" },
		};

		string mPage;

		public void Init()
		{
		}
		public void OnStateEnter()
		{
			ClientProto.SC_CMD_ROOM_ENTER_body room = LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody();
			string gameId = room.gameid;
			if (!mRoomPages.TryGetValue(RoomKey(room), out mPage) && !mRootPages.TryGetValue(gameId, out mPage))
			{
				UnityEngine.Debug.LogError("No root page for game " + gameId);
				return;
			}
			UIManager.OpenPageByStack(mPage, false);
		}
		public void OnStateExit()
		{
			if (mPage != null)
			{
				UIManager.ClosePage(mPage);
			}
			UIManager.ClosePage(UIManager.LeaveRoomPage);
		}

		#region POINTGAME
		/// <summary>Rooms of a game that show another root page, by game id and room type: game 5's rooms of type 1 are the 3D table.</summary>
		static readonly Dictionary<string, string> mRoomPages = new Dictionary<string, string>
		{
			{ "5/1", "RootForPointGame" },
		};

		static string RoomKey(ClientProto.SC_CMD_ROOM_ENTER_body room)
		{
			return room.gameid + "/" + (room.roomInfo != null ? room.roomInfo.roomtype : 0);
		}
		#endregion
	}
}
