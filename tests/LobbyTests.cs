/*
 * Drives the lobby end to end. Each test starts the program and answers its login through a
 * TestServer. It then checks which lobby holders are shown, which queries go out and how replies
 * change the pages. Open and Active read the scene by path under the vertical lobby canvas. The
 * singletons, AppSettings and PlayerPrefs are shared by every test, so tests that change a setting
 * put it back in a finally block.
 */
using System.Linq;
using ClientProto;
using UnityEngine;
using Xunit;

public class LobbyTests
{
    /// <summary>
    /// Root of the lobby page. Each button holder comes as an H/ and a V/ pair under it, one per
    /// layout.
    /// </summary>
    const string Lobby = "Canvas/UILobbyForVertical/";

    /// <summary>Logs in as Harness.Login does, but leaves the lobby's opening queries to the test.</summary>
    static void Open(TestServer server, string name = "Ann", bool cashier = false)
    {
        Harness.Start();
        server.Receive();
        // Unlike Harness.Login, the reply carries no icon, and the wait is for the Games node
        // rather than for the home state. The lobby's first three queries stay unread, so the test
        // can check them itself.
        server.Send("{\"cmd\":1,\"body\":{\"result\":true,\"isShowCashier\":" + (cashier ? "true" : "false") + ",\"data\":{\"name\":\"" + name + "\",\"id\":\"7\",\"coin\":5000}}}");
        Assert.True(Harness.Until(() => Harness.Find(Lobby + "Games") != null), "no lobby");
        Host.Frame();
    }

    /// <summary>
    /// Reads activeSelf, so a holder counts as shown by its own flag even when a parent is hidden.
    /// A missing path throws, because Find returns null.
    /// </summary>
    static bool Active(string path) => Harness.Find(path).activeSelf;

