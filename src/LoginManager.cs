using UnityEngine;

/// <summary>The login and the account it gives.</summary>
public class LoginManager : LMMonoSingleton<LoginManager>
{
    public void Init()
    {
    }
}
