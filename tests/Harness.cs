using System.IO;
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

    public static GameObject Find(string path) => Host.FindPath(path);

    public static string Text(string path) => Find(path).GetComponent<UnityEngine.UI.Text>().text;

    public static void Click(string path)
    {
        Assert.True(Host.Click(Find(path)), "not clickable: " + path);
        Host.Frame();
    }
}
