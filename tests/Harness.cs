using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide player, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the program as the host does: a fresh scene with the start object, then frames.</summary>
static class Harness
{
    public static void Start(string identifier = "com.lobby.th")
    {
        Debug.Output = TextWriter.Null;
        Host.Reset();
        Application.identifier = identifier;
        new GameObject("GameStart").AddComponent<GameStart>();
        Host.Frame();
    }

    /// <summary>Starts, answers the login with this account and waits for the lobby state.</summary>
    public static void Login(TestServer server, string name = "Ann", bool cashier = false)
    {
        Start();
        server.Receive();
        server.Send("{\"cmd\":1,\"body\":{\"result\":true,\"isShowCashier\":" + (cashier ? "true" : "false") + ",\"data\":{\"name\":\"" + name + "\",\"id\":\"7\",\"icon\":\"1\",\"coin\":5000}}}");
        Assert.True(Until(() => AppInstance.CurrentState() == "CStateHome"), "no lobby");
        // The lobby's own queries as it opens: the jackpot, the roulette room count and the mail.
        for (int i = 0; i < 3; i++) server.Receive();
    }

    /// <summary>Runs frames until the condition holds (true) or five seconds pass (false).</summary>
    public static bool Until(Func<bool> condition)
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        while (clock.ElapsedMilliseconds < 5000)
        {
            if (condition()) return true;
            Host.Frame();
            Thread.Sleep(1);
        }
        return condition();
    }

    public static GameObject Find(string path) => Host.FindPath(path);

    public static string Text(string path) => Find(path).GetComponent<UnityEngine.UI.Text>().text;

    public static void Click(string path)
    {
        Assert.True(Host.Click(Find(path)), "not clickable: " + path);
        Host.Frame();
    }
}
