using UnityEngine;

/// <summary>
/// The first scene's one component: makes the managers (the others through GameManager.Init) and
/// enters the first state of the app.
/// </summary>
public class GameStart : MonoBehaviour
{
    void Awake()
    {
        LMMonoSingleton<SoundManager>.GetInstance();
        LMMonoSingleton<GameManager>.GetInstance().Init();
        LMMonoSingleton<GlobalEventNotify>.GetInstance();
        MainStateMachine.ChangeState(v.CStateDownload.Title, false);
    }
}
