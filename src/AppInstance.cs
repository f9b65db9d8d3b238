/// <summary>The app state machine under the name the game screens use.</summary>
public static class AppInstance
{
    public static string CurrentState() { return MainStateMachine.CurrentState(); }

    public static void EnterState(string name, bool flag) { MainStateMachine.ChangeState(name, flag); }
}
