/*
 * Drives the Gaple table page (game 42) with scripted server replies and checks its table layout,
 * hand, pip tracker, seats, profile popup and result page. Enter logs in and enters room g1. Reply
 * turns ' into " and wraps the body as the privatedata of a cmd 11 message. Status sends the
 * sub-command 6 table snapshot; C builds one chain tile entry; Result builds a sub-command 4
 * result. Tests move the clock with Host.Advance and drag tiles with Host.Drag. They then read
 * positions, sprites and texts from the page, and the plays the client sends back to the
 * TestServer.
 */
using System.Linq;
using System.Text.Json;
using ClientProto;
using GAPLEProto;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Game 42 (Gaple): the table page driven by the server's replies.</summary>
public class Game42Tests
{
    const string Page = "Canvas/UIGame42Root/";
    /// <summary>
    /// The landscape table's content; ContentV holds the portrait copy checked once below.
    /// </summary>
    const string H = Page + "Table/ContentH/";

    /// <summary>Logs in (account "7") and enters game 42; its page has run Start.</summary>
    static void Enter(TestServer server)
    {
        Harness.Login(server);
        server.Send("{\"cmd\":31,\"body\":{\"result\":true,\"gameid\":\"42\",\"roomid\":\"g1\"}}");
        Assert.True(Harness.Until(() => Harness.Find(Page) != null));
        Host.Frame();
    }

    /// <summary>A game-42 reply; the body is written with ' for ".</summary>
    static void Reply(TestServer server, int subcmd, string body)
    {
        // Every ' becomes " before serializing, so bodies are written without escapes; a body can
        // therefore never contain a literal '.
        server.Send("{\"cmd\":11,\"gameid\":\"42\",\"subcmd\":" + subcmd + ",\"body\":{\"privatedata\":" + JsonSerializer.Serialize(body.Replace('\'', '"')) + "}}");
    }

    /// <summary>
    /// One chain entry: a tile value and its connectType.
    /// </summary>
    static string C(int card, int type) => "{'card':" + card + ",'connectType':" + type + "}";

    /// <summary>The table: Ann (me, chair 0, the hand given), Bob (chair 1, lacking 3 1 5), Cid (chair 2), chair 3 empty.</summary>
    static void Status(TestServer server, string hand, string mid, string left = "[]", string right = "[]", string notice = "null")
    {
        // isHidden is true only when mid is the literal "null". Ann's playerid "7" is the login
        // account, which makes chair 0 mine. myAllPackageMoney 9000 is the total the profile shows
        // later.
        Reply(server, 6, "{'chairStatusList':[" +
            "{'charId':0,'bIsSet':true,'playerid':'7','playerNickName':'Ann','icon':3,'totalJetton':5000,'cardCount':7,'isPlaying':true,'holeCards':" + hand + "}," +
            "{'charId':1,'bIsSet':true,'playerid':'8','playerNickName':'Bob','icon':4,'totalJetton':1200,'cardCount':6,'isPlaying':true,'lackPoints':[3,1,5]}," +
            "{'charId':2,'bIsSet':true,'playerid':'9','playerNickName':'Cid','icon':5,'totalJetton':800,'cardCount':7,'isPlaying':true}," +
            "{'charId':3,'bIsSet':false}]," +
            "'isHidden':" + (mid == "null" ? "true" : "false") + ",'midCard':" + mid + ",'leftCards':" + left + ",'rightCards':" + right +
            ",'myAllPackageMoney':9000,'noticeBet':" + notice + "}");
    }

    static GameObject Go(string path) => Harness.Find(path);
    /// <summary>The shown tile of that value on the landscape table (hidden pooled ones keep their names).</summary>
    static GameObject Laid(string name) => Go(H).transform.Cast<Transform>().Select(t => t.gameObject).FirstOrDefault(g => g.name == name && g.activeSelf);
    /// <summary>
    /// Casts to RectTransform, so it throws on a plain Transform or a missing object.
    /// </summary>
    static Vector2 At(string path) => ((RectTransform)Go(path).transform).anchoredPosition;
    /// <summary>
    /// Checks for null first, so a missing object counts as not shown.
    /// </summary>
    static bool Shown(string path) => Go(path) != null && Go(path).activeInHierarchy;
    static string[] Played() => LMMonoSingleton<SoundManager>.GetInstance().GetComponents<AudioSource>().SelectMany(a => a.Played).ToArray();

