using System.Collections.Generic;

namespace v
{
	/// <summary>App state of a game: the root page of the game entered is shown while it lasts.</summary>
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
			string gameId = LMMonoSingleton<LobbyManager>.GetInstance().GetRoomBody().gameid;
			if (!mRootPages.TryGetValue(gameId, out mPage))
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
		}
	}
}
