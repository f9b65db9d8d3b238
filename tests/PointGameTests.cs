/*
 * Plays the domino point game (game 5, room type 1) against a TestServer. Each test enters a
 * five-seat room and feeds game messages as cmd 11, each with a subcmd and a JSON privatedata
 * string, then reads the 3D table, the bars and the pages under RootForPointGame. Helpers build
 * the traffic (Game, DealAll, Notice, Choose), read back what the program sent (Sent, SentBet) and
 * read the scene (Tile, Pile, Chips, FaceUp, Lit). Seats are turned so the player is at place 0,
 * with chair 3 at place 1 and chair 0 at place 4. That is why places in the checks differ from
 * chairs in the messages. Host.Advance moves time so flights and timers can be checked at set
 * points.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using ClientProto;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PointGameTests
{
    const string Table = "Canvas/RootForPointGame/";
    /// <summary>
    /// Opens a bet notice for the player's own chair with ten seconds left. Each test appends the
    /// rest of the object after the trailing comma.
    /// </summary>
    const string MyTurn = """{"iCharId":2,"remaindSec":10,""";

    /// <summary>
    /// Logs in and enters a 3D domino room (game 5, room type 1) for five: the player ("7") sits on
    /// chair 2 (place 0), "8" on chair 3 (place 1), "9" on chair 0 (place 4).
    /// </summary>
    static TestServer Enter()
    {
        var server = new TestServer();
        Harness.Login(server);
        // Newlines are stripped so the raw literal goes out as a single line.
        server.Send("""
            {"cmd":31,"body":{"result":true,"gameid":"5","roomid":"p1","roomInfo":{"roomtype":1,"maxmember":5},"memberlist":[
              {"id":"7","name":"Ann","chair":2,"jetton":5000},{"id":"8","name":"Bob","chair":3,"jetton":23456},{"id":"9","name":"Cy","chair":0,"jetton":700}]}}
            """.Replace("\n", ""));
        Assert.True(Harness.Until(() => Harness.Find("Canvas/RootForPointGame") != null), "no table");
        Host.Frame();
        return server;
    }

    static void Game(TestServer server, int sub, string body)
    {
        // Privatedata is passed as a string, so the serializer escapes it inside body as nested
        // JSON text.
        server.Send(JsonSerializer.Serialize(new { cmd = 11, gameid = "5", subcmd = sub, body = new { privatedata = body } }));
    }

    /// <summary>The next game message the program sent.</summary>
    static CS_CMD_GAME_MESSAGE Sent(TestServer server)
    {
        string line;
        // Skips any other traffic, such as lobby queries or balance checks, up to the next cmd 11
        // line.
        while (!(line = server.Receive()).Contains("\"cmd\":11")) { }
        return JsonUtility.FromJson<CS_CMD_GAME_MESSAGE>(line);
    }

    /// <summary>
    /// Effects go to the second AudioSource, whose Played list records the clip names.
    /// </summary>
    static List<string> Played() => LMMonoSingleton<SoundManager>.GetInstance().GetComponents<AudioSource>()[1].Played;

    /// <summary>The start of a hand for the three players, their first three tiles, then the last one, which the player peeks.</summary>
    static void DealAll(TestServer server)
    {
        // Game start, then the first three tiles, then the fourth. The peek card appears only
        // after the fourth.
        Game(server, 7, Start);
        Game(server, 1, """{"isFirstTurn":true,"cardList":[12,34,56]}""");
        Game(server, 1, """{"isFirstTurn":false,"cardList":[12,34,56,23]}""");
        Assert.True(Harness.Until(() => Active("DragCard")));
    }

    static DominoProto.CS_SUBS_SEND_BET SentBet(TestServer server)
    {
        CS_CMD_GAME_MESSAGE msg = Sent(server);
        Assert.Equal(4, msg.subcmd);
        return JsonUtility.FromJson<DominoProto.CS_SUBS_SEND_BET>(msg.body.privatedata);
    }

    /// <summary>A bet notice; waits until the bar it moves has slid in.</summary>
    static void Notice(TestServer server, string rest, string bar = "TurnBar")
    {
        // Pushes the bar out first so the wait below needs a fresh slide in. A bar already at 0
        // would pass at once.
        Find(bar + "/Root").transform.localPosition = new Vector3(0, -110, 0);
        Game(server, 3, rest);
        Assert.True(Harness.Until(() => Find(bar + "/Root").transform.localPosition.y == 0), "no " + bar);
    }

    /// <summary>The pre-action bar for an option set, with an item then clicked (none when null).</summary>
    static void Choose(TestServer server, int canSelect, string item)
    {
        // As in Notice, the bar is pushed out first, so y == 0 shows that subcmd 10 slid it in.
        Find("UserBar/Root").transform.localPosition = new Vector3(0, -110, 0);
        Game(server, 10, "{\"canSelect\":" + canSelect + "}");
        Assert.True(Harness.Until(() => Find("UserBar/Root").transform.localPosition.y == 0));
        if (item != null) Click("UserBar/Root/" + item);
    }

    static void Click(string path) => Harness.Click(Table + path);
    /// <summary>
    /// A pre-action item counts as lit when its image is tinted to a blue channel under 0.5.
    /// </summary>
    static bool Lit(string item) => Find("UserBar/Root/" + item).GetComponent<Image>().color.b < 0.5f;
    /// <summary>
    /// The visibility of each TurnBar button, in the order given.
    /// </summary>
    static bool[] Shown(params string[] buttons) => buttons.Select(b => Active("TurnBar/Root/" + b + "Button")).ToArray();
    /// <summary>
    /// Null when no tips page is open.
    /// </summary>
    static string Tip() => Harness.Find("Canvas/UITipsPage/Text")?.GetComponent<Text>().text;

    static GameObject Find(string path) => Harness.Find(Table + path);
    static bool Active(string path) => Find(path).activeSelf;
    static string Text(string path) => Harness.Text(Table + path);
    static string Mesh3D(string path) => Find(path).GetComponent<TextMesh>().text;
    static Transform Tile(int place, int i) => Find("Table/Place" + place + "/Cards/T" + i).transform;
    /// <summary>
    /// Counts the shown fake tiles among the 28 in the middle of the table.
    /// </summary>
    static int Fakes() => Enumerable.Range(0, 28).Count(i => Active("Table/Mid/Fake" + i));
    /// <summary>
    /// Euler angles wrap, so a tile lying face up reads near 0 or near 360 degrees about z.
    /// </summary>
    static bool FaceUp(Transform tile) => Mathf.Abs(tile.localEulerAngles.z) < 1f || Mathf.Abs(tile.localEulerAngles.z - 360f) < 1f;

    /// <summary>
    /// Seats chairs 2, 3 and 0, with the dealer button on chair 3, which is place 1.
    /// </summary>
    const string Start = """{"button":3,"playerIdList":[{"charId":2,"playerNickName":"Ann","totalJetton":5000},{"charId":3,"playerNickName":"Bob","totalJetton":23456},{"charId":0,"playerNickName":"Cy","totalJetton":700}]}""";

    [Fact]
    public void TableOpensTheSeatsOfItsSizeTurnedToThePlayerAndDealsThePlayersHandFaceUp()
    {
        using var server = Enter();
        // A five-seat table uses places 0, 1, 2, 4 and 5 of the seven; places 3 and 6 stay off.
        Assert.Equal(new[] { true, true, true, false, true, true, false }, Enumerable.Range(0, 7).Select(p => Active("Table/Place" + p + "/Cards")));
        Assert.False(Active("Table/Place3/Info") || Active("Table/Place6/Bet"));
        Assert.Equal(new[] { "Ann", "Bob", "Cy" }, new[] { 0, 1, 4 }.Select(p => Mesh3D("Table/Place" + p + "/Info/Root/Name")));
        // Chip counts are grouped by thousands.
        Assert.Equal("23,456", Mesh3D("Table/Place1/Info/Root/Chips"));

        Game(server, 7, Start);
        // The fakes go from 20 after the start to 11 after the deal: 9 tiles, three for each of
        // the three players.
        Assert.True(Harness.Until(() => Fakes() == 20));
        Game(server, 1, """{"isFirstTurn":true,"cardList":[12,34,56]}""");
        Assert.True(Harness.Until(() => Fakes() == 11));
        // Once the deal has settled, the player's three tiles are face up with their meshes, and
        // the fourth stays hidden.
        Host.Advance(2.5f);
        Assert.Equal(new[] { "domino8", "domino19", "domino26" }, Enumerable.Range(0, 3).Select(i => Tile(0, i).GetComponent<MeshFilter>().mesh.name));
        Assert.True(Enumerable.Range(0, 3).All(i => FaceUp(Tile(0, i)) && Tile(0, i).gameObject.activeSelf));
        Assert.False(Tile(0, 3).gameObject.activeSelf);
        // Other players' tiles are dealt face down. Place 2 has no player, so its tiles stay off.
        Assert.True(Enumerable.Range(0, 3).All(i => !FaceUp(Tile(1, i)) && Tile(1, i).gameObject.activeSelf && Tile(4, i).gameObject.activeSelf));
        Assert.False(Tile(2, 0).gameObject.activeSelf);
        // The third tile sits 0.24 along x from its place's card root.
        Assert.Equal(Find("Table/Place1/Cards").transform.TransformPoint(new Vector3(0.24f, 0, 0)), Tile(1, 2).position);
        // The dealer marker D moves to the Info/D anchor of place 1, the button's chair.
        Assert.Equal(Find("Table/Place1/Info/D").transform.position, Find("Table/D").transform.position);
        // A second start resets the round: 20 fakes again and the player's tiles hidden.
        Game(server, 7, Start);
        Assert.True(Harness.Until(() => Fakes() == 20 && !Tile(0, 0).gameObject.activeSelf));
        Assert.Null(Debug.LastException);
    }

    /// <summary>
    /// Reads as an empty text when the pile's label is hidden.
    /// </summary>
    static string Pile(string path) => Active(path + "/Label") ? Text(path + "/Label/Text") : "";

    [Fact]
    public void BetsFlyForwardThePoolCollectsThemAndThePayoutFliesToTheWinner()
    {
        using var server = Enter();
        Game(server, 7, Start);
        // Chair 3 bets 200 and chair 0 checks; allPacketJetton sets the table total.
        Game(server, 4, """{"iCharId":3,"betType":5,"betCount":200,"totalJetton":23256,"allPacketJetton":1234567}""");
        Game(server, 4, """{"iCharId":0,"betType":2,"betCount":0,"totalJetton":700,"allPacketJetton":1234567}""");
        Assert.True(Harness.Until(() => Mesh3D("Table/Place4/Bet/State") == "CHECK"));
        // The bet is still in flight, so its pile has no label until about a second later.
        Assert.Equal("", Pile("Table/Place1/Bet"));
        Host.Advance(1);
        Assert.Equal(("200", "23,256", "23,256"), (Pile("Table/Place1/Bet"), Pile("Table/Place1/Chips"), Mesh3D("Table/Place1/Info/Root/Chips")));
        // The total is zero-padded to nine digits in thousand groups, so 1234567 reads
        // 001,234,567.
        Assert.Equal("001,234,567", Mesh3D("Table/Total"));

        Game(server, 4, """{"iCharId":2,"betType":4,"betCount":200,"totalJetton":4800,"allPacketJetton":400}""");
        Host.Advance(1);
        // With a single pot, the bets leave the places, and the pool's label shows only after its
        // own flight.
        Game(server, 12, """{"potList":[400]}""");
        Assert.True(Harness.Until(() => Pile("Table/Place1/Bet") == ""));
        Assert.Equal("", Pile("Table/Pool0"));
        Host.Advance(1);
        // The pool now reads 400, and the bet states on the places are cleared.
        Assert.Equal(("400", "", ""), (Pile("Table/Pool0"), Pile("Table/Place0/Bet"), Mesh3D("Table/Place4/Bet/State")));

        Game(server, 5, """
            {"GameResult":[{"CmpPlayerList":[{"CharId":3,"cardType":1,"winJetton":400}],"WinnerList":[3],"ShowKeyCard":[11],"winNoticeType":1}],
             "AllPlayerCmpRes":[{"CharId":3,"totalJetton":23656,"holeCards":[11,22,33,44]}],"AllJackpotWinRes":[]}
            """);
        // The showdown first turns the winner's fourth tile face up.
        Assert.True(Harness.Until(() => FaceUp(Tile(1, 3)) && Tile(1, 3).gameObject.activeSelf));
        // At 4.1 s the pool is empty but the winner's count has not changed. One second later it
        // reads 23,256 + 400 = 23,656, the win label shows +400 and the total is back to zeros.
        Host.Advance(4.1f);
        Assert.Equal(("", "23,256"), (Pile("Table/Pool0"), Pile("Table/Place1/Chips")));
        Host.Advance(1);
        Assert.Equal(("23,656", "+400", "000,000,000"), (Pile("Table/Place1/Chips"), Mesh3D("Table/Place1/Info/Win"), Mesh3D("Table/Total")));
        Assert.Null(Debug.LastException);
    }

    /// <summary>The meshes of a pile's shown chips, heap by heap, bottom up.</summary>
    static string[] Chips(string path) => Find(path).GetComponentsInChildren<MeshFilter>().OrderBy(c => c.name).Select(c => c.name + " " + c.mesh.name).ToArray();

    [Fact]
    public void AnAmountSplitsIntoChipHeapsGreedilyFromTheDenominationsBelowIt()
    {
        using var server = Enter();
        // 23,456 splits into heaps of 10000, 10000, 2000, 1000, 200, 200, 50, 5 and 1, which add
        // back to 23,456. A name such as 0-3 is heap 0, chip 3.
        Assert.Equal(new[] { "0-0 chip_10000", "0-1 chip_10000", "0-2 chip_2000", "0-3 chip_1000", "0-4 chip_200", "0-5 chip_200", "0-6 chip_50", "0-7 chip_5", "0-8 chip_1" }, Chips("Table/Place1/Chips"));
        Assert.Equal("23,456", Pile("Table/Place1/Chips"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void ThePeekCardFlipsPastTheLimitOrEasesBackAndADoubleClickCallsItsHandler()
    {
        using var server = Enter();
        DealAll(server);
        // The peek starts with its own sound.
        Assert.Contains("domino_peep_card", Played());
        Transform card = Find("DragCard/Card").transform;
        // A 40 px drag left moves the card only about 0.28 in local x, short of the flip, so it
        // eases back to zero within a second.
        Host.Drag(Find("DragCard"), Vector2.zero, new Vector2(-40, 0));
        Assert.InRange(card.localPosition.x, -0.29f, -0.28f);
        Host.Advance(1);
        Assert.Equal(Vector3.zero, card.localPosition);

        // A large drag up and left stops at x -0.1, z 0.38. Past that point the card flips away to
        // x 0.4, and two seconds later the fourth tile has its mesh. After the flip a single click
        // hides the peek card.
        Host.Drag(Find("DragCard"), Vector2.zero, new Vector2(-300, 300));
        Assert.Equal((-0.1f, 0.38f), (card.localPosition.x, card.localPosition.z));
        Host.Advance(1);
        Assert.Equal(new Vector3(0.4f, 0, 0), card.localPosition);
        Host.Advance(2);
        Assert.Equal("domino14", Tile(0, 3).GetComponent<MeshFilter>().mesh.name);
        Harness.Click(Table + "DragCard");
        Assert.False(Active("DragCard"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void ADoubleClickOnThePeekCardAsksForTheLastCard()
    {
        using var server = Enter();
        DealAll(server);
        // Two clicks half a second apart are not a double click, so the card stays. A third click
        // right after the second one is.
        Harness.Click(Table + "DragCard");
        Host.Advance(0.5f);
        Harness.Click(Table + "DragCard");
        Assert.True(Active("DragCard"));
        Harness.Click(Table + "DragCard");
        CS_CMD_GAME_MESSAGE ask = Sent(server);
        // The ask goes out as game 5 subcmd 16 with an empty object.
        Assert.Equal(("5", 16, "{}"), (ask.gameid, ask.subcmd, ask.body.privatedata));
        Assert.False(Active("DragCard"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void TheActionBarsWorkAsGameFivesThroughThePointNames()
    {
        using var server = Enter();
        RootForPointGame root = RootForPointGame.GetInstance();
        // Choosing Call under option set 1 sets both pio and the selection type to 5.
        Choose(server, 1, "CallButton");
        Assert.Equal((5, 5), (root.pio(), root.getCurPointSelectType()));
        Assert.True(Lit("CallButton"));

        // With Call chosen in advance, a turn notice with callValue 200 makes the program send the
        // call on its own, as betType 4 for 200.
        Game(server, 3, MyTurn + """ "callValue":200,"iAllInMost":1000,"iMyJetton":1000}""");
        var bet = SentBet(server);
        Assert.Equal((4, 200L), (bet.betType, bet.betCount));
        // Only Call, Fold and Raise show for that notice.
        Assert.Equal(new[] { false, false, true, true, false, true }, Shown("Bet", "Check", "Call", "Fold", "AllIn", "Raise"));
        Assert.Equal("200", Text("TurnBar/Root/CallButton/Value"));
        // Sending the chosen call resets pio to 0 and slides the UserBar out.
        Assert.Equal((0, -110f), (root.pio(), Find("UserBar/Root").transform.localPosition.y));

        // Bet on a notice that shows Check and Bet sends subcmd 11 with an empty object. It opens
        // the confirm page bounded by iRaiseLeast and iAllInMost.
        Notice(server, MyTurn + """ "bShowCheck":true,"bShowBet":true,"iAllInMost":1000,"iRaiseLeast":100}""");
        Click("TurnBar/Root/BetButton");
        CS_CMD_GAME_MESSAGE raise = Sent(server);
        Assert.Equal(("5", 11, "{}"), (raise.gameid, raise.subcmd, raise.body.privatedata));
        Assert.Equal(("100", MoneyFormatter.bdv(1000)), (Harness.Text("Canvas/UIPointConfirmPage/Min"), Harness.Text("Canvas/UIPointConfirmPage/Max")));
        Notice(server, MyTurn + """ "bShowCheck":true,"iAllInMost":1000}""");
        // Check goes out as betType 2.
        Click("TurnBar/Root/CheckButton");
        Assert.Equal((2, 0L), (SentBet(server).betType, 0L));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void JackpotBuyCountdownAndChatBubbleWorkAsGameFives()
    {
        using var server = Enter();
        // Buy amounts of 1000 and up read in K.
        Assert.Equal(new[] { "500", "1K", "2K" }, new[] { "B500", "B1000", "B2000" }.Select(b => Text("BuyJackpot/" + b + "/Text")));
        Click("BuyJackpot/B1000");
        CS_CMD_GAME_MESSAGE buy = Sent(server);
        // The buy goes out as subcmd 6 with the amount. The matching reply checks the button and
        // shows a tip with the amount.
        Assert.Equal(("5", 6, "{\"jackpotVal\":1000}"), (buy.gameid, buy.subcmd, buy.body.privatedata));
        Game(server, 6, """{"result":true,"jackpotVal":1000}""");
        Assert.True(Harness.Until(() => Active("BuyJackpot/B1000/Check")));
        Assert.Equal("KEY_GAME5_BUY_JACKPOT_TIPS_1 1000", Tip());

        // A turn notice for chair 3 starts the timer at seat 1.
        Game(server, 3, """{"iCharId":3,"remaindSec":10}""");
        Assert.True(Harness.Until(() => Active("Seats/Seat1/Timer")));
        Image ring = Find("Seats/Seat1/Timer/Ring").GetComponent<Image>();
        Host.Advance(2);
        // After 2 of the 10 seconds the ring's fill is near 2 / 10 = 0.2.
        Assert.InRange(ring.fillAmount, 0.19f, 0.22f);
        // By 7.2 s the time-out sound has played, and by 10.2 s the timer is hidden.
        Host.Advance(5.2f);
        Assert.Contains("domino_time_out", Played());
        Host.Advance(3);
        Assert.False(Active("Seats/Seat1/Timer"));

        // Chat arrives as cmd 17, outside the game wrapper. Player 9 sits on chair 0, so the
        // bubble shows at seat 4 and hides about three seconds later.
        server.Send("""{"cmd":17,"body":{"playerId":"9","content":{"type":1,"tent":"Hi"}}}""");
        Assert.True(Harness.Until(() => Active("Seats/Seat4/Talk")));
        Assert.Equal("Hi", Text("Seats/Seat4/Talk/Word"));
        Host.Advance(3.1f);
        Assert.False(Active("Seats/Seat4/Talk"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void TheResultShowsEachPotThenTheJackpotPopupAndTheFinalChips()
    {
        using var server = Enter();
        Game(server, 7, Start);
        // Two pots: the player wins the main pot and chair 0 the side pot. Jackpot wins go to
        // chairs 0 and 2.
        Game(server, 5, """
            {"GameResult":[
              {"CmpPlayerList":[{"CharId":2,"cardType":2,"winJetton":300}],"WinnerList":[2],"ShowKeyCard":[12,34,56,66],"winNoticeType":6},
              {"CmpPlayerList":[{"CharId":0,"cardType":1,"winJetton":100}],"WinnerList":[0],"ShowKeyCard":[11,22],"winNoticeType":4}],
             "AllPlayerCmpRes":[{"CharId":2,"totalJetton":5300,"holeCards":[12,34,56,66]},{"CharId":0,"totalJetton":800,"holeCards":[11,22,33,44]}],
             "AllJackpotWinRes":[{"CharId":0,"winJetton":50},{"CharId":2,"winJetton":123456789}]}
            """);
        // The showdown turns chair 0's tiles at place 4 face up.
        Assert.True(Harness.Until(() => FaceUp(Tile(4, 0))));
        Host.Advance(4.1f);
        // The main pot shows first: result item 2 with the player's four cards, a special image at
        // seat 0 and the main pot text.
        Assert.True(Active("ResultPage/Item2") && Active("Seats/Seat0/Result/Special/Img1"));
        Assert.Equal(new[] { "12", "34", "56", "66" }, Enumerable.Range(0, 4).Select(i => Text("ResultPage/Item2/Card" + i)));
        Assert.Equal("Main Pot Winner", Text("Seats/Seat0/Result/WinText"));
        // Apart from shuffle sounds, the effects so far are one big win and two series sounds.
        Assert.Equal(new[] { "domino_big_win", "domino_bi_series", "domino_bi_series" }, Played().Where(c => c != "domino_shuffle_card"));

        // Four seconds on, the side pot takes over: item 1 shows, and the win text moves to seat
        // 4.
        Host.Advance(4);
        Assert.True(Active("ResultPage/Item1") && !Active("ResultPage/Item2") && !Active("Seats/Seat0/Result/WinText"));
        Assert.Equal("Side Pot Winner", Text("Seats/Seat4/Result/WinText"));
        // Four more seconds bring the jackpot popup. Its digits D0 to D8 read 987654321 for the
        // player's 123456789, so D0 holds the ones digit.
        Host.Advance(4);
        Assert.True(Active("JackpotWin"));
        Host.Advance(1);
        Assert.Equal("987654321", string.Concat(Enumerable.Range(0, 9).Select(i => Text("JackpotWin/D" + i))));
        // The final chips come from AllPlayerCmpRes: 5,300 on the player's counter and 800 at
        // place 4.
        Assert.Equal(("5,300", "800"), (Text("Chips/ChipsCount"), Pile("Table/Place4/Chips")));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void WholeHeapCapsSplitToChipsAndATileValuePastTheMeshesTakesTheLastOne()
    {
        using var server = Enter();
        // 5 × 20,000 = 100,000 gives five chip_20000 heaps. For 100,100,000, five chip_20000000
        // chips make up heap 1, since 5 × 20,000,000 = 100,000,000.
        Game(server, 7, """{"button":2,"playerIdList":[{"charId":3,"totalJetton":100000},{"charId":0,"totalJetton":100100000}]}""");
        Assert.True(Harness.Until(() => Pile("Table/Place1/Chips") == "100,000"));
        string[] cap = Enumerable.Range(0, 5).Select(i => "0-" + i + " chip_20000").ToArray();
        Assert.Equal(cap, Chips("Table/Place1/Chips"));
        Assert.Equal(cap.Concat(Enumerable.Range(0, 5).Select(i => "1-" + i + " chip_20000000")), Chips("Table/Place4/Chips"));
        Game(server, 5, """
            {"GameResult":[{"CmpPlayerList":[{"CharId":3,"cardType":1}],"WinnerList":[3],"ShowKeyCard":[67],"winNoticeType":1}],
             "AllPlayerCmpRes":[{"CharId":3,"totalJetton":100000,"holeCards":[67,66,0,23]}],"AllJackpotWinRes":[]}
            """);
        Assert.True(Harness.Until(() => FaceUp(Tile(1, 0))));
        // Hole cards 67 and 66 both land on the same mesh, domino27.
        Assert.Equal(new[] { "domino27", "domino27", "domino0", "domino14" }, Enumerable.Range(0, 4).Select(i => Tile(1, i).GetComponent<MeshFilter>().mesh.name));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void AFoldSendsTheHandToTheMiddleAndASidePotDoesNotCutTheMainPotsFlight()
    {
        using var server = Enter();
        DealAll(server);
        // After chair 0 folds, place 4 reads FOLD and shows its Mid marker. A second later its
        // tiles are gone, while place 1 keeps its own.
        Host.Advance(3);
        Game(server, 4, """{"iCharId":3,"betType":5,"betCount":400,"totalJetton":23056,"allPacketJetton":400}""");
        Game(server, 4, """{"iCharId":0,"betType":1,"betCount":0,"totalJetton":700,"allPacketJetton":400}""");
        Assert.True(Harness.Until(() => Mesh3D("Table/Place4/Bet/State") == "FOLD"));
        Assert.True(Active("Table/Place4/Info/Mid") && !Active("Table/Place1/Info/Mid"));
        Host.Advance(1);
        Assert.False(Tile(4, 0).gameObject.activeSelf || Tile(4, 3).gameObject.activeSelf);
        Assert.True(Tile(1, 0).gameObject.activeSelf);

        // With two pots, Pool1 shows 300 while Pool0 is still empty, and Pool0 reads 400 a second
        // later. The second pot does not stop the first one's flight.
        Game(server, 12, """{"potList":[400,300]}""");
        Assert.True(Harness.Until(() => Pile("Table/Pool1") == "300"));
        Assert.Equal("", Pile("Table/Pool0"));
        Host.Advance(1);
        Assert.Equal(("400", ""), (Pile("Table/Pool0"), Pile("Table/Place1/Bet")));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void PreActionChoicesFollowTheOptionsAndTheBetsOfOthers()
    {
        using var server = Enter();
        RootForPointGame root = RootForPointGame.Instance();
        // Call Any is chosen under option set 0, then set 2 arrives: the choice becomes All In
        // (pio 6) and the Call Any item hides.
        Choose(server, 0, "CallAnyButton");
        Choose(server, 2, null);
        Assert.Equal(6, root.pio());
        Assert.True(Lit("AllInButton") && !Active("UserBar/Root/CallAnyButton"));
        // Check/Fold is chosen under set 0, then set 1 arrives: selection type 1 with Fold lit.
        Choose(server, 0, "CheckFoldButton");
        Choose(server, 1, null);
        Assert.True(root.getCurPointSelectType() == 1 && Lit("FoldButton"));

        Choose(server, 1, "CallButton");
        // After bets of 100 and then 300 from chair 3, the Call choice is cleared back to pio 0.
        Game(server, 4, """{"iCharId":3,"betType":4,"betCount":100}""");
        Game(server, 4, """{"iCharId":3,"betType":8,"betCount":300}""");
        Assert.True(Harness.Until(() => root.pio() == 0));
        Assert.False(Lit("CallButton"));
        // A subcmd 9 reply with selectRes 4 lights Call Any and sets pio to 4.
        Game(server, 9, """{"selectRes":4}""");
        Assert.True(Harness.Until(() => Lit("CallAnyButton")));
        Assert.Equal(4, root.pio());
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void GameStartShufflesFillsTheChipStackWhichEmptiesWholeLevelsFirstAndTheJackpotCounterRolls()
    {
        using var server = Enter();
        // A stack of 600,000 fills all eight chip images, the top one at chips_level3.
        Game(server, 7, """{"button":2,"playerIdList":[{"charId":2,"totalJetton":600000}]}""");
        // The jackpot counter rolls to 123456789 within two seconds. Here D0 holds the highest
        // digit.
        Game(server, 13, """{"val":123456789}""");
        Assert.True(Harness.Until(() => Text("Chips/ChipsCount") == "600,000"));
        Host.Advance(2);
        Assert.True(Enumerable.Range(1, 8).All(i => Active("Chips/Chip" + i)));
        Assert.Equal("chips_level3", Find("Chips/Chip8").GetComponent<Image>().sprite.name);
        Assert.Equal("123456789", string.Concat(Enumerable.Range(0, 9).Select(i => Text("Jackpot/D" + i))));
        // The xipai animation is playing at about 4 s, and four shuffle sounds have played by 6 s.
        Host.Advance(2.1f);
        Assert.Equal("xipai", Find("Shuffle").GetComponent<Spine.Unity.SkeletonAnimation>().AnimationState.Tracks[0].AnimationName);
        Host.Advance(2);
        Assert.Equal(4, Played().Count(c => c == "domino_shuffle_card"));

        // The result drops the player's stack to 100,000. Chip1 keeps level3 at first; two seconds
        // on, only Chip1 and Chip2 remain, with Chip1 at level0.
        Game(server, 5, """
            {"GameResult":[{"CmpPlayerList":[{"CharId":0,"cardType":1}],"WinnerList":[0],"ShowKeyCard":[66],"winNoticeType":1}],
             "AllPlayerCmpRes":[{"CharId":2,"totalJetton":100000,"holeCards":[11,22]}],"AllJackpotWinRes":[]}
            """);
        Assert.True(Harness.Until(() => Text("Chips/ChipsCount") == "100,000"));
        Assert.Equal("chips_level3", Find("Chips/Chip1").GetComponent<Image>().sprite.name);
        Host.Advance(2);
        Assert.Equal(new[] { true, true, false }, new[] { 1, 2, 3 }.Select(i => Active("Chips/Chip" + i)));
        Assert.Equal("chips_level0", Find("Chips/Chip1").GetComponent<Image>().sprite.name);
        Assert.Null(Debug.LastException);
    }
}