    [Fact]
    public void LobbyOpensWithMusicHoldersAndQueriesThenShowsTheBackReason()
    {
        using var server = new TestServer();
        Open(server, cashier: true);
        // The opening queries come in a fixed order: the jackpot (cmd 38), then the room player
        // count for game "7", then the bare mail query.
        Assert.Equal(38, server.Receive<CS_CMD_QUERY_JACKPOT>().cmd);
        CS_CMD_QUERY_ROOM_PLAYER_COUNT count = server.Receive<CS_CMD_QUERY_ROOM_PLAYER_COUNT>();
        Assert.Equal((56, "7"), (count.cmd, count.body.gameid));
        Assert.Equal("{\"cmd\":92}", server.Receive());
        // The first AudioSource on the sound manager carries the music; PointGameTests reads the
        // second one for effects.
        AudioSource music = LMMonoSingleton<SoundManager>.GetInstance().GetComponents<AudioSource>()[0];
        Assert.True(music.isPlaying);
        Assert.Equal("bgm_normal", music.clip.name);
        foreach (string holder in new[] { "H/Cashier", "V/Cashier", "H/Mail", "V/Mail", "H/Transaction", "V/Transaction", "H/Setting", "V/Setting" })
            Assert.True(Active(Lobby + holder), holder);

        // A count reply for the lobby's own game id puts its count string into Casino/Count.
        server.Send("{\"cmd\":56,\"body\":{\"gameid\":\"7\",\"roomList\":{\"startRoomId\":\"1\",\"count\":\"12\"}}}");
        Assert.True(Harness.Until(() => Harness.Text(Lobby + "Casino/Count") == "12"));

        // A room enter and then a room leave with a reason. The lobby shows the reason in a tips
        // page, and the last check expects LobbyManager to have cleared it once it is shown.
        server.Send("{\"cmd\":31,\"body\":{\"result\":true,\"gameid\":\"99\",\"roomid\":\"r1\"}}");
        Assert.True(Harness.Until(() => AppInstance.CurrentState() == "CStateGame"));
        server.Send("{\"cmd\":32,\"body\":{\"result\":true,\"jetton\":900,\"reason\":\"Room closed\"}}");
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UITipsPage") != null));
        Assert.Equal("Room closed", Harness.Text("Canvas/UITipsPage/Text"));
        Assert.Equal("", LMMonoSingleton<LobbyManager>.GetInstance().GetBackReason());
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void HoldersNameAndStoreRules()
    {
        // No cashier: the cashier holders hide.
        using (var server = new TestServer())
        {
            Open(server);
            Assert.False(Active(Lobby + "H/Cashier") || Active(Lobby + "V/Cashier"));
        }

        // An account without a name gets the name page with a random name, and no mail query.
        using (var server = new TestServer())
        {
            Open(server, name: "");
            Assert.NotNull(Harness.Find("Canvas/UIInputNamePage"));
            // The random name is "Player" followed by exactly four digits.
            Assert.Matches("^Player[0-9]{4}$", Harness.Text("Canvas/UIInputNamePage/Name"));
            Assert.Equal(38, server.Receive<CS_CMD_QUERY_JACKPOT>().cmd);
            Assert.Equal(56, server.Receive<CS_CMD_QUERY_ROOM_PLAYER_COUNT>().cmd);
            // Silent must hold right after the two queries, so an account without a name sends no
            // mail query at all.
            Assert.True(server.Silent());
        }

        // A store build shows the cashier, hides transactions and mail, and sends no mail query.
        AppSettings.Get().storeBuild = true;
        // AppSettings is shared by every test, so the finally block sets storeBuild back for the
        // tests that follow.
        try
        {
            using var server = new TestServer();
            // Open passes no cashier flag, so a cashier shown here comes from the store build
            // alone.
            Open(server);
            Assert.True(Active(Lobby + "H/Cashier") && Active(Lobby + "V/Cashier"));
            Assert.False(Active(Lobby + "H/Mail") || Active(Lobby + "V/Mail") || Active(Lobby + "H/Transaction") || Active(Lobby + "V/Transaction"));
            Assert.True(Active(Lobby + "H/Setting"));
            // Only the jackpot and room count queries follow; their order is not checked here.
            server.Receive();
            server.Receive();
            Assert.True(server.Silent());
        }
        finally
        {
            AppSettings.Get().storeBuild = false;
        }
    }

    [Fact]
    public void LobbyAsksForTheBalanceEveryElevenSeconds()
    {
        using var server = new TestServer();
        Open(server);
        // Time.time right after opening is the base for both balance windows.
        float opened = Time.time;
        for (int i = 0; i < 3; i++) server.Receive();
        // Advances the clock to 10.5 s past opening; no balance check may have gone out yet.
        Host.Advance(opened + 10.5f - Time.time);
        Assert.True(server.Silent());
        Host.Advance(0.3f);
        // The first check must arrive between 10.5 and 10.8 s after opening.
        Assert.Equal(81, server.Receive<CS_CMD_CHECK_BALANCE>().cmd);
        // The second window runs from 21.5 to 22.0 s, about eleven seconds after the first, so the
        // check repeats rather than firing once.
        Host.Advance(opened + 21.5f - Time.time);
        Assert.True(server.Silent());
        Host.Advance(0.5f);
        Assert.Equal(81, server.Receive<CS_CMD_CHECK_BALANCE>().cmd);
    }

    [Fact]
    public void EscapeAsksToLeaveAndOkGoesBackToLogin()
    {
        using var server = new TestServer();
        Harness.Login(server);
        Host.PressKey(KeyCode.Escape);
        Host.Frame();
        Assert.Equal("KEY_ESCAPE_LOBBY", Harness.Text("Canvas/UIMessageBoxPage/Message"));
        Harness.Click("Canvas/UIMessageBoxPage/Cancel");
        Host.Frame();
        Assert.Null(Harness.Find("Canvas/UIMessageBoxPage"));
        Assert.Equal("CStateHome", AppInstance.CurrentState());

        Host.PressKey(KeyCode.Escape);
        Host.Frame();
        // OK switches to CStateLogin within the click's own frame, and the login state sends a
        // fresh login request at once.
        Harness.Click("Canvas/UIMessageBoxPage/OK");
        Assert.Equal("CStateLogin", AppInstance.CurrentState());
        Assert.Equal(1, server.Receive<CS_CMD_LOGIN>().cmd);
        // The lobby page is gone only after one more frame.
        Host.Frame();
        Assert.Null(Harness.Find("Canvas/UILobbyForVertical"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void NewMailOpensTheUnreadBoxAndOkOpensTheMailPage()
    {
        using var server = new TestServer();
        Harness.Login(server);
        // A mail status with nothing unread must not open the box. The room count reply sent after
        // it is a marker: once its count shows, the status before it has been handled too, as long
        // as replies are handled in order.
        server.Send("{\"cmd\":92,\"isHaveUnreadMail\":false,\"unreadMailCount\":0}");
        server.Send("{\"cmd\":56,\"body\":{\"gameid\":\"7\",\"roomList\":{\"count\":\"1\"}}}");
        Assert.True(Harness.Until(() => Harness.Text(Lobby + "Casino/Count") == "1"));
        Assert.Null(Harness.Find("Canvas/UIMessageBoxPage"));
        server.Send("{\"cmd\":92,\"isHaveUnreadMail\":true,\"unreadMailCount\":3}");
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UIMessageBoxPage") != null));
        Assert.Equal("KEY_UNREAD_MESSAGE_TITLE", Harness.Text("Canvas/UIMessageBoxPage/Title"));
        // The content key is followed by the unread count taken from the reply.
        Assert.Equal("KEY_UNREAD_MESSAGE_CONTENT 3", Harness.Text("Canvas/UIMessageBoxPage/Message"));
        // OK both sends the mailbox query (cmd 39) and swaps the box for the mail page.
        Harness.Click("Canvas/UIMessageBoxPage/OK");
        Assert.Equal(39, server.Receive<CS_CMD_QUERY_MAILBOX>().cmd);
        Assert.NotNull(Harness.Find("Canvas/UIMailPage"));
        Assert.Null(Harness.Find("Canvas/UIMessageBoxPage"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void SettingMailAndTransactionButtonsOpenTheirPages()
    {
        using var server = new TestServer();
        Harness.Login(server);
        // Runs the same checks for the horizontal and the vertical holders.
        foreach (string layout in new[] { "H/", "V/" })
        {
            Harness.Click(Lobby + layout + "Setting");
            Assert.Equal(("Ann", "7"), (Harness.Text("Canvas/UISettingPage/Name"), Harness.Text("Canvas/UISettingPage/Id")));
            // Each page is closed through UIManager, so the next layout's click opens it afresh.
            UIManager.ClosePage("UISettingPage");

            Harness.Click(Lobby + layout + "Transaction");
            Assert.Equal(67, server.Receive<CS_CMD_QUERY_TRANS_ALL>().cmd);
            server.Send("{\"cmd\":67,\"body\":{\"result\":true,\"info\":[{\"transdate\":\"d1\",\"dep\":\"100\",\"wd\":\"0\",\"wl\":\"-5\"}]}}");
            // One record in the reply makes two children: each record becomes a Record(Clone)
            // beside one other child already in the list.
            Assert.True(Harness.Until(() => Harness.Find("Canvas/UIBankRecordPage/List").transform.childCount == 2));
            Assert.Equal("-5", Harness.Text("Canvas/UIBankRecordPage/List/Record(Clone)/WinLose"));
            UIManager.ClosePage("UIBankRecordPage");
        }

        Harness.Click(Lobby + "H/Mail");
        // The horizontal mail button asks for the inbox.
        Assert.True(server.Receive<CS_CMD_QUERY_MAILBOX>().body.isInBox);
        server.Send("{\"cmd\":39,\"body\":{\"isInBox\":true,\"mailList\":[{\"mailid\":\"m1\",\"date\":\"d1\",\"title\":\"Hi\",\"information\":\"Text\"},{\"mailid\":\"m2\",\"title\":\"Yo\"}]}}");
        // Mail rows are named by mailid. Waiting for the last one, m2, means the whole list is
        // built.
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UIMailPage/List/m2") != null));
        Assert.Equal("Hi", Harness.Text("Canvas/UIMailPage/List/m1/Title"));
        UIManager.ClosePage("UIMailPage");
        // With Screen set to 2, the vertical mail button opens the vertical mail page. The key is
        // deleted in finally because PlayerPrefs outlive the test.
        PlayerPrefs.SetInt("Screen", 2);
        try
        {
            Harness.Click(Lobby + "V/Mail");
            Assert.NotNull(Harness.Find("Canvas/UIMailPageForVertical"));
            Assert.Equal(39, server.Receive<CS_CMD_QUERY_MAILBOX>().cmd);
        }
        finally
        {
            PlayerPrefs.DeleteKey("Screen");
        }
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void TilesShowTheirDownloadStateAndDownloadOnRequest()
    {
        using var server = new TestServer();
        Harness.Start();
        // Marks 1001 as downloaded between the start and the login reply, so the lobby builds its
        // tiles with it already in the list.
        LMMonoSingleton<GameManager>.GetInstance().AddDownloadedGame("1001");
        server.Receive();
        server.Send("{\"cmd\":1,\"body\":{\"result\":true,\"data\":{\"name\":\"Ann\",\"id\":\"7\"}}}");
        Assert.True(Harness.Until(() => Harness.Find(Lobby + "Games") != null));
        Host.Frame();
        string tile = Lobby + "Games/1000/";
        // Tile 1000 is not downloaded: its Need marker is on, while its Effect and the Download
        // holder's own flag are off.
        Assert.True(Active(tile + "Download/Need"));
        Assert.False(Active(tile + "Effect") || Active(tile + "Download"));
        Assert.True(Active(Lobby + "Games/1001/Effect"));
        Assert.True(Harness.Find(Lobby + "Games/1001/Effect").GetComponent<ParticleSystem>().isPlaying);

        UIDoItemDownScp item = Harness.Find(tile).GetComponent<UIDoItemDownScp>();
        bool called = false;
        // A request on a tile that is not downloaded is accepted. It switches the holder from Need
        // to Loading and starts at 0%.
        Assert.True(item.TryRequestDownload("", () => called = true));
        Assert.True(Active(tile + "Download") && Active(tile + "Download/Loading") && !Active(tile + "Download/Need"));
        Assert.Equal("0%", Harness.Text(tile + "Download/Loading/Text"));
        // After 1.5 s the shown percent sits near half of a fetch of about three seconds. The
        // lobby-wide progress text shows the same value as the tile.
        Host.Advance(1.5f);
        int shown = int.Parse(Harness.Text(tile + "Download/Loading/Text").TrimEnd('%'));
        Assert.InRange(shown, 40, 60);
        Assert.Equal(shown + "%", Harness.Text(Lobby + "Download/Progress/Text"));
        Assert.False(called);
        // At 3.1 s in total the fetch is done: the callback has run, the tile shows its effect and
        // the id is in the downloaded list.
        Host.Advance(1.6f);
        Assert.True(called);
        Assert.False(Active(tile + "Download"));
        Assert.True(Active(tile + "Effect"));
        Assert.Contains("1000", LMMonoSingleton<GameManager>.GetInstance().GetDownloadedGameList());
        // A tile that is already downloaded refuses a second request.
        Assert.False(item.TryRequestDownload("", () => { }));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void TileDownloadRules()
    {
        using var server = new TestServer();
        Harness.Login(server);
        // A tile whose name is no game id hides its download holder.
        GameObject games = Harness.Find(Lobby + "Games");
        // A copy of a real tile is renamed to an id the lobby has no game for. Its Download holder
        // is forced on so the check can see the lobby turn it off again.
        GameObject stray = Object.Instantiate(Harness.Find(Lobby + "Games/1000"), games.transform);
        stray.name = "1019";
        stray.transform.Find("Download").gameObject.SetActive(true);
        Host.Frame();
        Assert.False(stray.transform.Find("Download").gameObject.activeSelf);

        // A fetch outlasts its tile: the lobby shown again shows the tile downloading, then downloaded.
        Harness.Find(Lobby + "Games/1002").GetComponent<UIDoItemDownScp>().TryRequestDownload("", null);
        // Leaving for a room and coming back rebuilds the lobby while the fetch for 1002 keeps
        // running.
        server.Send("{\"cmd\":31,\"body\":{\"result\":true,\"gameid\":\"99\",\"roomid\":\"r1\"}}");
        Assert.True(Harness.Until(() => AppInstance.CurrentState() == "CStateGame"));
        server.Send("{\"cmd\":32,\"body\":{\"result\":true,\"jetton\":900,\"reason\":\"\"}}");
        Assert.True(Harness.Until(() => Harness.Find(Lobby + "Games/1002") != null));
        Host.Frame();
        // A fresh tile component, built after the return to the lobby.
        UIDoItemDownScp again = Harness.Find(Lobby + "Games/1002").GetComponent<UIDoItemDownScp>();
        Assert.True(again.IsDownloadAvailable());
        Assert.True(again.TryRequestDownload("", null));
        Host.Advance(3.1f);
        Assert.False(again.IsDownloadAvailable());
        // The list holds 1002 only once, so the fetch started before leaving and the request on
        // the new tile do not add it twice.
        Assert.Equal(new[] { "1002" }, LMMonoSingleton<GameManager>.GetInstance().GetDownloadedGameList());
    }
}
