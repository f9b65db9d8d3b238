namespace v
{
	/// <summary>App state between the download and the lobby: sends the login; a good reply goes on to the lobby.</summary>
	class CStateLogin : ml
	{
		public const string Title = "CStateLogin";
		public void Init()
		{
		}
		public void OnStateEnter()
		{
			LMMonoSingleton<LoginManager>.GetInstance().Login();
		}
		public void OnStateExit()
		{
		}
	}
}
