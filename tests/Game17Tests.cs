/*
 * Drives the game 17 page, and the UIGame17NewRoot page entered as game 21, through scripted
 * server messages from a TestServer, then checks what the page shows, which sounds it plays and
 * what it sends back. Enter logs in and enters a room whose fixRoomPrivate carries the table
 * settings. Reply wraps a body as the privatedata of a cmd 11 game message. Sent takes the next
 * message the client sent, checks its game id and sub-command, and decodes its body. Each test
 * enters, spins through Spin or a reply, and then steps the clock with Host.Advance or
 * Harness.Until while asserting on objects under Root.
 */
using System.Linq;
using ClientProto;
using Dragons5Proto;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Game17Tests
{
    /// <summary>
    /// Every helper path is relative to this prefix, so "Spin" means Canvas/UIGame17Root/Spin.
    /// </summary>
    const string Root = "Canvas/UIGame17Root/";
    /// <summary>
    /// Three rows of five symbol names in the iLineBolck shape; every spin and free-spin reply in
    /// this class reuses this grid.
    /// </summary>
    const string Rows = "[{\"Symbol\":[\"A\",\"SC\",\"K\",\"SC\",\"Q\"]},{\"Symbol\":[\"RE\",\"J\",\"RE\",\"10\",\"9\"]},{\"Symbol\":[\"W\",\"PH\",\"KI\",\"FI\",\"TU\"]}]";

    /// <summary>Logs in and enters the room of that game; the room's private info is the table.</summary>
    internal static void Enter(TestServer server, string gameId, string page, string table)
    {
        Harness.Login(server);
        // The table is serialized into a JSON string rather than nested, because fixRoomPrivate
        // carries it as text; the page is then looked up under Canvas by the name passed in.
        server.Send("{\"cmd\":31,\"body\":{\"result\":true,\"gameid\":\"" + gameId + "\",\"roomid\":\"r1\",\"roomInfo\":{\"fixRoomPrivate\":" + System.Text.Json.JsonSerializer.Serialize(table) + "}}}");
        Assert.True(Harness.Until(() => Harness.Find("Canvas/" + page) != null));
        // One more frame after the page appears, so it has run once before the test clicks or
        // reads it.
        Host.Frame();
    }

    /// <summary>Sends a game message of that sub-command with the body as its private data.</summary>
    internal static void Reply(TestServer server, string gameId, int subcmd, string body)
    {
        // The body is serialized as a string inside privatedata, so callers write it as plain JSON
        // without escaping.
        server.Send("{\"cmd\":11,\"gameid\":\"" + gameId + "\",\"subcmd\":" + subcmd + ",\"body\":{\"privatedata\":" + System.Text.Json.JsonSerializer.Serialize(body) + "}}");
    }

    static T Sent<T>(TestServer server, int subcmd)
    {
        // Each call takes the next message the client sent, so every request a test provokes must
        // be read in order; if one is skipped, the following Sent reads the wrong message and
        // fails its sub-command check.
        CS_CMD_GAME_MESSAGE sent = server.Receive<CS_CMD_GAME_MESSAGE>();
        Assert.Equal("17", sent.gameid);
        Assert.Equal(subcmd, sent.subcmd);
        return JsonUtility.FromJson<T>(sent.body.privatedata);
    }

    /// <summary>
    /// activeInHierarchy means an object under a hidden parent counts as not shown; a path that
    /// finds nothing throws instead of returning false.
    /// </summary>
    static bool Active(string path) => Harness.Find(Root + path).activeInHierarchy;

    static bool CanSpin() => Harness.Find(Root + "Spin").GetComponent<Button>().interactable;

    /// <summary>
    /// Gathers Played from every AudioSource on the SoundManager, one-shots included, so a Contains
    /// check passes if the clip started at any point, on any source.
    /// </summary>
    static string[] Played() => Harness.Find("MonoSingletonRoot/SoundManager").GetComponents<AudioSource>().SelectMany(s => s.Played).ToArray();

    /// <summary>
    /// The null-conditional yields null when the Image has no sprite, rather than throwing.
    /// </summary>
    static string Sprite(string path) => Harness.Find(Root + path).GetComponent<Image>().sprite?.name;

    static void Spin(TestServer server, string result)
    {
        Harness.Click(Root + "Spin");
        CS_SUBS_GAME_START spin = Sent<CS_SUBS_GAME_START>(server, 1);
        // 2 and 9 are the betCnt and lineCnt that every test here passes to Enter, so the request
        // carries the table's settings.
        Assert.Equal(2, spin.iBet);
        Assert.Equal(9, spin.LineCount);
        // The button must already be locked when the request goes out, before any reply comes
        // back.
        Assert.False(CanSpin());
        Reply(server, "17", 1, result);
    }

    [Fact]
    public void FreeGameStartsWithTheDragonChoiceAndEndsWithItsTotalWin()
    {
        using var server = new TestServer();
        Enter(server, "17", "UIGame17Root", "{\"betCnt\":2,\"lineCnt\":9}");
        // 18 is the bet of 2 times the 9 lines.
        Assert.Equal("18", Harness.Text(Root + "GameText/TotalBet"));
        Assert.Equal("5,000", Harness.Text(Root + "PlayerInfo/Coin"));
        // A base spin that wins 40, has a small game and one free game.
        Spin(server, "{\"iLineBolck\":" + Rows + ",\"iTotalWinScore\":40,\"bHaveSmallGame\":true,\"freeGameTimes\":1,\"curJetton\":5040,\"periode\":7}");

        // The intro: spins locked, the bag shown over the reels and the win kept for 1.5 s.
        Assert.True(Harness.Until(() => Active("BigBag")));
        Assert.Equal("symbol11", Sprite("Reels/Cell1"));
        Assert.Equal("40", Harness.Text(Root + "GameText/Win"));
        // 2.1 s is past the 1.5 s the win is kept, so Win reads 0 afterwards while the frames and
        // the trigger sound show the intro is still running.
        Host.Advance(2.1f);
        Assert.Equal("0", Harness.Text(Root + "GameText/Win"));
        Assert.True(Active("FrameAni/Frame1") && Active("FrameAni/Frame3") && !Active("FrameAni/Frame2"));
        Assert.Contains("fivedragon_choose_trigger", Played());
        Assert.False(CanSpin());
        // Two more seconds end the bag; FreeTimes shows the freeGameTimes of 1 from the spin
        // reply.
        Host.Advance(2f);
        Assert.False(Active("BigBag"));
        Assert.True(Active("SelectDragon"));
        Assert.Equal("1", Harness.Text(Root + "GameText/FreeTimes"));
        Assert.Contains("fivedragon_choose_over", Played());

        Harness.Click(Root + "SelectDragon/Dragon3");
        // Dragon3 is sent as dragon 3 with sub-command 6; the reply's freeTimes of 2 then replaces
        // the count shown.
        Assert.Equal(3, Sent<CS_SUBS_GAME_SMALLGAME_SELECT_DRAGON>(server, 6).dragon);
        Reply(server, "17", 6, "{\"freeTimes\":2}");
        Assert.True(Harness.Until(() => !Active("SelectDragon")));
        Assert.Equal("2", Harness.Text(Root + "GameText/FreeTimes"));
        // Two free spins, curFreeTimes 1 and then 2 out of totalFreeTimes 2; the second reaches
        // the total and ends the free game.
        Reply(server, "17", 2, "{\"iLineBolck\":" + Rows + ",\"iTotalWinScore\":30,\"curFreeTimes\":1,\"totalFreeTimes\":2,\"curJetton\":5070}");
        Reply(server, "17", 2, "{\"iLineBolck\":" + Rows + ",\"iTotalWinScore\":20,\"curFreeTimes\":2,\"totalFreeTimes\":2,\"curJetton\":5090}");

        // The end: the free game's total shown, paid in, then common play again.
        Assert.True(Harness.Until(() => Active("FreeWin")));
        // 50 is the sum of the two free-spin wins, 30 and 20.
        Assert.Equal("50", Harness.Text(Root + "FreeWin/Total"));
        Assert.Contains("fivedragon_freegame_over", Played());
        Assert.True(Harness.Until(() => !Active("FreeWin")));
        // 90 is the base spin's 40 plus the free game's 50; the balance follows the last
        // curJetton, 5090.
        Assert.Equal("90", Harness.Text(Root + "GameText/Win"));
        Assert.Equal("5,090", Harness.Text(Root + "PlayerInfo/Coin"));
        Assert.True(CanSpin());
        Assert.True(Active("GameButton/SpinWin"));
        // Fails if any exception was logged during the whole sequence.
        Assert.Null(Debug.LastException);
    }

    static void Turn(TestServer server, int card, int count)
    {
        // Count is the running number of the tap (1, 2, 3 in these tests), and the request must
        // echo both the card position and that count.
        Harness.Click(Root + "Jackpot/Board/Card" + card);
        CS_SUBS_GAME_JACKPOT_TURNOVER_DRAGON turn = Sent<CS_SUBS_GAME_JACKPOT_TURNOVER_DRAGON>(server, 5);
        Assert.Equal(card, turn.pos);
        Assert.Equal(count, turn.count);
    }

    /// <summary>
    /// Each card's Animator records the bools the page sets; the names BackDefalut and StartTurn
    /// are the ones the page uses.
    /// </summary>
    static Animator Card(int card) => Harness.Find(Root + "Jackpot/Board/Card" + card).GetComponent<Animator>();

    [Fact]
    public void JackpotBoardTurnsCardsSparklesPairsAndPaysTheWinningDragon()
    {
        using var server = new TestServer();
        Enter(server, "17", "UIGame17Root", "{\"betCnt\":2,\"lineCnt\":9}");
        // A spin that wins 10 and opens the jackpot board.
        Spin(server, "{\"iLineBolck\":" + Rows + ",\"iTotalWinScore\":10,\"bHaveJackpot\":true,\"curJetton\":4990}");

        // The intro: the win kept for a pause, the red envelopes framed, then the card board with
        // every card closed and lit.
        Assert.True(Harness.Until(() => Harness.Text(Root + "GameText/Win") == "10"));
        // While the win still shows 10, the envelope frame is not yet up; it appears only after a
        // pause.
        Assert.False(Active("FrameAni/Frame5"));
        Assert.True(Harness.Until(() => Active("FrameAni/Frame5")));
        Assert.True(Active("FrameAni/Frame7") && !Active("FrameAni/Frame1"));
        Assert.Contains("fivedragon_gamble_trigger", Played());
        Assert.True(Harness.Until(() => Active("Jackpot")));
        // The win is reset to 0 once the board opens, and spins stay locked.
        Assert.Equal("0", Harness.Text(Root + "GameText/Win"));
        Assert.False(CanSpin());
        // Card4 is checked as a sample closed card: dragon0 face, BackDefalut set and its light
        // on.
        Assert.Equal("dragon0", Sprite("Jackpot/Board/Card4"));
        Assert.True(Card(4).GetBool("BackDefalut") && Active("Jackpot/Board/Card4/Light"));

        // A tap asks for the card and darkens the board; the server's card is turned up.
        Turn(server, 4, 1);
        // The tap darkens the board before any reply arrives, so Card0's light is already off.
        Assert.False(Active("Jackpot/Board/Card0/Light"));
        Reply(server, "17", 5, "{\"pos\":4,\"count\":1,\"dragon\":2}");
        // The reply's dragon 2 sets the face of card 4; after the turn, the closed cards light up
        // again but the open card 4 does not.
        Assert.True(Harness.Until(() => Sprite("Jackpot/Board/Card4") == "dragon2"));
        Assert.True(Card(4).GetBool("StartTurn"));
        Assert.True(Active("Jackpot/Board/Card0/Light") && !Active("Jackpot/Board/Card4/Light"));
        Assert.Contains("fivedragon_gamble_turn", Played());

        Turn(server, 7, 2);
        Reply(server, "17", 5, "{\"pos\":7,\"count\":2,\"dragon\":2}");
        // A second dragon 2 makes both matching cards sparkle; closed Card0 does not.
        Assert.True(Harness.Until(() => Active("Jackpot/Board/Card7/Sparkle")));
        Assert.True(Active("Jackpot/Board/Card4/Sparkle") && !Active("Jackpot/Board/Card0/Sparkle"));

        // The third dragon wins: its panel, then the payout into the texts and the balance.
        Turn(server, 9, 3);
        // The third matching dragon carries winDragon 2, jackpotWin 500 and the new balance.
        Reply(server, "17", 5, "{\"pos\":9,\"count\":3,\"dragon\":2,\"winDragon\":2,\"jackpotWin\":500,\"curJetton\":5490}");
        Assert.True(Harness.Until(() => Active("Jackpot/Board/WinRoot")));
        Assert.Equal("dragon_title2", Sprite("Jackpot/Board/WinRoot/Title"));
        Assert.Equal("dragon2", Sprite("Jackpot/Board/WinRoot/Icon"));
        Assert.True(Harness.Until(() => Harness.Text(Root + "Jackpot/Win") == "500"));
        // 510 is the spin's 10 plus the jackpot's 500; the same sum later shows in GameText/Win.
        Assert.Equal("510", Harness.Text(Root + "Jackpot/Total"));
        Assert.Contains("fivedragon_gamble_win", Played());
        Assert.True(Harness.Until(() => !Active("Jackpot")));
        Assert.Equal("510", Harness.Text(Root + "GameText/Win"));
        Assert.Equal("5,490", Harness.Text(Root + "PlayerInfo/Coin"));
        // Spins unlock only after the board has closed.
        Assert.True(CanSpin());
        Assert.Null(Debug.LastException);
    }

    /// <summary>
    /// Record items start at the third child of RecordPage, so item i is child 2 + i.
    /// </summary>
    static Transform Item(int i) => Harness.Find(Root + "RecordPage").transform.GetChild(2 + i);

    static string Info(Transform item, string child) => item.Find(child).GetComponent<Text>().text;

    [Fact]
    public void RoundRecordShowsEachPartWithIconsWinLinesAndTexts()
    {
        using var server = new TestServer();
        Enter(server, "17", "UIGame17Root", "{\"betCnt\":2,\"lineCnt\":9}");
        // A spin with periode 77; the record query must ask for room r1 and this periode.
        Spin(server, "{\"iLineBolck\":" + Rows + ",\"periode\":77,\"curJetton\":4982}");
        // The test waits for spins to unlock so the round has ended before it opens the record.
        Assert.True(Harness.Until(CanSpin));
        Harness.Click(Root + "RecordButton");
        CS_SUBS_QUERY_ROOM_HISTROY_DETAIL query = Sent<CS_SUBS_QUERY_ROOM_HISTROY_DETAIL>(server, 17);
        Assert.Equal("r1", query.body.roomId);
        Assert.Equal(77, query.body.periode);
        // The values checked below come from this body: te 20 gives the base win, the fg tw values
        // 15 and 5 add up to the free-spin bonus of 20, tcfs 2 gives the free game count, gr w 40
        // the gamble win and jp w 300 the jackpot win.
        Reply(server, "17", 17, "{\"cmd\":17,\"body\":{\"recode\":{\"bet\":2,"
            + "\"bg\":{\"lb\":[\"A-K-Q-J-10\",\"A-A-W-9-PH\",\"K-A-Q-A-J\"],\"wo\":[\"0-A-10-1-1\",\"2-K-5-0-1\"],\"te\":20},"
            + "\"fg\":[{\"cfs\":1,\"tcfs\":2,\"lb\":[\"A-K-Q-J-10\",\"A-A-W-9-PH\",\"K-A-Q-A-J\"],\"wo\":[\"1-A-5-0-1\"],\"tw\":15,\"rt\":2,\"bsg\":true},"
            + "{\"cfs\":2,\"tcfs\":2,\"lb\":[\"A-K\"],\"wo\":[],\"tw\":5}],"
            + "\"gr\":[{\"c\":1,\"w\":40}],\"jp\":{\"e\":2,\"w\":300,\"c\":[2,1,2,0,0,2,0,0,0,0,0,0]}}}}");
        Assert.True(Harness.Until(() => Active("RecordPage")));

        // Base spin: icons, line 0 drawn through the A, A and wild up to the miss, line 2 capped
        // at its first column in the next colour, and the round's other wins added up.
        Transform base0 = Item(0);
        Assert.Equal("symbol5", base0.Find("Icon5").GetComponent<Image>().sprite.name);
        Assert.Equal("symbol12", base0.Find("Icon7").GetComponent<Image>().sprite.name);
        Assert.True(base0.Find("Line4/In").gameObject.activeSelf && base0.Find("Line4/Out").gameObject.activeSelf);
        // Line7 shows 0 in red and Line0 shows 2 in the next colour, one number per line in wo.
        Assert.Equal("0", Info(base0, "Line7/Num"));
        Assert.False(base0.Find("Line10/In").gameObject.activeSelf);
        Assert.Equal("2", Info(base0, "Line0/Num"));
        Assert.Equal(new Color(1f, 0f, 0f), base0.Find("Line7/Num").GetComponent<Text>().color);
        Assert.Equal(new Color(1f, 0.92f, 0f), base0.Find("Line0/Num").GetComponent<Text>().color);
        Assert.Equal("KEY_GAME17_RECORDS_BASE_GAME_TITLE", Info(base0, "Title"));
        // Texts show the key followed by its value, so the key names are compared as they appear;
        // the line appends follow the win, in wo order.
        Assert.Equal("KEY_GAME17_RECORDS_BASEGAME_WIN 20, KEY_GAME17_RECORDS_WIN_APPEND_LINE 0, KEY_GAME17_RECORDS_WIN_APPEND_LINE 2", Info(base0, "Info0"));
        Assert.Equal("KEY_GAME17_RECORDS_BASEGAME_FREESPIN_BONUS 20", Info(base0, "Info1"));
        Assert.Equal("KEY_GAME17_RECORDS_BASEGAME_FREEGAMECOUNT 2", Info(base0, "Info2"));
        Assert.Equal("KEY_GAME17_RECORDS_GAMBLE_WIN 40", Info(base0, "Info3"));
        Assert.Equal("KEY_GAME17_RECORDS_JACKPOT_WIN 300", Info(base0, "Info4"));

        Transform free = Item(1);
        // The title pairs cfs 1 with tcfs 2.
        Assert.Equal("KEY_GAME17_RECORDS_FREEGAME_TITLE 1/2", Info(free, "Title"));
        Assert.Equal("KEY_GAME17_RECORDS_FREEGAME_WIN 15, KEY_GAME17_RECORDS_WIN_APPEND_LINE 1", Info(free, "Info1"));
        Assert.Equal("KEY_GAME17_RECORDS_FREEGAME_REDENVELOPETIMES 2", Info(free, "Info2"));
        Assert.Equal("KEY_GAME17_RECORDS_FREEGAME_ANOTHERTIMES 1", Info(free, "Info3"));
        // Item 2 stays hidden even though a second fg entry exists.
        Assert.False(Item(2).gameObject.activeSelf);

        Transform gamble = Item(3);
        Assert.Equal("gamble1", gamble.Find("Icon0").GetComponent<Image>().sprite.name);
        Assert.Equal("KEY_GAME17_RECORDS_GAMBLE_WIN 40", Info(gamble, "Info0"));

        Transform jackpot = Item(4);
        Assert.Equal("dragon1", jackpot.Find("Icon1").GetComponent<Image>().sprite.name);
        // Only Icon5's Select marker is on; Icon1 shows dragon1 without it.
        Assert.True(jackpot.Find("Icon5/Select").gameObject.activeSelf && !jackpot.Find("Icon1/Select").gameObject.activeSelf);
        Assert.Equal("KEY_GAME17_RECORDS_JACKPOT_WINTYPE KEY_GAME17_JACKPOT_1", Info(jackpot, "Info0"));
        Assert.Equal("KEY_GAME17_RECORDS_JACKPOT_WIN_AMOUNT 300", Info(jackpot, "Info1"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void Game17NewShowsTheFreeSpinBannersAndKeepsItsRuleViewsInStep()
    {
        // Game 21 uses UIGame17NewRoot, so this test builds its own prefix instead of Root.
        const string New = "Canvas/UIGame17NewRoot/";
        using var server = new TestServer();
        Enter(server, "21", "UIGame17NewRoot", "{\"bIsOpenGamble\":false}");
        // Sub-command 6 with freeTimes 8 shows Lianhua at once; Mulite and LianhuaV follow only
        // after oo.cax seconds.
        Reply(server, "21", 6, "{\"freeTimes\":8}");
        Assert.True(Harness.Until(() => Harness.Find(New + "Lianhua").activeSelf));
        Assert.False(Harness.Find(New + "Mulite").activeSelf);
        Host.Advance(oo.cax);
        Assert.True(Harness.Find(New + "Mulite").activeSelf && Harness.Find(New + "LianhuaV").activeSelf);
        // An empty sub-command 1 reply ends the frame animation.
        Reply(server, "21", 1, "{}");
        Assert.True(Harness.Until(() => !Harness.Find(New + "FrameAni").activeSelf));

        // The rule page: no gamble pages in this room, both dragon views from page 0, and the page
        // shown carried over when the screen turns.
        Harness.Click(New + "RuleButton");
        Assert.Null(Harness.Find(New + "RulePage/Gamble"));
        Assert.Null(Harness.Find(New + "RulePage/GambleV"));
        Assert.True(Harness.Find(New + "RulePage/DragonsV/Page0").activeSelf);
        // Two Next clicks leave the landscape view on Page2; after the turn to portrait, DragonsV
        // must show the same page.
        Harness.Click(New + "RulePage/Dragons/Next");
        Harness.Click(New + "RulePage/Dragons/Next");
        try
        {
            Screen.orientation = UnityEngine.ScreenOrientation.Portrait;
            Host.Frame();
            Assert.True(Harness.Find(New + "RulePage/DragonsV/Page2").activeSelf);
            // Prev in portrait goes to Page1, and the landscape view must show Page1 after turning
            // back.
            Harness.Click(New + "RulePage/DragonsV/Prev");
            Screen.orientation = UnityEngine.ScreenOrientation.LandscapeLeft;
            Host.Frame();
            Assert.True(Harness.Find(New + "RulePage/Dragons/Page1").activeSelf);
        }
        finally
        {
            // Resets the orientation even when an assertion throws, so later tests start in
            // landscape.
            Screen.orientation = UnityEngine.ScreenOrientation.LandscapeLeft;
        }
        Harness.Click(New + "RulePage/CloseV");
        Assert.False(Harness.Find(New + "RulePage").activeSelf);
        Assert.Contains("fivedragon_click", Played());
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void FreeGamesLeftReturnToTheDragonChoiceAndAKickWaitsForTheSequence()
    {
        using var server = new TestServer();
        Enter(server, "17", "UIGame17Root", "{\"betCnt\":2,\"lineCnt\":9}");
        Spin(server, "{\"iLineBolck\":" + Rows + ",\"bHaveSmallGame\":true,\"freeGameTimes\":2}");
        Assert.True(Harness.Until(() => Active("SelectDragon")));
        Harness.Click(Root + "SelectDragon/Dragon0");
        Sent<CS_SUBS_GAME_SMALLGAME_SELECT_DRAGON>(server, 6);
        Reply(server, "17", 6, "{\"freeTimes\":1}");
        // A kick during the free-game sequence sends nothing yet.
        Reply(server, "17", 8, "{\"bMustOut\":true}");
        Assert.True(server.Silent());
        // The free spin's freeGameTimes of 1 returns to the dragon choice instead of the FreeWin
        // panel.
        Reply(server, "17", 2, "{\"iLineBolck\":" + Rows + ",\"curFreeTimes\":1,\"totalFreeTimes\":1,\"freeGameTimes\":1}");
        Assert.True(Harness.Until(() => Active("SelectDragon")));
        Assert.False(Active("FreeWin"));
        Assert.Equal("1", Harness.Text(Root + "GameText/FreeTimes"));
        // The back-lobby request is sent only once the sequence has reached the choice again.
        Assert.Equal((int)CommandCode.CMD_ROOM_BACKLOBBY, server.Receive<CS_CMD_ROOM_BACKLOBBY>().cmd);
    }

    [Fact]
    public void CardTapsWaitForTheServerAndSkipOpenCardsAndAKickInCommonPlayLeavesAtOnce()
    {
        using var server = new TestServer();
        Enter(server, "17", "UIGame17Root", "{\"betCnt\":2,\"lineCnt\":9}");
        // In common play the kick sends back-lobby at once, and the test then keeps playing.
        Reply(server, "17", 8, "{\"bMustOut\":true}");
        Assert.Equal((int)CommandCode.CMD_ROOM_BACKLOBBY, server.Receive<CS_CMD_ROOM_BACKLOBBY>().cmd);
        Spin(server, "{\"iLineBolck\":" + Rows + ",\"bHaveJackpot\":true}");
        Assert.True(Harness.Until(() => Active("Jackpot")));
        Turn(server, 4, 1);
        // A tap on another card while card 4's reply is pending sends nothing.
        Harness.Click(Root + "Jackpot/Board/Card5");
        Assert.True(server.Silent());
        Reply(server, "17", 5, "{\"pos\":4,\"count\":1,\"dragon\":3}");
        Assert.True(Harness.Until(() => Sprite("Jackpot/Board/Card4") == "dragon3"));
        // A tap on an already open card is ignored; Card5 is then accepted as tap 2.
        Harness.Click(Root + "Jackpot/Board/Card4");
        Assert.True(server.Silent());
        Turn(server, 5, 2);
    }

    [Fact]
    public void Game17NewRulePageKeepsTheGamblePagesWhenTheRoomOffersTheGamble()
    {
        using var server = new TestServer();
        // With bIsOpenGamble true, both gamble rule pages stay, unlike the game 21 test above
        // where they are absent.
        Enter(server, "21", "UIGame17NewRoot", "{\"bIsOpenGamble\":true}");
        Harness.Click("Canvas/UIGame17NewRoot/RuleButton");
        Assert.NotNull(Harness.Find("Canvas/UIGame17NewRoot/RulePage/Gamble"));
        Assert.NotNull(Harness.Find("Canvas/UIGame17NewRoot/RulePage/GambleV"));
    }
}
