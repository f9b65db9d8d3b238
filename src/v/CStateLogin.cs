namespace v
{
	/// <summary>App state between the download and the lobby: the login.</summary>
	class CStateLogin : ml
	{
		public const string Title = "CStateLogin";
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
