/*
 * Plays the server for the game "30" poker table. It builds cmd 31 room-enter replies around a
 * TableInfo and cmd 11 game messages around each subcommand's data, both as JSON nested in
 * strings. Open logs in and waits for the table, and Sent decodes the client's replies. Each
 * server message carries a logicSeq. The tests show stale sequences dropped, the table's own
 * sequence accepted and reconnect replies restoring the state they name. The tests go from
 * dealing, holding and drawing through saving, gambling and refreshing to the vertical layout,
 * jackpot counters, spectators and lost hands.
 */
using System.Linq;
using ClientProto;
using JokerPokerProto;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The joker poker table (game "30"), from the room-enter reply on, with the test playing the server.</summary>
public class Game30Tests
{
    /// <summary>
    /// H and V are the horizontal and vertical layouts under one root. Only one of them is active,
    /// chosen by the stored Screen value.
    /// </summary>
    const string H = "Canvas/UIGame30Root/H/";
    const string V = "Canvas/UIGame30Root/V/";

    /// <summary>
    /// The table starts at logicSeq 5. The pay table multiplies each gameOddsList entry by the bet:
    /// at bet 10, row 0 is 1 × 10 = 10 and row 11 is 500 × 10 = 5000.
    /// </summary>
    static TableInfo Table(DrawGameState status = DrawGameState.enGameState_Init) => new TableInfo
    {
        gameStatus = status, logicSeq = 5, roomType = 100, betArry = new[] { 10, 20, 50 },
        gameOddsList = new[] { 1, 2, 3, 4, 5, 7, 10, 25, 50, 100, 250, 500 }, gameUniqueId = 88,
        localJackpotScore = 1200, onlineJackpotScore = 3400, mLastHoldMsg = "", lastSubMessage = "", sceneInfo = "",
    };

    /// <summary>
    /// The single member must be the logged-in player to play. The spectator test shows that member
    /// "9" opens the table in view mode.
    /// </summary>
    static string Enter(TableInfo table, string memberId = "7", bool reconnect = false) => JsonUtility.ToJson(new SC_CMD_ROOM_ENTER
    {
        cmd = 31,
        body = new SC_CMD_ROOM_ENTER_body
        {
            result = true, gameid = "30", roomid = "r1", isReconnect = reconnect,
            memberlist = new[] { new RoomMember { id = memberId, name = "Ann", icon = "3", jetton = 1000 } },
            roomInfo = new FixRoomInfo { roomId = "101", fixRoomPrivate = JsonUtility.ToJson(table) },
        },
    });

    /// <summary>
    /// Msg nests the body's JSON as the privatedata string of a cmd 11 message for game 30.
    /// </summary>
    static string Msg(int subcmd, object body) => JsonUtility.ToJson(new SC_CMD_GAME_MESSAGE
    {
        cmd = 11, gameid = "30", subcmd = subcmd, body = new SC_CMD_GAME_MESSAGE_body { privatedata = JsonUtility.ToJson(body) },
    });

    /// <summary>
    /// Open waits for both the root instance and a filled room id, so the room-enter data has been
    /// applied when it returns.
    /// </summary>
    static UIGame30Root Open(TestServer server, TableInfo table = null, string memberId = "7")
    {
        Harness.Login(server);
        server.Send(Enter(table ?? Table(), memberId));
        Assert.True(Harness.Until(() => UIGame30Root.GetInstance() != null && Harness.Text(H + "RoomId") != ""), "no table");
        return UIGame30Root.GetInstance();
    }

    /// <summary>
    /// Sent fails unless the client's next message is for game 30 with this subcommand.
    /// </summary>
    static T Sent<T>(TestServer server, int subcmd)
    {
        CS_CMD_GAME_MESSAGE msg = server.Receive<CS_CMD_GAME_MESSAGE>();
        Assert.Equal("30", msg.gameid);
        Assert.Equal(subcmd, msg.subcmd);
        return JsonUtility.FromJson<T>(msg.body.privatedata);
    }

    /// <summary>
    /// Sprite gives null, not an exception, when the image has no sprite.
    /// </summary>
    static string Sprite(string path) => Harness.Find(path).GetComponent<Image>().sprite?.name;

