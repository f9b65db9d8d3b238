/*
 * Drives the game "12" betting table from the server side. BetTable logs in, answers with a cmd 31
 * room-enter reply that carries the room as JSON inside fixRoomPrivate, and waits for the game
 * root. Its Send wraps each sub-message in a cmd 11 game message and runs frames until a condition
 * holds; Sent decodes the client's next game message after checking its game id and subcommand.
 * Game13Tests uses BetTable too. The tests cover the table layout per round, bets sent by tapping
 * cells with the selected chip, how own bets show, results, history and the rule panel.
 */
using System.Linq;
using ClientProto;
using OGLOKProto;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>The server's side of a betting table: the room entered, with its data, then game messages.</summary>
static class BetTable
{
    public static void Enter(TestServer server, string gameId, object room)
    {
        Harness.Login(server);
        // The room object is serialized twice: once into the fixRoomPrivate string, then inside
        // the whole reply. The client has to parse that inner string on its own.
        server.Send(JsonUtility.ToJson(new SC_CMD_ROOM_ENTER { cmd = 31, body = new SC_CMD_ROOM_ENTER_body { result = true, gameid = gameId, roomid = "r1", roomInfo = new FixRoomInfo { fixRoomPrivate = JsonUtility.ToJson(room) } } }));
        // Until returns false if the root never appears, and the assert then fails the test
        // instead of letting it read a missing table.
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UIGame" + gameId + "Root") != null));
        // One more frame runs after the root appears, so the tests read the table only after a
        // frame has passed on it.
        Host.Frame();
    }

    /// <summary>Sends a game message and runs frames until the condition holds.</summary>
    public static void Send(TestServer server, string gameId, object subcmd, object body, System.Func<bool> handled)
    {
        // subcmd arrives boxed, and (int)subcmd unboxes it, so it must be an int or an enum whose
        // underlying type is int; any other boxed type throws InvalidCastException here.
        server.Send(JsonUtility.ToJson(new SC_CMD_GAME_MESSAGE { cmd = 11, gameid = gameId, subcmd = (int)subcmd, body = new SC_CMD_GAME_MESSAGE_body { privatedata = JsonUtility.ToJson(body) } }));
        // handled is the sign that the message took effect. A condition that is true at once, as
        // in some Bet calls, does not wait for the message at all.
        Assert.True(Harness.Until(handled));
    }

    public static T Sent<T>(TestServer server, string gameId, object subcmd)
    {
        // Sent takes the client's next game message, so its calls must match the order in which
        // the client sends. It returns privatedata decoded as T.
        CS_CMD_GAME_MESSAGE sent = server.Receive<CS_CMD_GAME_MESSAGE>();
        Assert.Equal(gameId, sent.gameid);
        Assert.Equal((int)subcmd, sent.subcmd);
        return JsonUtility.FromJson<T>(sent.body.privatedata);
    }

    public static Image Image(string path) => Harness.Find(path).GetComponent<Image>();

    /// <summary>
    /// PointerDown and PointerUp pass null as the event data, so the handlers they reach must not
    /// read it.
    /// </summary>
    public static void PointerDown(string path) => Host.Execute<IPointerDownHandler>(Harness.Find(path), h => h.OnPointerDown(null));

    public static void PointerUp(string path) => Host.Execute<IPointerUpHandler>(Harness.Find(path), h => h.OnPointerUp(null));
}

public class Game12Tests
{
    const string Root = "Canvas/UIGame12Root/";
    /// <summary>
    /// Cells is the horizontal layout's cell grid; the vertical layout's grid is reached through
    /// "Table/Item/V/Cells/" written out in full.
    /// </summary>
    const string Cells = Root + "Table/Item/H/Cells/";

    /// <summary>
    /// blindShow gives the four chip values, indexed 0 to 3, that Chips/Chip0 to Chip3 select.
    /// betting picks whether the room is entered in the bet state or the result state.
    /// </summary>
    static PveRoomOGLOKInfo Room(bool betting = false) => new PveRoomOGLOKInfo
    {
        blindMin = 100, blindMax = 50000, blindShow = new long[] { 100, 500, 1000, 5000 },
        gameStatus = new SC_SUBS_GAME_STATUS { gameStatus = betting ? BallGameState.enGameState_bet : BallGameState.enGameState_result },
    };

    /// <summary>
    /// Start waits until ImgH reaches the origin, which the first test shows is the betting layout;
    /// out of betting ImgH sits at y 60.
    /// </summary>
    static void Start(TestServer server) => BetTable.Send(server, "12", BallGameSubscription.SUBS_GAME_START, new SC_SUBS_GAME_START(), () => Harness.Find(Root + "Table/ImgH").transform.localPosition == Vector3.zero);

