namespace v
{
	/// <summary>App state of a game: the game's root page is shown while it lasts.</summary>
	class CStateGame : ml
	{
		public const string Title = "CStateGame";
		public void Init()
		{
		}
		public void OnStateEnter()
		{
		}
		public void OnStateExit()
		{
		}
	}
}
