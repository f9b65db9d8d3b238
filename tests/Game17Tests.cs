using System.Linq;
using ClientProto;
using Dragons5Proto;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Game17Tests
{
    const string Root = "Canvas/UIGame17Root/";
    const string Rows = "[{\"Symbol\":[\"A\",\"SC\",\"K\",\"SC\",\"Q\"]},{\"Symbol\":[\"RE\",\"J\",\"RE\",\"10\",\"9\"]},{\"Symbol\":[\"W\",\"PH\",\"KI\",\"FI\",\"TU\"]}]";

    /// <summary>Logs in and enters the room of that game; the room's private info is the table.</summary>
    internal static void Enter(TestServer server, string gameId, string page, string table)
    {
        Harness.Login(server);
        server.Send("{\"cmd\":31,\"body\":{\"result\":true,\"gameid\":\"" + gameId + "\",\"roomid\":\"r1\",\"roomInfo\":{\"fixRoomPrivate\":" + System.Text.Json.JsonSerializer.Serialize(table) + "}}}");
        Assert.True(Harness.Until(() => Harness.Find("Canvas/" + page) != null));
        Host.Frame();
    }

    /// <summary>Sends a game message of that sub-command with the body as its private data.</summary>
    internal static void Reply(TestServer server, string gameId, int subcmd, string body)
    {
        server.Send("{\"cmd\":11,\"gameid\":\"" + gameId + "\",\"subcmd\":" + subcmd + ",\"body\":{\"privatedata\":" + System.Text.Json.JsonSerializer.Serialize(body) + "}}");
    }

    static T Sent<T>(TestServer server, int subcmd)
    {
        CS_CMD_GAME_MESSAGE sent = server.Receive<CS_CMD_GAME_MESSAGE>();
        Assert.Equal("17", sent.gameid);
        Assert.Equal(subcmd, sent.subcmd);
        return JsonUtility.FromJson<T>(sent.body.privatedata);
    }

    static bool Active(string path) => Harness.Find(Root + path).activeInHierarchy;

    static bool CanSpin() => Harness.Find(Root + "Spin").GetComponent<Button>().interactable;

    static string[] Played() => Harness.Find("MonoSingletonRoot/SoundManager").GetComponents<AudioSource>().SelectMany(s => s.Played).ToArray();

    static string Sprite(string path) => Harness.Find(Root + path).GetComponent<Image>().sprite?.name;

    static void Spin(TestServer server, string result)
    {
        Harness.Click(Root + "Spin");
        CS_SUBS_GAME_START spin = Sent<CS_SUBS_GAME_START>(server, 1);
        Assert.Equal(2, spin.iBet);
        Assert.Equal(9, spin.LineCount);
        Assert.False(CanSpin());
        Reply(server, "17", 1, result);
    }

    [Fact]
    public void FreeGameStartsWithTheDragonChoiceAndEndsWithItsTotalWin()
    {
        using var server = new TestServer();
        Enter(server, "17", "UIGame17Root", "{\"betCnt\":2,\"lineCnt\":9}");
        Assert.Equal("18", Harness.Text(Root + "GameText/TotalBet"));
        Assert.Equal("5,000", Harness.Text(Root + "PlayerInfo/Coin"));
        Spin(server, "{\"iLineBolck\":" + Rows + ",\"iTotalWinScore\":40,\"bHaveSmallGame\":true,\"freeGameTimes\":1,\"curJetton\":5040,\"periode\":7}");

        // The intro: spins locked, the bag shown over the reels and the win kept for 1.5 s.
        Assert.True(Harness.Until(() => Active("BigBag")));
        Assert.Equal("symbol11", Sprite("Reels/Cell1"));
        Assert.Equal("40", Harness.Text(Root + "GameText/Win"));
        Host.Advance(2.1f);
        Assert.Equal("0", Harness.Text(Root + "GameText/Win"));
        Assert.True(Active("FrameAni/Frame1") && Active("FrameAni/Frame3") && !Active("FrameAni/Frame2"));
        Assert.Contains("fivedragon_choose_trigger", Played());
        Assert.False(CanSpin());
        Host.Advance(2f);
        Assert.False(Active("BigBag"));
        Assert.True(Active("SelectDragon"));
        Assert.Equal("1", Harness.Text(Root + "GameText/FreeTimes"));
        Assert.Contains("fivedragon_choose_over", Played());

        Harness.Click(Root + "SelectDragon/Dragon3");
        Assert.Equal(3, Sent<CS_SUBS_GAME_SMALLGAME_SELECT_DRAGON>(server, 6).dragon);
        Reply(server, "17", 6, "{\"freeTimes\":2}");
        Assert.True(Harness.Until(() => !Active("SelectDragon")));
        Assert.Equal("2", Harness.Text(Root + "GameText/FreeTimes"));
        Reply(server, "17", 2, "{\"iLineBolck\":" + Rows + ",\"iTotalWinScore\":30,\"curFreeTimes\":1,\"totalFreeTimes\":2,\"curJetton\":5070}");
        Reply(server, "17", 2, "{\"iLineBolck\":" + Rows + ",\"iTotalWinScore\":20,\"curFreeTimes\":2,\"totalFreeTimes\":2,\"curJetton\":5090}");

        // The end: the free game's total shown, paid in, then common play again.
        Assert.True(Harness.Until(() => Active("FreeWin")));
        Assert.Equal("50", Harness.Text(Root + "FreeWin/Total"));
        Assert.Contains("fivedragon_freegame_over", Played());
        Assert.True(Harness.Until(() => !Active("FreeWin")));
        Assert.Equal("90", Harness.Text(Root + "GameText/Win"));
        Assert.Equal("5,090", Harness.Text(Root + "PlayerInfo/Coin"));
        Assert.True(CanSpin());
        Assert.True(Active("GameButton/SpinWin"));
        Assert.Null(Debug.LastException);
    }
}