    [Fact]
    public void TableOpensFromTheRoomEnterReply()
    {
        using var server = new TestServer();
        Open(server);
        Assert.Equal("101", Harness.Text(H + "RoomId"));
        Assert.Equal("88", Harness.Text(H + "Period/Text"));
        Assert.Equal("Ann", Harness.Text(H + "Name"));
        Assert.Equal("1,000", Harness.Text(H + "Money/Text"));
        Assert.Equal("10", Harness.Text(H + "Bet/TextNum"));
        // The bet choices 10, 20 and 50 appear in the picker as child objects named by value, in
        // reverse order.
        Assert.Equal(new[] { "50", "20", "10" }, Harness.Find(H + "Odds/Container").transform.Cast<Transform>().Select(t => t.name));
        Assert.Equal("10", Harness.Text(H + "PayTable/r0/num"));
        Assert.Equal("5000", Harness.Text(V + "PayTable/r11/num"));
        // With no stored Screen value, the horizontal layout is shown and the vertical one is
        // hidden.
        Assert.True(Harness.Find(H + "Cashier").activeSelf);
        Assert.False(Harness.Find(V).activeSelf);
        Assert.Null(Debug.LastException);
    }

    /// <summary>
    /// Dealt and DealtSprites pair up by index; the tests use each card code's expected sprite from
    /// this pairing.
    /// </summary>
    static readonly int[] Dealt = { 1, 17, 34, 51, 66 };
    static readonly string[] DealtSprites = { "game30_card1", "game30_card14", "game30_card28", "game30_card42", "game30_card53" };

    /// <summary>Deals at bet 10; the start reply (sequence 6) shows Dealt.</summary>
    static void Deal(TestServer server)
    {
        // The first Deal click sends subcommand 1 with the current bet. The reply's logicSeq 6
        // lies above the table's 5 and is accepted.
        Harness.Click(H + "Deal");
        Assert.Equal(10, Sent<CS_SUBS_GAME_START>(server, 1).iBet);
        server.Send(Msg(1, new SC_SUBS_GAME_START { cardList = Dealt, iBet = 10, periode = 89, logicSeq = 6 }));
        Assert.True(Harness.Until(() => Enumerable.Range(0, 5).Select(i => Sprite(H + "Cards/c" + i + "/poker")).SequenceEqual(DealtSprites)), "no cards");
    }

    /// <summary>
    /// FourAces is a win: four winning cards, type 8, win 250, balance 990 and sequence 7. Its
    /// non-empty gambleButton makes Gamble appear.
    /// </summary>
    static SC_SUBS_HOLD_CARD FourAces() => new SC_SUBS_HOLD_CARD
    {
        cardList = new[] { 1, 17, 33, 49, 5 }, winCardList = new[] { 1, 17, 33, 49 }, winCardType = 8, gambleButton = new[] { 1, 2 },
        iBet = 10, iWinScore = 250, allPacketJetton = 990, logicSeq = 7, localJackpotScore = 1200, onlineJackpotScore = 3400,
    };

    /// <summary>Deals, draws with no card held, and gets four aces (win 250, balance 990).</summary>
    static void Win(TestServer server)
    {
        Deal(server);
        // The second Deal click draws, sending subcommand 2 with no held cards; Win waits for Save
        // to appear.
        Harness.Click(H + "Deal");
        Sent<CS_SUBS_HOLD_CARD>(server, 2);
        server.Send(Msg(2, FourAces()));
        Assert.True(Harness.Until(() => Harness.Find(H + "Save").activeSelf), "no win");
    }

