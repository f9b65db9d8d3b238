/// <summary>
/// Contracts for a game state's round lifecycle and for reacting when a bet amount changes.
/// </summary>
public interface IGameState
{
    void BeginRound();
    void UpdateState();
    void EndRound();
    void OnStateEnter();
    void OnStateExit();
    void ShowResult();
    void ResetState();
}

public interface IBetChangeHandler
{
    void OnBetChanged(int amount);
}
