using UnityEngine;

/// <summary>
/// The first scene's one component: makes the managers through GameManager.Init and enters the
/// first state of the app.
/// </summary>
public class GameStart : MonoBehaviour
{
    void Awake()
    {
        LMMonoSingleton<GameManager>.GetInstance().Init();
        LMMonoSingleton<GlobalEventNotify>.GetInstance();
        MainStateMachine.ChangeState(v.CStateDownload.Title, false);
    }
}