    [Fact]
    public void DealSendsTheBetAndShowsTheCardsOnlyWithEnoughBalance()
    {
        using var server = new TestServer();
        Open(server);
        // A balance of 5 is below the bet of 10.
        server.Send(Msg(18, new SC_SUBS_REFRESH_BALANCE { allPacketJetton = 5, logicSeq = 5 }));
        Assert.True(Harness.Until(() => Harness.Text(H + "Money/Text") == "5"));
        // Dealing with too little balance shows a tip key and sends nothing; the same click works
        // once the balance is 1000.
        Harness.Click(H + "Deal");
        Assert.Equal("KEY_GAME5POKER_BALANCENT", Harness.Text("Canvas/UITipsPage/Text"));
        Assert.True(server.Silent());

        server.Send(Msg(18, new SC_SUBS_REFRESH_BALANCE { allPacketJetton = 1000, logicSeq = 5 }));
        Assert.True(Harness.Until(() => Harness.Text(H + "Money/Text") == "1,000"));
        Deal(server);
        Assert.Equal("game30_deal1", Sprite(H + "Deal/Image"));
        Assert.Equal("89", Harness.Text(H + "Period/Text"));
        Assert.False(Harness.Find(H + "Mask").activeSelf);
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void HoldAndDrawSendsTheHeldCardsAndShowsTheWin()
    {
        using var server = new TestServer();
        Open(server);
        Deal(server);
        // c2 is tapped twice and ends unheld. c3 is held through its child button, so the draw
        // sends held indices [0, 3].
        Harness.Click(H + "Cards/c0");
        Harness.Click(H + "Cards/c2");
        Harness.Click(H + "Cards/c2");
        Harness.Click(H + "Cards/c3/Button");
        Assert.True(Harness.Find(H + "Cards/c0/ImageC").activeSelf);
        Assert.False(Harness.Find(H + "Cards/c2/ImageC").activeSelf);
        Harness.Click(H + "Deal");
        Assert.Equal(new[] { 0, 3 }, Sent<CS_SUBS_HOLD_CARD>(server, 2).holdCardIndexList);

        server.Send(Msg(2, FourAces()));
        Assert.True(Harness.Until(() => Harness.Text(H + "Money/Text") == "990"));
        // Card c1 was not held, so it takes the draw's second card, shown as game30_card14, and is
        // raised to y -15.
        Assert.Equal("game30_card14", Sprite(H + "Cards/c1/poker"));
        Assert.Equal(-15f, Harness.Find(H + "Cards/c1").GetComponent<RectTransform>().anchoredPosition.y);
        // c4's card is not in winCardList, so its face is tinted to a red of 0.57.
        Assert.Equal(0.57f, Harness.Find(H + "Cards/c4/poker").GetComponent<Image>().color.r);
        Assert.True(Harness.Find(H + "WinType").activeSelf);
        // Pay table row 7 shows the win of 250, and the four-of-a-kind sound plays on the root's
        // AudioSource.
        Assert.Equal("250", Harness.Text(H + "PayTable/r7/num"));
        Assert.Contains("game30_4k", Harness.Find("Canvas/UIGame30Root").GetComponent<AudioSource>().Played);
        Assert.True(Harness.Find(H + "Gamble").activeSelf);
        Assert.Equal("game30_deal0", Sprite(H + "Deal/Image"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void SaveCountsTheWinIntoTheBalanceAndASecondPressEndsIt()
    {
        using var server = new TestServer();
        Open(server);
        Win(server);
        // Save sends the win, 250, as iBet with subcommand 17. After the reply the balance counts
        // up from 990 toward 1240.
        Harness.Click(H + "Save");
        Assert.Equal(250, Sent<CS_SUBS_GAME_START>(server, 17).iBet);
        server.Send(Msg(17, new object()));
        Assert.True(Harness.Until(() => Harness.Text(H + "Money/Text") != "990"));
        // While still counting, the shown balance lies strictly between 990 and 1240. The
        // thousands separator is stripped before parsing.
        long shown = long.Parse(Harness.Text(H + "Money/Text").Replace(",", ""));
        Assert.InRange(shown, 991, 1239);
        Assert.False(Harness.Find(H + "Gamble").activeSelf);

        // A second Save press ends the count at 990 + 250 = 1,240, sets row 7 back to 0 and hides
        // Save and the mask.
        Harness.Click(H + "Save");
        Sent<CS_SUBS_GAME_START>(server, 17);
        server.Send(Msg(17, new object()));
        Assert.True(Harness.Until(() => Harness.Text(H + "Money/Text") == "1,240"));
        Assert.Equal("0", Harness.Text(H + "PayTable/r7/num"));
        Assert.False(Harness.Find(H + "Save").activeSelf);
        Assert.False(Harness.Find(H + "Mask").activeSelf);
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void GambleOpensOnItsStartReplySendsThePickAndClosesOnTheClose()
    {
        using var server = new TestServer();
        Open(server);
        Win(server);
        // Gamble sends the win with subcommand 12. Only the start reply opens the gamble panel,
        // showing 250, and Save is hidden.
        Harness.Click(H + "Gamble");
        Assert.Equal(250, Sent<CS_SUBS_GAME_START>(server, 12).iBet);
        server.Send(Msg(12, new SC_SUBS_GAMBLE_SELECT_START { logicSeq = 7, iWinScore = 250 }));
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UIGame30Gamble") != null));
        Assert.Equal("250", Harness.Text("Canvas/UIGame30Gamble/Win"));
        Assert.False(Harness.Find(H + "Save").activeSelf);

        // Pick2 sends selectIndex 2 with subcommand 13. The reply's card 66 shows on that pick as
        // game30_card53 with the new win of 500.
        Harness.Click("Canvas/UIGame30Gamble/Pick2");
        Assert.Equal(2, Sent<CS_SUBS_GAMBLE_SELECT>(server, 13).selectIndex);
        server.Send(Msg(13, new SC_SUBS_GAMBLE_SELECT { logicSeq = 7, selectIndex = 2, card = 66, iWinScore = 500 }));
        Assert.True(Harness.Until(() => Harness.Text("Canvas/UIGame30Gamble/Win") == "500"));
        Assert.Equal("game30_card53", Sprite("Canvas/UIGame30Gamble/Pick2/poker"));
        // Subcommand 14 closes the gamble panel, whatever its body.
        server.Send(Msg(14, new object()));
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UIGame30Gamble") == null));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void RefreshShowsTheWaitingPanelThenTheNewBalance()
    {
        using var server = new TestServer();
        Open(server);
        // Refresh shows the waiting panel, sends subcommand 18 and hides the panel once the new
        // balance arrives.
        Harness.Click(H + "Refresh");
        Assert.NotNull(Harness.Find("Canvas/UIWaitingPanel"));
        Sent<CS_SUBS_GAME_START>(server, 18);
        server.Send(Msg(18, new SC_SUBS_REFRESH_BALANCE { allPacketJetton = 4321, logicSeq = 5 }));
        Assert.True(Harness.Until(() => Harness.Text(H + "Money/Text") == "4,321"));
        Assert.Null(Harness.Find("Canvas/UIWaitingPanel"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void BetPickerMusicAndLeaveInTheVerticalLayout()
    {
        // Screen 2 selects the vertical layout. The finally block sets it back to 0, so later
        // tests open the horizontal one.
        PlayerPrefs.SetInt("Screen", 2);
        try
        {
            using var server = new TestServer();
            Open(server);
            Assert.False(Harness.Find(H).activeSelf);
            // The vertical layout shows balance, period and bet in its own texts, without the
            // horizontal layout's "/Text" children.
            Assert.Equal(new[] { "1,000", "88", "10" }, new[] { "Money", "Period", "Bet/TextNum" }.Select(t => Harness.Text(V + t)));
            // Picking 50 sets the bet at once; the picker then closes over the following frames.
            Harness.Click(V + "Bet/Change");
            Assert.True(Harness.Find(V + "Odds").activeSelf);
            Harness.Click(V + "Odds/Container/50");
            Assert.Equal("50", Harness.Text(V + "Bet/TextNum"));
            Assert.True(Harness.Until(() => !Harness.Find(V + "Odds").activeSelf));

            Harness.Click(V + "Bet/Change");
            // Dealing with the picker open sends the bet of 50 and collapses the picker to height
            // 0.
            Harness.Click(V + "Deal");
            Assert.Equal(50, Sent<CS_SUBS_GAME_START>(server, 1).iBet);
            Assert.True(Harness.Until(() => Harness.Find(V + "Odds").GetComponent<RectTransform>().sizeDelta.y == 0));
            server.Send(Msg(1, new SC_SUBS_GAME_START { cardList = Dealt, iBet = 50, periode = 89, logicSeq = 6 }));
            Assert.True(Harness.Until(() => Sprite(V + "Cards/c4/poker") == "game30_card53"));
            Assert.Equal("89", Harness.Text(V + "Period"));
            // Once the cards are shown, no card back stays visible.
            Assert.DoesNotContain(Enumerable.Range(0, 5), i => Harness.Find(V + "Cards/c" + i + "/Card_back").activeSelf);

            AudioSource effects = Harness.Find("Canvas/UIGame30Root").GetComponent<AudioSource>();
            // Music mutes and unmutes the root's effects source and switches its icon between
            // game30_music1 and game30_music0.
            Harness.Click(V + "Music");
            Assert.True(effects.mute);
            Assert.Equal("game30_music1", Sprite(V + "Music/Image"));
            Harness.Click(V + "Music");
            Assert.False(effects.mute);
            Assert.Equal("game30_music0", Sprite(V + "Music/Image"));

            // Lobby sends subcommand 8. A leave reply for the player's own id returns to
            // CStateHome, keeps the reason and sets the coin to 777.
            Harness.Click(V + "Lobby");
            Sent<object>(server, 8);
            server.Send(Msg(8, new SC_SUBS_LEAVE { result = true, levelPlayerId = "7", jetton = 777, reason = "Bye" }));
            Assert.True(Harness.Until(() => AppInstance.CurrentState() == "CStateHome"));
            Assert.Equal("Bye", LMMonoSingleton<LobbyManager>.GetInstance().GetBackReason());
            Assert.Equal(777, LMMonoSingleton<LoginManager>.GetInstance().GetAccountInfo().coin);
            Assert.True(Harness.Until(() => UIGame30Root.GetInstance() == null));
            // The table root is gone and no leave page is left behind.
            Assert.Null(Harness.Find("Canvas/UILeaveRoomPage"));
        }
        finally
        {
            PlayerPrefs.SetInt("Screen", 0);
        }
    }

    /// <summary>
    /// HoldMessage reuses the four-aces body under whichever subcommand the restored state names.
    /// </summary>
    static string HoldMessage(int subcmd) => Msg(subcmd, FourAces());

    [Fact]
    public void ReconnectSkipsTheSameSequenceAndRestoresTheStateItNames()
    {
        using var server = new TestServer();
        Open(server);
        // This reconnect repeats sequence 5 and is skipped: the period stays 88, not the new 99,
        // while a later balance refresh still applies.
        TableInfo same = Table();
        same.gameUniqueId = 99;
        server.Send(Enter(same, reconnect: true));
        server.Send(Msg(18, new SC_SUBS_REFRESH_BALANCE { allPacketJetton = 4321, logicSeq = 5 }));
        Assert.True(Harness.Until(() => Harness.Text(H + "Money/Text") == "4,321"));
        Assert.Equal("88", Harness.Text(H + "Period/Text"));

        // A draw-state reconnect at sequence 9 replays lastSubMessage, bringing period 90 and bet
        // 20, and restores the dealt cards from sceneInfo.
        TableInfo draw = Table(DrawGameState.enGameState_In_DRAW);
        draw.logicSeq = 9;
        draw.lastSubMessage = Msg(1, new SC_SUBS_GAME_START { cardList = Dealt, iBet = 20, periode = 90, logicSeq = 9 });
        draw.sceneInfo = JsonUtility.ToJson(new Draw_Scene { cardList = Dealt });
        server.Send(Enter(draw, reconnect: true));
        Assert.True(Harness.Until(() => Harness.Text(H + "Period/Text") == "90"));
        Assert.Equal("20", Harness.Text(H + "Bet/TextNum"));
        Assert.Equal("game30_deal1", Sprite(H + "Deal/Image"));
        Assert.True(Harness.Until(() => Sprite(H + "Cards/c1/poker") == "game30_card14"));
        // The restored hand can be held as usual.
        Harness.Click(H + "Cards/c1");
        Assert.True(Harness.Find(H + "Cards/c1/ImageC").activeSelf);

        // A result-state reconnect replays the hold message, restoring the balance of 990 and the
        // Gamble button.
        TableInfo result = Table(DrawGameState.enGameState_In_RESULT);
        result.logicSeq = 10;
        result.lastSubMessage = result.mLastHoldMsg = HoldMessage(2);
        server.Send(Enter(result, reconnect: true));
        Assert.True(Harness.Until(() => Harness.Text(H + "Money/Text") == "990"));
        Assert.True(Harness.Find(H + "Gamble").activeSelf);

        // A gamble-state reconnect opens the gamble panel with sceneInfo's 250 and hides the
        // table's Gamble button.
        TableInfo gamble = Table(DrawGameState.enGameState_In_GAMBOL);
        gamble.logicSeq = 11;
        gamble.lastSubMessage = gamble.mLastHoldMsg = HoldMessage(12);
        gamble.sceneInfo = JsonUtility.ToJson(new SC_SUBS_GAMBLE_SELECT_START { iWinScore = 250 });
        server.Send(Enter(gamble, reconnect: true));
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UIGame30Gamble") != null));
        Assert.Equal("250", Harness.Text("Canvas/UIGame30Gamble/Win"));
        Assert.False(Harness.Find(H + "Gamble").activeSelf);
        // After four room-enter replies, each layout still lists the three bet choices just once.
        foreach (string odds in new[] { H + "Odds/Container", V + "Odds/Container" })
            Assert.Equal(new[] { "50", "20", "10" }, Harness.Find(odds).transform.Cast<Transform>().Select(t => t.name));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void RestoredWinShowsInBothLayoutsAndItsSaveLandsOnTheBalancePlusTheWin()
    {
        using var server = new TestServer();
        Open(server);
        TableInfo result = Table(DrawGameState.enGameState_In_RESULT);
        result.logicSeq = 10;
        // The restored win appears in both layouts: balance 990, Save shown and row 7 at 250.
        result.lastSubMessage = result.mLastHoldMsg = HoldMessage(2);
        server.Send(Enter(result, reconnect: true));
        Assert.True(Harness.Until(() => Harness.Text(H + "Money/Text") == "990"));
        Assert.Equal("990", Harness.Text(V + "Money"));
        Assert.True(Harness.Find(V + "Save").activeSelf);
        Assert.Equal("250", Harness.Text(V + "PayTable/r7/num"));
        // Two Save presses, each answered, end the count at 990 + 250 = 1,240 in both layouts.
        for (int press = 0; press < 2; press++)
        {
            Harness.Click(H + "Save");
            Sent<CS_SUBS_GAME_START>(server, 17);
            server.Send(Msg(17, new object()));
        }
        Assert.True(Harness.Until(() => Harness.Text(H + "Money/Text") == "1,240"));
        Assert.Equal("1,240", Harness.Text(V + "Money"));
        Assert.Null(Debug.LastException);
    }

    /// <summary>The digit a counter slot shows: of its two texts, the one in place.</summary>
    static string Shown(string slot, string a = "a", string b = "b")
    {
        // A counter slot holds two texts that roll past each other. The one at anchored y 0 is the
        // digit in view, otherwise the second text is read.
        Text first = Harness.Find(slot + "/" + a).GetComponent<Text>();
        return first.rectTransform.anchoredPosition.y == 0 ? first.text : Harness.Text(slot + "/" + b);
    }

    [Fact]
    public void JackpotCountersAndRollingCounterShowNewValuesDigitByDigit()
    {
        using var server = new TestServer();
        Open(server);
        // Digits are indexed from the lowest: local 1200 puts "1" in l3, online 3400 puts "3" in
        // o3 and "0" in o0.
        Assert.True(Harness.Until(() => Shown(H + "Jackpot/l3") == "1" && Shown(H + "Jackpot/o3") == "3"));
        Assert.Equal("0", Shown(H + "Jackpot/o0"));
        // Moving the local jackpot to 1250 changes only digit l1.
        server.Send(Msg(19, new SC_SUBS_QUERY_JACKPOT { localJackpotScore = 1250, onlineJackpotScore = 3400 }));
        Assert.True(Harness.Until(() => Shown(H + "Jackpot/l1") != "0"));
        // The digit rolls through other values before settling on 5, while the unchanged digits l2
        // and o2 still read 2 and 4.
        Assert.NotEqual("5", Shown(H + "Jackpot/l1"));
        Assert.True(Harness.Until(() => Shown(H + "Jackpot/l1") == "5"));
        Assert.Equal("2", Shown(H + "Jackpot/l2"));
        Assert.Equal("4", Shown(H + "Jackpot/o2"));

        UIGame30Root root = UIGame30Root.GetInstance();
        root.OpenOrCloseYesOrQuit(false);
        Harness.Find(H + "BigBouns").SetActive(true);
        string score = H + "BigBouns/Score/";
        // The score counts from 0 to 1234, with 35 passed as the third argument.
        Harness.Find(score).GetComponent<TextAnimation>().BeginJump(0, 1234, 35);
        Host.Advance(0.3f);
        // 0.3 s in, the lowest digit is not yet 4.
        Assert.NotEqual("4", Shown(score, "c0", "o0"));
        // The wait is on the Lobby button becoming interactable; after it, digits c3 down to c0
        // read "1234".
        Assert.True(Harness.Until(() => Harness.Find(H + "Lobby").GetComponent<Button>().interactable));
        Assert.Equal("1234", string.Concat(Enumerable.Range(0, 4).Reverse().Select(i => Shown(score, "c" + i, "o" + i))));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void RepliesOfAnEarlierHandAreDropped()
    {
        using var server = new TestServer();
        Open(server);
        // A start reply at sequence 4, below the table's 5, is dropped and the deal icon stays
        // game30_deal0. The same reply at sequence 5 is applied.
        server.Send(Msg(1, new SC_SUBS_GAME_START { cardList = Dealt, iBet = 10, periode = 89, logicSeq = 4 }));
        server.Send(Msg(18, new SC_SUBS_REFRESH_BALANCE { allPacketJetton = 4321, logicSeq = 5 }));
        Assert.True(Harness.Until(() => Harness.Text(H + "Money/Text") == "4,321"));
        Assert.Equal("game30_deal0", Sprite(H + "Deal/Image"));
        server.Send(Msg(1, new SC_SUBS_GAME_START { cardList = Dealt, iBet = 10, periode = 89, logicSeq = 5 }));
        Assert.True(Harness.Until(() => Sprite(H + "Deal/Image") == "game30_deal1"));
    }

    [Fact]
    public void SpectatorSeesTheTableButCannotPlayAndAnotherPlayersLeaveKeepsHimThere()
    {
        using var server = new TestServer();
        // When the room's only member is "9", not the logged-in player, the table opens to view
        // only. Cashier, deal, refresh and balance are hidden in both layouts.
        Open(server, memberId: "9");
        Assert.False(Harness.Find(H + "Cashier").activeSelf);
        Assert.False(Harness.Find(H + "Deal").activeSelf);
        Assert.False(Harness.Find(H + "Refresh").activeSelf);
        Assert.False(Harness.Find(H + "Money").activeSelf);
        Assert.True(Harness.Find(H + "ViewMode").activeSelf);
        Assert.DoesNotContain(new[] { "Cashier", "Deal", "Refresh", "Money" }, t => Harness.Find(V + t).activeSelf);
        // A start message still draws for the spectator, but tapping a card does not hold it.
        server.Send(Msg(1, new SC_SUBS_GAME_START { cardList = Dealt, iBet = 10, periode = 89, logicSeq = 6 }));
        Assert.True(Harness.Until(() => Sprite(H + "Deal/Image") == "game30_deal1"));
        Harness.Click(H + "Cards/c0");
        Assert.False(Harness.Find(H + "Cards/c0/ImageC").activeSelf);

        // When player 9 leaves, the leave page opens, the state stays CStateGame and the account
        // coin stays 5000, not the leave's jetton of 1.
        server.Send(Msg(8, new SC_SUBS_LEAVE { result = true, levelPlayerId = "9", jetton = 1, reason = "Bye" }));
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UILeaveRoomPage") != null));
        Assert.Equal("CStateGame", AppInstance.CurrentState());
        Assert.Equal(5000, LMMonoSingleton<LoginManager>.GetInstance().GetAccountInfo().coin);
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void LostHandEndsTheRoundSilentlyAndItsRestoreRunsClean()
    {
        using var server = new TestServer();
        UIGame30Root root = Open(server);
        Deal(server);
        Harness.Click(H + "Deal");
        Sent<CS_SUBS_HOLD_CARD>(server, 2);
        SC_SUBS_HOLD_CARD lost = FourAces();
        // An empty gambleButton, type 0 and win 0 make a lost hand.
        lost.gambleButton = new int[0];
        lost.winCardType = 0;
        lost.iWinScore = 0;
        server.Send(Msg(2, lost));
        // The lost hand turns the cards face down and drops the mask, with the balance at 990, no
        // Gamble and no sound.
        Assert.True(Harness.Until(() => Harness.Find(H + "Cards/c0/Card_back").activeSelf && !Harness.Find(H + "Mask").activeSelf));
        Assert.Equal("990", Harness.Text(H + "Money/Text"));
        Assert.False(Harness.Find(H + "Gamble").activeSelf);
        AudioSource effects = Harness.Find("Canvas/UIGame30Root").GetComponent<AudioSource>();
        Assert.Empty(effects.Played);
        // Win type 7 plays nothing, and type 12 plays game30_happyroyal.
        root.PlayWinClipByType(7);
        root.PlayWinClipByType(12);
        Assert.Equal(new[] { "game30_happyroyal" }, effects.Played);

        // A reconnect in the initial state at sequence 8, carrying the lost hold message, sets the
        // period text to "0".
        TableInfo init = Table();
        init.logicSeq = 8;
        init.mLastHoldMsg = Msg(2, lost);
        server.Send(Enter(init, reconnect: true));
        Assert.True(Harness.Until(() => Harness.Text(H + "Period/Text") == "0"));
        // 1.5 s are run after the restore, and no exception may be logged in that time.
        Host.Advance(1.5f);
        Assert.Null(Debug.LastException);
    }
}
