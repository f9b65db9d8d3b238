namespace v
{
	/// <summary>An app state, as the state machine drives it.</summary>
	public interface ml
	{
		void Init();
		void OnStateEnter();
		void OnStateExit();
	}
}
