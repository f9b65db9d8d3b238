using UnityEngine;

/// <summary>
/// The first scene's one component: makes the SoundManager, the other managers through
/// GameManager.Init, and enters the first state of the app.
/// </summary>
public class GameStart : MonoBehaviour
{
    void Awake()
    {
        LMMonoSingleton<SoundManager>.GetInstance();
        LMMonoSingleton<GameManager>.GetInstance().Init();
        MainStateMachine.ChangeState(v.CStateDownload.Title, false);
    }
}
