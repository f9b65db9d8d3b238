/*
 * Exercises the game 4 poker table: the turn bar opened by the server's bet notices, the
 * pre-action bar a player can arm before their turn, and the bet messages the client sends back.
 * Server messages are cmd 11 lines whose privatedata is a JSON string, told apart by subcmd: 3 is
 * a bet notice, 10 sets the pre-action bar type and 9 is the server's pre-selection. Bets come
 * back as subcmd 4, with types 1 fold, 2 check, 3 all-in and 4 call as these tests use them. A bar
 * counts as shown once its local y is 0, and as put away at -110.
 */
using System.Linq;
using ClientProto;
using TexaspokerProto;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Game4Tests
{
    /// <summary>
    /// Paths below are appended to this prefix directly, so it ends in a slash.
    /// </summary>
    const string Root = "Canvas/UIGame4Root/";
    /// <summary>
    /// The colour a chosen pre-action button and its text take; unchosen buttons stay white.
    /// </summary>
    static readonly Color Tint = new Color(253f / 255f, 222f / 255f, 15f / 255f, 1f);

    /// <summary>Logs in and enters a game 4 room where I (id 7) sit on chair 2.</summary>
    static void Enter(TestServer server)
    {
        Harness.Login(server);
        Join(server);
    }

    /// <summary>
    /// Sends a room entry with player 9 on chair 1 and player 7 on chair 2, waits for the table's
    /// TurnBar to exist, then runs one frame; it is also used to come back after leaving.
    /// </summary>
    static void Join(TestServer server)
    {
        server.Send("{\"cmd\":31,\"body\":{\"result\":true,\"gameid\":\"4\",\"roomid\":\"r1\",\"memberlist\":[{\"id\":\"9\",\"chair\":1},{\"id\":\"7\",\"chair\":2}]}}");
        Assert.True(Harness.Until(() => Harness.Find(Root + "TurnBar") != null), "no table");
        Host.Frame();
    }

    /// <summary>
    /// The privatedata is serialized once more so it travels as a JSON string inside the message.
    /// </summary>
    static void Game(TestServer server, int sub, string json) =>
        server.Send("{\"cmd\":11,\"gameid\":\"4\",\"subcmd\":" + sub + ",\"body\":{\"privatedata\":" + System.Text.Json.JsonSerializer.Serialize(json) + "}}");

    /// <summary>
    /// Chair defaults to 2, my own chair, so a notice is for my turn unless chair says otherwise;
    /// the current-turn maximum and the least raise are fixed at 100.
    /// </summary>
    static void Notice(TestServer server, bool check, bool bet, long call, long allIn, long most = 2000, int chair = 2, long turn = 0) =>
        Game(server, 3, JsonUtility.ToJson(new SC_SUBS_NOTICE_BET { iCharId = chair, bShowCheck = check, bShowBet = bet, callValue = call, iAllInVal = allIn, iAllInMost = most, iTurnJetton = turn, iCurTurnMaxJetton = 100, iRaiseLeast = 100 }));

    /// <summary>The active children of a bar, by name.</summary>
    static string Shown(string bar)
    {
        Transform t = Harness.Find(Root + bar).transform;
        // Names come in child order, so the expected strings in the tests list the buttons in that
        // order.
        return string.Join(",", Enumerable.Range(0, t.childCount).Select(t.GetChild).Where(c => c.gameObject.activeSelf).Select(c => c.name));
    }

    static float Y(string bar) => Harness.Find(Root + bar).transform.localPosition.y;

    /// <summary>
    /// Waits until the bar holds exactly these buttons and has slid to y 0; on failure, the message
    /// shows what the bar held.
    /// </summary>
    static void ShowsAfter(string bar, string shown) => Assert.True(Harness.Until(() => Shown(bar) == shown && Y(bar) == 0), bar + ": " + Shown(bar));

    /// <summary>The next game message the program sent.</summary>
    static CS_CMD_GAME_MESSAGE Sent(TestServer server)
    {
        string line;
        // Skips every line that is not a game message and blocks until one arrives.
        while (!(line = server.Receive()).Contains("\"cmd\":11,")) { }
        return JsonUtility.FromJson<CS_CMD_GAME_MESSAGE>(line);
    }

    static (int, long) SentBet(TestServer server)
    {
        CS_CMD_GAME_MESSAGE msg = Sent(server);
        // Every bet is a game 4 subcmd 4 message; the returned pair is its type and amount.
        Assert.Equal(("4", 4), (msg.gameid, msg.subcmd));
        CS_SUBS_SEND_BET bet = JsonUtility.FromJson<CS_SUBS_SEND_BET>(msg.body.privatedata);
        return (bet.betType, bet.betCount);
    }

    static bool NothingSent(TestServer server)
    {
        // One second of game time passes first, so a delayed send would already have gone out.
        Host.Advance(1f);
        return server.Silent();
    }

    [Fact]
    public void BetNoticeShowsTheAllowedActionsAndRunsTheQueuedPreActionOnce()
    {
        using var server = new TestServer();
        Enter(server);
        // Bar type 0 offers fold, check-or-fold, check and call-any.
        Game(server, 10, "{\"canSelect\":0}");
        ShowsAfter("UserBar", "FoldButton,CheckFoldButton,CheckButton,CallAnyButton");
        Harness.Click(Root + "UserBar/CheckFoldButton");

        // Check is not on offer, so the armed check-or-fold runs as a fold without a click; the
        // auto-open value drops to 0 and the pre-action bar slides away.
        Notice(server, false, false, 200, 0, 1000);
        ShowsAfter("TurnBar", "CallButton,FoldButton,RaiseButton");
        Assert.Equal("200", Harness.Text(Root + "TurnBar/CallButton/Text"));
        Assert.Equal((1, 0L), SentBet(server));
        Assert.Equal(0, UIGame4Root.GetInstance().GetAutoOpenOper());
        Assert.Equal(-110, Y("UserBar"));

        // A second notice updates the call amount but sends nothing, because the armed choice was
        // used up.
        Notice(server, false, false, 300, 0, 1000);
        Assert.True(Harness.Until(() => Harness.Text(Root + "TurnBar/CallButton/Text") == "300"));
        Assert.True(NothingSent(server));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void ActionButtonsSendTheirActionAndBetOpensTheConfirmPage()
    {
        using var server = new TestServer();
        Enter(server);
        // Each row gives the button clicked, the bet type it sends and the amount: call sends the
        // notice's callValue of 300, and the others send 0.
        foreach (var (button, type, count) in new[] { ("CheckButton", 2, 0L), ("CallButton", 4, 300L), ("FoldButton", 1, 0L), ("AllInButton", 3, 0L) })
        {
            bool check = button == "CheckButton";
            // The check row offers check and bet with nothing to call; the others offer a 300 call
            // with 900 for all-in.
            Notice(server, check, check, check ? 0 : 300, check ? 0 : 900);
            ShowsAfter("TurnBar", check ? "BetButton,CheckButton,FoldButton" : "CallButton,FoldButton,AllInButton");
            Harness.Click(Root + "TurnBar/" + button);
            // The clicked button plays its ui_quan animation, and the bar slides away once the bet
            // is sent.
            Assert.Equal("ui_quan", Harness.Find(Root + "TurnBar/" + button).GetComponent<Animator>().CurrentState);
            Assert.Equal((type, count), SentBet(server));
            Assert.Equal(-110, Y("TurnBar"));
        }

        Notice(server, true, true, 0, 0);
        ShowsAfter("TurnBar", "BetButton,CheckButton,FoldButton");
        // Bet sends no bet: it sends subcmd 11 with an empty body and opens the confirm page,
        // whose Most shows the default iAllInMost of 2000 as 2K.
        Harness.Click(Root + "TurnBar/BetButton");
        CS_CMD_GAME_MESSAGE open = Sent(server);
        Assert.Equal((11, "{}"), (open.subcmd, open.body.privatedata));
        Assert.Equal("UIGame4ConfirmPage", UIManager.bas());
        Assert.Equal("200", Harness.Text("Canvas/UIGame4ConfirmPage/Least"));
        Assert.Equal("2K", Harness.Text("Canvas/UIGame4ConfirmPage/Most"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void PreActionBarOpensForItsTypeTogglesAChoiceAndTheNextNoticeUsesIt()
    {
        using var server = new TestServer();
        Enter(server);
        Game(server, 10, "{\"canSelect\":1}");
        ShowsAfter("UserBar", "FoldButton,CallAnyButton,CallButton");
        // Clicking call and then call-any moves the choice, so only the last button is tinted and
        // armed as tag 4.
        Harness.Click(Root + "UserBar/CallButton");
        Harness.Click(Root + "UserBar/CallAnyButton");
        Assert.Equal(Tint, Harness.Find(Root + "UserBar/CallAnyButton").GetComponent<Image>().color);
        Assert.Equal(Tint, Harness.Find(Root + "UserBar/CallAnyButton/Text").GetComponent<Text>().color);
        Assert.Equal(Color.white, Harness.Find(Root + "UserBar/CallButton").GetComponent<Image>().color);
        Assert.Equal(4, UIGame4Root.GetInstance().GetPreActionTag());

        // With tag 4 armed, a notice offering a 300 call sends that call on its own.
        Notice(server, false, false, 300, 0);
        Assert.Equal((4, 300L), SentBet(server));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void TurnBarShowsOnlyWhatTheNoticeAllowsAndOnlyOnMyTurn()
    {
        using var server = new TestServer();
        Enter(server);
        // Each row is a notice and the buttons it must show: with nothing to call and no all-in
        // amount there is no call or all-in, and with most 500 and 300 already in this turn there
        // is no raise, where test one's notice with most 1000 showed it.
        foreach (var (check, bet, call, allIn, most, turn, shown) in new[]
        {
            (true, true, 0L, 0L, 1000L, 0L, "BetButton,CheckButton,FoldButton"),
            (false, false, 0L, 500L, 1000L, 0L, "FoldButton,AllInButton"),
            (false, false, 200L, 300L, 1000L, 0L, "CallButton,FoldButton,AllInButton"),
            (false, false, 200L, 0L, 500L, 300L, "CallButton,FoldButton"),
        })
        {
            Notice(server, check, bet, call, allIn, most, 2, turn);
            ShowsAfter("TurnBar", shown);
            Host.Advance(1f);
        }
        // The all-in text keeps 300 from the third notice; the fourth notice hid the button
        // without changing the text.
        Assert.Equal("300", Harness.Text(Root + "TurnBar/AllInButton/Text"));

        // A notice for chair 1 is not my turn, so the turn bar slides away and nothing is sent.
        Notice(server, false, false, 200, 0, 1000, 1);
        Assert.True(Harness.Until(() => Y("TurnBar") == -110));
        Assert.True(NothingSent(server));
    }

    [Fact]
    public void QueuedPreActionFallsBackByWhatTheNoticeOffers()
    {
        using var server = new TestServer();
        Enter(server);
        UIGame4Root root = UIGame4Root.GetInstance();
        // Each row gives the armed tag, whether check is offered, the call and all-in amounts, and
        // the bet expected, or null for none: tag 2 checks, tag 4 goes all-in when all-in has an
        // amount, tag 6 calls 200, and tags 3 and 5 send nothing for these notices.
        foreach (var (tag, check, call, allIn, sent) in new (int, bool, long, long, (int, long)?)[]
        {
            (2, true, 0, 0, (2, 0)),
            (3, false, 200, 0, null),
            (4, false, 200, 800, (3, 0)),
            (5, true, 0, 0, null),
            (6, false, 200, 0, (4, 200)),
        })
        {
            root.SetPreActionTag(tag);
            Notice(server, check, false, call, allIn);
            if (sent != null)
            {
                Assert.Equal(sent.Value, SentBet(server));
            }
            else
            {
                // The auto-open value still returns to 0 when nothing goes out.
                Assert.True(Harness.Until(() => root.GetAutoOpenOper() == 0));
                Assert.True(NothingSent(server));
            }
        }
    }

    static string Tinted() => string.Join(",", new[] { "FoldButton", "CheckFoldButton", "CheckButton", "CallAnyButton", "CallButton", "AllInButton" }
        .Where(n => Harness.Find(Root + "UserBar/" + n).GetComponent<Image>().color == Tint));

    [Fact]
    public void PreActionBarRemapsTheChoiceForItsTypeAndMirrorsTheServer()
    {
        using var server = new TestServer();
        Enter(server);
        UIGame4Root root = UIGame4Root.GetInstance();
        // Each row gives the bar type, the tag armed beforehand, the tag it becomes, the buttons
        // shown and the one tinted: on type 1, tag 2 becomes 1 on fold; on type 2, tag 4 becomes 6
        // on all-in; tag 3 on type 1 and tag 5 on type 2 clear to 0; and type 0 keeps tag 3 on
        // check.
        foreach (var (type, tag, after, shown, tinted) in new[]
        {
            (1, 2, 1, "FoldButton,CallAnyButton,CallButton", "FoldButton"),
            (1, 3, 0, "FoldButton,CallAnyButton,CallButton", ""),
            (2, 4, 6, "FoldButton,AllInButton", "AllInButton"),
            (2, 5, 0, "FoldButton,AllInButton", ""),
            (0, 3, 3, "FoldButton,CheckFoldButton,CheckButton,CallAnyButton", "CheckButton"),
        })
        {
            root.SetPreActionTag(tag);
            Game(server, 10, "{\"canSelect\":" + type + "}");
            Assert.True(Harness.Until(() => Shown("UserBar") == shown && root.GetPreActionTag() == after), type + "/" + tag);
            Assert.Equal(tinted, Tinted());
        }

        // Clicking the armed check button again disarms it, leaving tag 0 and nothing tinted.
        Harness.Click(Root + "UserBar/CheckButton");
        Assert.Equal((0, ""), (root.GetPreActionTag(), Tinted()));
        // The server's pre-selection of 4 tints call-any and arms tag 4 without a click.
        Game(server, 9, "{\"selectRes\":4}");
        Assert.True(Harness.Until(() => Tinted() == "CallAnyButton"));
        Assert.Equal(4, root.GetPreActionTag());
    }

    [Fact]
    public void TheServersPreSelectionIsTheChoiceTheNextNoticeRuns()
    {
        using var server = new TestServer();
        Enter(server);
        Game(server, 10, "{\"canSelect\":2}");
        ShowsAfter("UserBar", "FoldButton,AllInButton");
        Harness.Click(Root + "UserBar/AllInButton");
        // The server's selectRes of 1 replaces the all-in just clicked, so fold is tinted and the
        // next notice sends a fold even though all-in is offered.
        Game(server, 9, "{\"selectRes\":1}");
        Assert.True(Harness.Until(() => Tinted() == "FoldButton"));
        Notice(server, false, false, 200, 900);
        Assert.Equal((1, 0L), SentBet(server));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void LeavingTheRoomDropsTheTableAndItsListener()
    {
        using var server = new TestServer();
        Enter(server);
        // Leaving the room removes the table and clears the UIGame4Root instance.
        server.Send("{\"cmd\":32,\"body\":{\"result\":true,\"jetton\":900}}");
        Assert.True(Harness.Until(() => UIGame4Root.GetInstance() == null && Harness.Find(Root + "TurnBar") == null));
        // The lobby's own queries as it opens again.
        for (int i = 0; i < 3; i++) server.Receive();
        // A notice after leaving sends nothing and throws nothing, because no table is left to
        // answer it.
        Notice(server, false, false, 200, 0);
        Assert.True(NothingSent(server));
        Assert.Null(Debug.LastException);

        // Joining again builds a new table that answers notices as before.
        Join(server);
        Notice(server, false, false, 200, 0);
        ShowsAfter("TurnBar", "CallButton,FoldButton,RaiseButton");
        Assert.Null(Debug.LastException);
    }
}