    [Fact]
    public void TableSnapshotLaysOutTheChainAndTheTrackerCountsWhatIsLeft()
    {
        using var server = new TestServer();
        Enter(server);
        // Mid double 66, six tiles on the left line and six on the right.
        Status(server, "[1,16,22,33,36,45,55]", C(66, 1),
            "[" + C(46, 2) + "," + C(44, 1) + "," + C(24, 2) + "," + C(23, 2) + "," + C(13, 2) + "," + C(12, 2) + "]",
            "[" + C(56, 2) + "," + C(25, 2) + "," + C(15, 2) + "," + C(35, 2) + "," + C(34, 2) + "," + C(26, 2) + "]");
        Assert.True(Harness.Until(() => Go(H + "66") != null));

        // The mid double stands at the centre; the left line steps left (a double standing, one unit)
        // and turns up; the right line steps right and turns down.
        Assert.Equal(Vector2.zero, At(H + "66"));
        Assert.Equal(new Vector2(32, 64), ((RectTransform)Go(H + "66").transform).sizeDelta);
        // Worked step: the standing double is 32 wide and a lying tile 64, so 46 sits at -(16 +
        // 32) = -48, and the standing 44 at -48 - 32 - 16 = -96.
        Assert.Equal(new Vector2(-48, 0), At(H + "46"));
        Assert.Equal(new Vector2(-96, 0), At(H + "44"));
        Assert.Equal(new Vector2(32, 64), ((RectTransform)Go(H + "44").transform).sizeDelta);
        // The left line turns after 13 at -272: 12 goes up to (-288, 48), standing; the right line
        // ends with 34 at 304 and 26 turns down to (320, -48).
        Assert.Equal(new Vector2(-272, 0), At(H + "13"));
        Assert.Equal(new Vector2(-288, 48), At(H + "12"));
        Assert.Equal(new Vector2(32, 64), ((RectTransform)Go(H + "12").transform).sizeDelta);
        Assert.Equal(new Vector2(304, 0), At(H + "34"));
        Assert.Equal(new Vector2(320, -48), At(H + "26"));
        Assert.Equal(new Vector2(-288, 48), At(Page + "Table/ContentV/12"));
        Assert.True(Shown(H + "12/Front") && !Shown(H + "12/Mask"));
        Image tens = Go(H + "46/Front/Tens").GetComponent<Image>();
        Assert.Equal("g42_point_3", tens.sprite.name);
        // Tile 1 in the hand has its Tens image disabled, unlike tile 46 on the table.
        Assert.False(Go(Page + "Seat0/Hand/Drag/1/Front/Tens").GetComponent<Image>().enabled);

        // Pips seen in the hand and on the table: 6 seven times, 0 once (tile 01), 4 six times.
        Assert.Equal("1", Harness.Text(Page + "Table/Tracker/Root/P6/Count/Change"));
        // Change shows the new count first; after 1.6 s the Count text shows it as well.
        Host.Advance(1.6f);
        Assert.Equal("1", Harness.Text(Page + "Table/Tracker/Root/P6/Count"));
        Assert.Equal("7", Harness.Text(Page + "Table/Tracker/Root/P0/Count"));
        Assert.Equal("2", Harness.Text(Page + "Table/Tracker/Root/P4/Count"));
        Assert.Equal(new Vector2(12, 0), At(Page + "Table/Tracker/Root"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void HandMarksPlayableTilesReordersByDragAndPlaysATileDroppedOnTheTable()
    {
        using var server = new TestServer();
        Enter(server);
        const string Hand = Page + "Seat0/Hand/Drag/";
        Status(server, "[16,23,1,45,55,22,33]", C(66, 1));
        Assert.True(Harness.Until(() => Go(Hand + "16") != null));
        // One frame after the hand appears, before its slots are read.
        Host.Frame();
        // Slot i at local (40 + 70i, 0); the hand sits at (-280, -300).
        Assert.Equal(new Vector2(180, 0), At(Hand + "1"));

        // Below the lift height a drag reorders: tile 1 dropped on the second slot (by world x) goes second.
        Assert.True(Host.Drag(Go(Hand + "1"), new Vector2(-100, -300), new Vector2(-150, -300)));
        Host.Advance(0.5f);
        Assert.Equal(new Vector2(40, 0), At(Hand + "16"));
        Assert.Equal(new Vector2(110, 0), At(Hand + "1"));
        Assert.Equal(new Vector2(180, 0), At(Hand + "23"));
        // A reorder alone sends nothing.
        Assert.True(server.Silent());

        // My turn with 6 at both ends: tiles with a 6 are lit, the others dimmed.
        Reply(server, 2, "{'iCharId':0,'isFirst':false,'leftPoint':6,'rightPoint':6}");
        Assert.True(Harness.Until(() => Shown(Hand + "23/Mask")));
        Assert.False(Shown(Hand + "16/Mask"));

        // Dropped nearer the right end (on the landscape layout), tile 16 flies there and the play is sent.
        Assert.True(Host.Drag(Go(Hand + "16"), new Vector2(-240, -300), new Vector2(30, 60)));
        CS_CMD_GAME_MESSAGE sent = server.Receive<CS_CMD_GAME_MESSAGE>();
        Assert.Equal("42", sent.gameid);
        Assert.Equal(3, sent.subcmd);
        CS_SUBS_SEND_BET bet = JsonUtility.FromJson<CS_SUBS_SEND_BET>(sent.body.privatedata);
        Assert.Equal(16, bet.card);
        // Dropped right of the centre, so isLeft is false.
        Assert.False(bet.isLeft);
        // 48 = the mid double's half width 16 plus the lying tile's half width 32.
        Assert.Equal(new Vector2(48, 0), ((RectTransform)Laid("16").transform).anchoredPosition);
        Assert.True(Laid("16").transform.Find("Front").gameObject.activeSelf && !Laid("16").transform.Find("Light").gameObject.activeSelf);
        Assert.Equal("g42_point_5", Laid("16").transform.Find("Front/Tens").GetComponent<Image>().sprite.name); // reversed: 6 faces the 6
        Assert.False(Shown(Hand + "16"));
        Assert.Contains("game_turn", Played());
        Host.Advance(0.5f); // the order left is sent once the hand has closed the gap
        // After the hand has closed the gap, hav() returns the remaining order, with tile 1 first
        // as the earlier drag left it.
        Assert.Equal(new[] { 1, 23, 45, 55, 22, 33 }, UIGame42Root.Instance.hav());
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void APlayIsSentAlsoWhenAnotherTileIsTakenUpWhileTheHandClosesTheGap()
    {
        using var server = new TestServer();
        Enter(server);
        const string Hand = Page + "Seat0/Hand/Drag/";
        Status(server, "[16,26,1,45,55,22,33]", C(66, 1));
        Assert.True(Harness.Until(() => Go(Hand + "26") != null));
        Host.Frame();
        Reply(server, 2, "{'iCharId':0,'isFirst':false,'leftPoint':6,'rightPoint':6}");
        Assert.True(Harness.Until(() => Shown(Hand + "1/Mask")));

        Assert.True(Host.Drag(Go(Hand + "16"), new Vector2(-240, -300), new Vector2(30, 60)));
        Host.Advance(0.33f); // the tile's 0.2 s flight is over, the hand's 0.2 s slide is not
        // Tile 26 sits in slot 1 at world x -170; taking it up mid-slide must not lose the pending
        // play: the next message is still card 16.
        Assert.True(Host.Drag(Go(Hand + "26"), new Vector2(-170, -300), new Vector2(-170, -300)));
        Assert.Equal(16, JsonUtility.FromJson<CS_SUBS_SEND_BET>(server.Receive<CS_CMD_GAME_MESSAGE>().body.privatedata).card);
    }

    [Fact]
    public void AnotherPlayersPlayFliesFromTheirSeatOntoTheChainWithItsSound()
    {
        using var server = new TestServer();
        Enter(server);
        Status(server, "[16,23,1,45,55,22,33]", C(66, 1));
        Assert.True(Harness.Until(() => Go(H + "66") != null));
        // The count comes from Bob's cardCount of 6 and drops to the reply's leftCardCount of 5.
        Assert.Equal("6", Harness.Text(Page + "Seat1/Hand/Count/Bg/Num"));
        // Captured before the play because the flying object is renamed to the tile it carries and
        // could not be found by this name afterwards.
        GameObject fly = Go(H + "CardFlyH"); // renamed to the tile it carries

        Reply(server, 3, "{'iCharId':1,'card':56,'isLeft':false,'leftCardCount':5,'midCard':" + C(66, 1) + ",'leftCards':[],'rightCards':[" + C(56, 3) + "]}");
        Assert.True(Harness.Until(() => fly.activeSelf));
        Assert.Contains("poker_play", Played());
        // Tile 56 stays face down until its flight ends; after 2 s it lies at (48, 0) on the
        // right, like tile 16 in the hand test.
        Assert.False(Shown(H + "56/Front"));
        Assert.Equal("5", Harness.Text(Page + "Seat1/Hand/Count/Bg/Num"));
        Host.Advance(2f);
        Assert.False(fly.activeSelf);
        Assert.Equal(new Vector2(48, 0), At(H + "56"));
        Assert.True(Shown(H + "56/Front"));
        Assert.False(Go(Page + "Seat1/Hand/Count/Fly").activeSelf); // the seat's fly card, put at its counter
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void DeckTrackerOpensAPipsTilesAndClosesOnTheMask()
    {
        using var server = new TestServer();
        Enter(server);
        const string T = Page + "Table/Tracker/";
        Status(server, "[16,23,1,45,55,22,33]", C(66, 1), "[" + C(46, 2) + "]");
        Assert.True(Harness.Until(() => Go(H + "46") != null));

        Harness.Click(T + "Root/P6");
        Assert.True(Shown(T + "Root/info") && Shown(T + "Mask"));
        // Only the tapped pip's select image is enabled.
        Assert.True(Go(T + "Root/roo_select/S6").GetComponent<Image>().enabled);
        Assert.False(Go(T + "Root/roo_select/S5").GetComponent<Image>().enabled);
        // The pip's seven tiles: those on the table dimmed, those still in hands (mine or not) lit.
        Transform info = Go(T + "Root/info").transform;
        Assert.Equal(new[] { "6", "16", "26", "36", "46", "56", "66" }, Enumerable.Range(0, 7).Select(i => info.GetChild(i).name));
        // Only 46 and 66, which lie on the table, are masked; 16 in my hand and the tiles in other
        // hands stay lit.
        Assert.Equal(new[] { false, false, false, false, true, false, true }, Enumerable.Range(0, 7).Select(i => info.GetChild(i).Find("Mask").gameObject.activeSelf));

        // Tapping the mask closes the info and clears the highlight.
        Harness.Click(T + "Mask");
        Assert.False(Shown(T + "Root/info") || Shown(T + "Mask"));
        Assert.False(Go(T + "Root/roo_select/S6").GetComponent<Image>().enabled);
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void ATrackerCountThatComesBackDuringItsSlideEndsOnTheCountSent()
    {
        using var server = new TestServer();
        Enter(server);
        const string Count = Page + "Table/Tracker/Root/P6/Count";
        Status(server, "[16,23,1,45,55,22,33]", C(66, 1));
        Assert.True(Harness.Until(() => Go(H + "66") != null));
        Host.Advance(1.6f);
        // 5 = 8 - 3: the pip 6 appears eight times in the set, a double counting twice, and the
        // hand's 16 plus the mid 66 show three of them.
        Assert.Equal("5", Harness.Text(Count));

        Status(server, "[16,23,1,45,55,22,33]", C(66, 1), "[" + C(46, 2) + "]");
        // Adding 46 to the left line brings the count to 4; the next snapshot removes it again
        // while the first slide is still running.
        Assert.True(Harness.Until(() => Harness.Text(Count + "/Change") == "4"));
        Status(server, "[16,23,1,45,55,22,33]", C(66, 1));
        Assert.True(Harness.Until(() => Harness.Text(Count + "/Change") == "5"));
        Host.Advance(1.6f);
        // The slide ends on the last count sent, not on the 4 it passed through.
        Assert.Equal("5", Harness.Text(Count));
    }

    [Fact]
    public void SeatsShowLackingPipsTalkAndTheProfilePopup()
    {
        using var server = new TestServer();
        Enter(server);
        const string Bob = Page + "Seat1/";
        Status(server, "[16,23,1,45,55,22,33]", C(66, 1));
        Assert.True(Harness.Until(() => Shown(Bob + "Lack")));

        // Bob lacks 3, 1 and 5: sorted, one image each, centred in a row of up to four.
        Assert.Equal(new[] { "g42_lack_1", "g42_lack_3", "g42_lack_5" }, Enumerable.Range(0, 3).Select(i => Go(Bob + "Lack/L" + i).GetComponent<Image>().sprite.name));
        Assert.Equal(new[] { -32f, 0f, 32f }, Enumerable.Range(0, 3).Select(i => At(Bob + "Lack/L" + i).x));
        Assert.False(Shown(Bob + "Lack/L3"));

        // Talk: text in Bob's bubble, an emoticon (like/dislike, type 0) in Cid's.
        server.Send("{\"cmd\":17,\"body\":{\"playerId\":\"8\",\"content\":{\"type\":1,\"tent\":\"Good game\"}}}");
        server.Send("{\"cmd\":17,\"body\":{\"playerId\":\"9\",\"content\":{\"type\":0,\"tent\":\"like\"}}}");
        Assert.True(Harness.Until(() => Shown(Page + "Seat2/Talk")));
        Assert.Equal("Good game", Harness.Text(Bob + "Talk/Word"));
        Assert.False(Shown(Bob + "Talk/Emotion"));
        Assert.Equal("like_01", Go(Page + "Seat2/Talk/Emotion").GetComponent<Image>().sprite.name);
        // The emoticon animates two frames, starting from like_01.
        Assert.Equal(2, Go(Page + "Seat2/Talk/Emotion").GetComponent<UISpriteAnimation>().SpriteFrames.Count);
        Host.Advance(3.2f);
        // The bubble is gone after 3.2 s.
        Assert.False(Shown(Bob + "Talk"));

        // Bob's head opens his profile (no total for another player); closing removes the page.
        const string Profile = "Canvas/UIGame42ProfilePage/";
        Harness.Click(Bob + "head");
        // Another player's profile has no Total, so Cur sits centred at (0, -315); in my own
        // profile it moves to (-120, -315) beside Total.
        Assert.Equal("Bob", Harness.Text(Profile + "RootH/Name"));
        Assert.Equal("1,200", Harness.Text(Profile + "RootV/Cur/Txt"));
        Assert.Equal("head_4", Go(Profile + "RootH/head").GetComponent<Image>().sprite.name);
        Assert.False(Shown(Profile + "RootH/Total"));
        Assert.Equal(new Vector2(0, -315), At(Profile + "RootV/Cur"));
        Host.Advance(0.7f);
        // RootH finishes sliding in within 0.7 s.
        Assert.Equal(new Vector2(25, 0), At(Profile + "RootH"));
        Harness.Click(Profile + "RootH/Close");
        // Closing plays both sounds, and the page is destroyed 0.7 s later.
        Assert.Contains("ui_model_pop_close", Played());
        Assert.Contains("uiclose", Played());
        Host.Advance(0.7f);
        Assert.Null(Go(Profile));

        // My own head shows my total too.
        Harness.Click(Page + "Seat0/head");
        // 9,000 is the snapshot's myAllPackageMoney.
        Assert.Equal("9,000", Harness.Text(Profile + "RootH/Total/Txt"));
        Assert.Equal(new Vector2(-120, -315), At(Profile + "RootV/Cur"));

        // Shown again while the close still fades out: the page stays, slid in.
        Host.Advance(0.7f);
        Harness.Click(Profile + "RootH/Close");
        Host.Advance(0.1f);
        // Reopened 0.1 s into the close, the same page stays and slides back to (25, 0) instead of
        // being destroyed.
        Harness.Click(Bob + "head");
        Host.Advance(0.7f);
        Assert.Equal(new Vector2(25, 0), At(Profile + "RootH"));
        Assert.Null(Debug.LastException);
    }

    /// <summary>
    /// Bob (chair 1) wins 900 and the second row loses 300; me sets that row's playerid, and the
    /// default "7" is my account.
    /// </summary>
    static string Result(int winMultiple, int ms, string me = "7") =>
        "{'winMultiple':" + winMultiple + ",'stepNeedTime':" + ms + ",'winChair':1,'winJetton':900,'loseJetton':300,'AllPlayerCmpRes':[" +
        "{'CharId':1,'playerid':'8','nickName':'Bob','holeCards':[]},{'CharId':0,'playerid':'" + me + "','nickName':'Ann','holeCards':[1,23]}]}";

    [Fact]
    public void ResultPageShowsTheWinTypeThenTheRowsCountsDownAndStandUpLeaves()
    {
        using var server = new TestServer();
        Enter(server);
        const string R = "Canvas/UIGame42ResultPage/";
        Status(server, "[16,23,1,45,55,22,33]", C(66, 1));
        Reply(server, 4, Result(2, 7500));
        Assert.True(Harness.Until(() => Go(R) != null));
        // winMultiple 2 shows Type1 and hides Type0; Step2 waits.
        Assert.True(Shown(R + "Step1/Type1") && !Shown(R + "Step1/Type0") && !Shown(R + "Step2"));
        // 7500 ms reads 8, and after 4.3 s the 3.2 s left read 4: the countdown shows the
        // remaining seconds rounded up.
        Assert.Equal("8", Harness.Text(R + "Step2/Panel/CountDown"));

        Host.Advance(4.3f);
        Assert.True(Shown(R + "Step2/Panel") && !Shown(R + "Step1"));
        Assert.Equal("4", Harness.Text(R + "Step2/Panel/CountDown"));
        // Bob won (+900, badge); my row (the second) is in my colour, his is not.
        Assert.Equal("Bob", Harness.Text(R + "Step2/Panel/Item0/txt_name"));
        Assert.Equal("+900", Harness.Text(R + "Step2/Panel/Item0/txt_winlose"));
        Assert.True(Shown(R + "Step2/Panel/Item0/img_win"));
        Assert.Equal("-300", Harness.Text(R + "Step2/Panel/Item1/txt_winlose"));
        Assert.False(Shown(R + "Step2/Panel/Item1/img_win"));
        Assert.Equal(new Color(1, 0.85f, 0.2f, 1), Go(R + "Step2/Panel/Item1/txt_winlose").GetComponent<Text>().color);
        Assert.Equal(new Color(1, 1, 1, 1), Go(R + "Step2/Panel/Item0/txt_winlose").GetComponent<Text>().color);
        Assert.Equal("head_3", Go(R + "Step2/Panel/Item1/head").GetComponent<Image>().sprite.name);
        Assert.Equal(new[] { true, true, false }, Enumerable.Range(0, 3).Select(i => Go(R + "Step2/Panel/Item1/card").transform.GetChild(i).gameObject.activeSelf));
        Assert.False(Shown(R + "Step2/Panel/Item2"));
        // Step1's canvas is drawn at sorting order 104.
        Assert.Equal(104, Go(R + "Step1").GetComponent<Canvas>().sortingOrder);

        Harness.Click(R + "Step2/Panel/StandUp");
        // Stand up sends cmd 30 and removes the page at once.
        Assert.Equal(30, server.Receive<CS_CMD_ROOM_STANDUP>().cmd);
        Assert.Null(Go(R));

        // Left alone, the page closes when its time is up.
        Reply(server, 4, Result(1, 1000));
        Assert.True(Harness.Until(() => Go(R) != null));
        Host.Advance(1.2f);
        Assert.Null(Go(R));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void ASecondResultOnTheOpenPageLeavesStandUpOneRequest()
    {
        using var server = new TestServer();
        Enter(server);
        const string R = "Canvas/UIGame42ResultPage/";
        Reply(server, 4, Result(1, 9000));
        Assert.True(Harness.Until(() => Go(R) != null));
        // A second result arrives while the page is open; after stand up, exactly one request goes
        // out.
        Reply(server, 4, Result(2, 9000));
        Assert.True(Harness.Until(() => Shown(R + "Step1/Type1")));
        Host.Advance(4.3f);
        Harness.Click(R + "Step2/Panel/StandUp");
        Assert.Equal(30, server.Receive<CS_CMD_ROOM_STANDUP>().cmd);
        Assert.True(server.Silent());
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void PlayRulesFirstTileToTheMiddleConfirmedWithoutFlightAndOnlyFittingTilesDrag()
    {
        using var server = new TestServer();
        Enter(server);
        const string Hand = Page + "Seat0/Hand/Drag/";
        GameObject fly = Go(H + "CardFlyH");
        // No mid tile yet (isHidden) and a notice that my turn is the first.
        Status(server, "[16,23,1,45,55,22,33]", "null", notice: "{'iCharId':0,'isFirst':true}");
        Assert.True(Harness.Until(() => Go(Hand + "23") != null));

        // A drag kept in the hand on my turn leaves no trial tile on the table and sends nothing.
        Assert.True(Host.Drag(Go(Hand + "23"), new Vector2(-170, -300), new Vector2(-100, -300)));
        Host.Advance(0.5f);
        Assert.Null(Laid("23"));
        Assert.True(server.Silent());

        // The first tile goes to the middle.
        Assert.True(Host.Drag(Go(Hand + "23"), new Vector2(-100, -300), new Vector2(0, 30)));
        CS_SUBS_SEND_BET bet = JsonUtility.FromJson<CS_SUBS_SEND_BET>(server.Receive<CS_CMD_GAME_MESSAGE>().body.privatedata);
        Assert.Equal(23, bet.card);
        Assert.False(bet.isLeft);
        Assert.Equal(Vector2.zero, ((RectTransform)Laid("23").transform).anchoredPosition);

        // The server's confirmation of my own play lays it with no flight.
        Reply(server, 3, "{'iCharId':0,'card':23,'isLeft':false,'leftCardCount':6,'midCard':" + C(23, 2) + ",'leftCards':[],'rightCards':[]}");
        Reply(server, 2, "{'iCharId':1}");
        Reply(server, 2, "{'iCharId':0,'isFirst':false,'leftPoint':2,'rightPoint':3}");
        Assert.True(Harness.Until(() => Shown(Hand + "16/Mask")));
        // My own confirmed play uses no flight and stays face up at the centre.
        Assert.False(fly.activeSelf);
        Assert.Equal(Vector2.zero, ((RectTransform)Laid("23").transform).anchoredPosition);
        Assert.True(Laid("23").transform.Find("Front").gameObject.activeSelf);

        // A tile that fits neither end does not drag.
        Assert.True(Host.Drag(Go(Hand + "16"), new Vector2(-240, -300), new Vector2(0, 30)));
        Assert.True(server.Silent());
        Assert.True(Shown(Hand + "16"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void ResultPageWithoutMeHasNoStandUpAndAnUnknownWinTypeClosesIt()
    {
        using var server = new TestServer();
        Enter(server);
        const string R = "Canvas/UIGame42ResultPage/";
        // No row carries my account, so StandUp is hidden and CarryOn moves to (0, -260); no row
        // takes my colour.
        Reply(server, 4, Result(1, 9000, "20"));
        Assert.True(Harness.Until(() => Go(R) != null));
        Assert.False(Go(R + "Step2/Panel/StandUp").activeSelf);
        Assert.Equal(new Vector2(0, -260), At(R + "Step2/Panel/CarryOn"));
        Assert.Equal(new Color(1, 1, 1, 1), Go(R + "Step2/Panel/Item1/txt_winlose").GetComponent<Text>().color);

        // winMultiple 4 closes the open page.
        Reply(server, 4, Result(4, 9000));
        Assert.True(Harness.Until(() => Go(R) == null));
        Assert.Null(Debug.LastException);
    }
}
