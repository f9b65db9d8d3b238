namespace v
{
	/// <summary>App state of the lobby: shows the lobby page while it lasts.</summary>
	class CStateHome : ml
	{
		public const string Title = "CStateHome";
		public const string LobbyPage = "UILobbyForVertical";
		public void Init()
		{
		}
		public void OnStateEnter()
		{
			UIManager.OpenPageByStack(LobbyPage, false);
		}
		public void OnStateExit()
		{
			UIManager.ClosePage(LobbyPage);
		}
	}
}
