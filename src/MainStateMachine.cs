using System.Collections.Generic;
using v;

/// <summary>
/// The app's one state machine. States are made once, by name, on first entry; changing state
/// exits the current one and enters the next.
/// </summary>
public static class MainStateMachine
{
    static readonly Dictionary<string, ml> mStates = new Dictionary<string, ml>();
    static ml mCurrent;
    static string mCurrentName = string.Empty;

    static ml Create(string name)
    {
        switch (name)
        {
            case CStateDownload.Title: return new CStateDownload();
            case CStateLogin.Title: return new CStateLogin();
            case CStateHome.Title: return new CStateHome();
            case CStateGame.Title: return new CStateGame();
            default: return null;
        }
    }

    public static string CurrentState()
    {
        return mCurrentName;
    }

    /// <summary>
    /// Leaves the current state and enters the named one. Every caller passes false for the flag,
    /// which changes nothing here.
    /// </summary>
    public static void ChangeState(string name, bool flag)
    {
        ml next;
        if (!mStates.TryGetValue(name, out next))
        {
            next = Create(name);
            if (next == null)
            {
                UnityEngine.Debug.LogError("No state " + name);
                return;
            }
            next.Init();
            mStates[name] = next;
        }
        if (mCurrent != null)
        {
            mCurrent.OnStateExit();
        }
        mCurrent = next;
        mCurrentName = name;
        next.OnStateEnter();
    }
}