    /// <summary>
    /// player is the id written into the bet message. The tests use "7" for the player's own bets
    /// and "8" for someone else's.
    /// </summary>
    static void Bet(TestServer server, string player, BallOddsKind kind, int start, long count, System.Func<bool> handled) =>
        BetTable.Send(server, "12", BallGameSubscription.SUBS_BET, new SC_SUBS_SEND_BET { playerid = player, bet = new oneBet { betType = kind, betStart = start, betCount = count } }, handled);

    [Fact]
    public void TableSetsUpClearedAndSwitchesLayoutWithTheRound()
    {
        using var server = new TestServer();
        BetTable.Enter(server, "12", Room());
        // These three transforms are kept across sends, so the later checks read the same objects
        // as they move.
        Transform imgH = Harness.Find(Root + "Table/ImgH").transform, cellsH = Harness.Find(Cells).transform, imgV = Harness.Find(Root + "Table/ImgV").transform;
        Assert.Equal(0f, BetTable.Image(Cells + "37/Chip").color.a);
        Assert.Equal("", Harness.Text(Root + "Table/Item/V/Cells/37/T0"));
        Assert.False(BetTable.Image(Cells + "L0/Image").enabled);
        // Out of betting, ImgH sits at y 60, ImgV at y 40, the horizontal cells tilt 30 degrees on
        // x at scale 0.9, and chips are squashed to 0.8 high.
        Assert.Equal(new Vector3(0, 60, 0), imgH.localPosition);
        // The last argument is a precision of 2 decimal places. Euler angles come back normalized,
        // so a tilt of 30 degrees is compared as 30.
        Assert.Equal(30f, cellsH.localEulerAngles.x, 2);
        Assert.Equal(new Vector3(0.9f, 0.9f, 1), cellsH.localScale);
        Assert.Equal(new Vector3(0, 40, 0), imgV.localPosition);
        Assert.Equal(new Vector3(1, 0.8f, 0), Harness.Find(Cells + "3/Chip").transform.localScale);

        // Once the round starts, the tilt drops to 0, ImgV is at full scale and the chips are
        // drawn at full height; the bet stop restores the tilt.
        Start(server);
        Assert.Equal(0f, cellsH.localEulerAngles.x, 2);
        Assert.Equal(Vector3.one, imgV.localScale);
        Assert.Equal(new Vector3(1, 1, 0), Harness.Find(Cells + "3/Chip").transform.localScale);

        BetTable.Send(server, "12", BallGameSubscription.SUBS_GAME_STOP_BET, new SC_SUBS_GAME_STOP_BET(), () => imgH.localPosition == new Vector3(0, 60, 0));
        Assert.Equal(30f, cellsH.localEulerAngles.x, 2);
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void TapWhileBettingSendsTheBetOfTheSelectedChip()
    {
        using var server = new TestServer();
        BetTable.Enter(server, "12", Room(betting: true));
        // Pressing a cell lights its blue frame in both layouts at once, and releasing it turns
        // the frame off again.
        BetTable.PointerDown(Cells + "7");
        Assert.True(BetTable.Image(Cells + "L7/Image_Blue").enabled);
        Assert.True(BetTable.Image(Root + "Table/Item/V/Cells/L7/Image_Blue").enabled);
        BetTable.PointerUp(Cells + "7");
        Assert.False(BetTable.Image(Cells + "L7/Image_Blue").enabled);

        // Chip1 selects blindShow[1], 500, which is the betCount of the bet sent next.
        Harness.Click(Root + "Chips/Chip1");
        // Cell 7 of the horizontal grid sends 3sameIn1 starting at 2. Cell 37 of the vertical grid
        // sends 2In15 starting at 15.
        Harness.Click(Cells + "7");
        CS_SUBS_SEND_BET bet = BetTable.Sent<CS_SUBS_SEND_BET>(server, "12", BallGameSubscription.SUBS_BET);
        Assert.Equal(BallOddsKind.enOdds_3sameIn1, bet.betType);
        Assert.Equal(2, bet.betStart);
        Assert.Equal(500, bet.betCount);
        Harness.Click(Root + "Table/Item/V/Cells/37");
        bet = BetTable.Sent<CS_SUBS_SEND_BET>(server, "12", BallGameSubscription.SUBS_BET);
        Assert.Equal(BallOddsKind.enOdds_2In15, bet.betType);
        Assert.Equal(15, bet.betStart);

        // After the bet stop, pressing cell 8 lights no frame (Find returns null) and a tap sends
        // nothing, so the server stays silent.
        BetTable.Send(server, "12", BallGameSubscription.SUBS_GAME_STOP_BET, new SC_SUBS_GAME_STOP_BET(), () => Harness.Find(Root + "Table/ImgH").transform.localPosition == new Vector3(0, 60, 0));
        BetTable.PointerDown(Cells + "8");
        Assert.Null(Harness.Find(Cells + "L8/Image_Blue"));
        Harness.Click(Cells + "8");
        Assert.True(server.Silent());
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void OwnBetShowsItsAmountAndTierAndPulsesUntilCleared()
    {
        using var server = new TestServer();
        BetTable.Enter(server, "12", Room());
        Start(server);
        // Player 8's bet is not waited for. The checks below show it draws nothing, since cell 0
        // stays empty while player 7's bet fills cell 25.
        Bet(server, "8", BallOddsKind.enOdds_1In6, 1, 500, () => true);
        // 2In15 starting at 3 lands in cell 25. The condition waits for its first text to fill in.
        Bet(server, "7", BallOddsKind.enOdds_2In15, 3, 1500, () => Harness.Text(Cells + "25/T0") != "");
        Assert.Equal("", Harness.Text(Cells + "0/T0"));
        // 1500 is shown as "1.5K" in the first and third texts; the middle text stays empty.
        Assert.Equal(new[] { "1.5K", "", "1.5K" }, new[] { Harness.Text(Cells + "25/T0"), Harness.Text(Cells + "25/T1"), Harness.Text(Cells + "25/T2") });
        // 1500 draws Game12Chip2 in the vertical layout's matching cell too, and its chip becomes
        // fully opaque.
        Assert.Equal("Game12Chip2", BetTable.Image(Root + "Table/Item/V/Cells/25/Chip").sprite.name);
        Assert.Equal(1f, BetTable.Image(Cells + "25/Chip").color.a);
        Assert.True(BetTable.Image(Cells + "L25").enabled);
        // After 0.3 s the marker's scale is strictly between 0.9 and 1, so it is pulsing and not
        // at rest.
        Host.Advance(0.3f);
        float pulse = Harness.Find(Cells + "L25/Image").transform.localScale.x;
        Assert.True(pulse > 0.9f && pulse < 1f, "pulse " + pulse);

        // Clearing player 7's bets empties the text, hides the chip again with alpha 0 and turns
        // the marker off.
        BetTable.Send(server, "12", BallGameSubscription.SUBS_CLEAR_BET, new SC_SUBS_SEND_BET_CLEAR { playerid = "7" }, () => Harness.Text(Cells + "25/T0") == "");
        Assert.Equal(0f, BetTable.Image(Cells + "25/Chip").color.a);
        Assert.False(BetTable.Image(Cells + "L25/Image").enabled);
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void ChipTierFollowsTheRoomsChipsAndTheSelectedOne()
    {
        using var server = new TestServer();
        BetTable.Enter(server, "12", Room(betting: true));
        // Amounts land per start index: 1In6 from 1 goes to cell 0 and from 2 to cell 1. The texts
        // show the raw amounts 50 and 700.
        Bet(server, "7", BallOddsKind.enOdds_1In6, 1, 50, () => Harness.Text(Cells + "0/T0") == "50");
        Bet(server, "7", BallOddsKind.enOdds_1In6, 2, 700, () => Harness.Text(Cells + "1/T0") == "700");
        // With the room's chips 100, 500, 1000 and 5000, 50 is below every chip and draws
        // Game12Chip4, while 700, between 500 and 1000, draws Game12Chip1.
        Assert.Equal("Game12Chip4", BetTable.Image(Cells + "0/Chip").sprite.name);
        Assert.Equal("Game12Chip1", BetTable.Image(Cells + "1/Chip").sprite.name);
        // After Chip3 (5000) is selected, the same cell now totalling 701 draws Game12Chip4, so
        // the tier also depends on the selected chip.
        Harness.Click(Root + "Chips/Chip3");
        Bet(server, "7", BallOddsKind.enOdds_1In6, 2, 1, () => Harness.Text(Cells + "1/T0") == "701");
        Assert.Equal("Game12Chip4", BetTable.Image(Cells + "1/Chip").sprite.name);
    }

    [Fact]
    public void ResultShowsSymbolsAmountAndBadgeAndFliesTheChipOnAWin()
    {
        using var server = new TestServer();
        BetTable.Enter(server, "12", Room());
        // winLose 2500 is a win; confirmBet is the amount confirmed for player 7.
        var win = new SC_SUBS_GAME_RESULET { ball = new[] { 1, 5, 6 }, nowPlayer = new CmpPlayer { playerid = "7", confirmBet = 1000, winLose = 2500 } };
        BetTable.Send(server, "12", BallGameSubscription.SUBS_COMP_CARDS_RES, win, () => Harness.Find(Root + "Result").activeSelf);
        // Balls 1, 5 and 6 are drawn as lobster, crab and carp in the middle row, and the left
        // row's third symbol is carp as well.
        Assert.Equal(new[] { "lobster", "crab", "carp" }, new[] { 0, 1, 2 }.Select(i => BetTable.Image(Root + "Result/Mid/S" + i).sprite.name));
        Assert.Equal("carp", BetTable.Image(Root + "Result/Left/S2").sprite.name);
        Assert.Equal("2,500", Harness.Text(Root + "Result/Mid/Value"));
        Assert.Equal("ResultWin", BetTable.Image(Root + "Result/Mid/Info/Badge").sprite.name);
        GameObject chip = Harness.Find(Root + "Result/ChipH");
        Assert.True(chip.activeSelf && Harness.Find(Root + "Result/ChipV").activeSelf);
        // After 1.2 s the horizontal chip has finished its flight: it is hidden and rests at
        // TargetH's position.
        Host.Advance(1.2f);
        Assert.False(chip.activeSelf);
        Assert.Equal(Harness.Find(Root + "Result/TargetH").transform.position, chip.transform.position);

        // The same message object is sent again with a loss of 800. The value shows as "-800", the
        // badge switches to ResultLose and no chip flies.
        win.nowPlayer.winLose = -800;
        BetTable.Send(server, "12", BallGameSubscription.SUBS_COMP_CARDS_RES, win, () => Harness.Text(Root + "Result/Mid/Value") == "-800");
        Assert.Equal("ResultLose", BetTable.Image(Root + "Result/Mid/Info/Badge").sprite.name);
        Assert.False(chip.activeSelf);
        // With no nowPlayer, the badge block and the value are hidden, while the drawn symbols
        // still show.
        win.nowPlayer = null;
        BetTable.Send(server, "12", BallGameSubscription.SUBS_COMP_CARDS_RES, win, () => !Harness.Find(Root + "Result/Mid/Info").activeSelf);
        Assert.False(Harness.Find(Root + "Result/Mid/Value").activeSelf);
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void HistoryListsNewestFirstAndRulePanelToggles()
    {
        using var server = new TestServer();
        BetTable.Enter(server, "12", Room());
        server.Silent();
        Harness.Click(Root + "HistoryButton");
        Assert.True(Harness.Find(Root + "History").activeSelf);
        BetTable.Sent<CS_SUBS_QUERY_BALL_LIST>(server, "12", BallGameSubscription.SUBS_QUERY_BALL_LIST);
        // blindMin 100 and blindMax 50000 are shown as "100" and "50K".
        Assert.Equal("100", Harness.Text(Root + "History/MinV"));
        Assert.Equal("50K", Harness.Text(Root + "History/MaxH"));
        // Newest first means period 2 (balls 3, 4, 5) becomes the first row and period 1 the
        // second; ball 1 in that second row is drawn as lobster.
        var his = new SC_SUBS_QUERY_BALL_LIST { his = new[] { new historyBallLists { periode = 1, ball = new[] { 1, 1, 2 } }, new historyBallLists { periode = 2, ball = new[] { 3, 4, 5 } } } };
        Transform content = Harness.Find(Root + "History/ListH/View/Content").transform;
        BetTable.Send(server, "12", BallGameSubscription.SUBS_QUERY_BALL_LIST, his, () => content.childCount == 2);
        Assert.Equal("gourd", content.GetChild(0).GetComponentsInChildren<Image>()[0].sprite.name);
        Assert.Equal("lobster", content.GetChild(1).GetComponentsInChildren<Image>()[1].sprite.name);
        // The percentages count the six balls: ball 1 appears twice, 2 of 6 gives "33%"; balls 2
        // to 5 appear once, 1 of 6 is truncated to "16%"; ball 6 never appears, "0%".
        Assert.Equal(new[] { "33%", "16%", "16%", "16%", "16%", "0%" }, new[] { 0, 1, 2, 3, 4, 5 }.Select(i => Harness.Text(Root + "History/PctV/P" + i)));
        Harness.Click(Root + "History/Close");
        Assert.False(Harness.Find(Root + "History").activeSelf);

        // The rule panel opens twice, with its content scrolled back to zero each time. It is
        // closed first by CloseH and then by its background.
        for (int round = 0; round < 2; round++)
        {
            Harness.Click(Root + "RuleButton");
            Assert.True(Harness.Find(Root + "Rule").activeSelf);
            Assert.Equal(Vector2.zero, Harness.Find(Root + "Rule/SlideV/View/Content").GetComponent<RectTransform>().anchoredPosition);
            Harness.Click(Root + (round == 0 ? "Rule/CloseH" : "Rule/Bkg"));
            Assert.False(Harness.Find(Root + "Rule").activeSelf);
        }
        Assert.Null(Debug.LastException);
    }
}
