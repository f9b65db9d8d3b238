/*
 * Drives the domino table of game "5" end to end through a TestServer. Each test logs in and
 * enters a room with Enter, then pushes game messages with Game: each is sent as cmd 11 with a
 * subcommand and a JSON text in privatedata. It then advances frames or time through Host and
 * reads the scene back by path under the table root. Outgoing traffic is read with Sent and
 * SentBet, and the tests assert server.Silent where nothing more should have gone out. Notice and
 * Choose reset a bar's position before sending, so their waits only pass on the slide that message
 * starts. Most tests end by checking that no exception was logged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using ClientProto;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Game5Tests
{
    /// <summary>
    /// Prefix for every helper below, so the paths given to Find, Text and Click are relative to
    /// the table root.
    /// </summary>
    const string Table = "Canvas/UIGame5Root/";
    /// <summary>
    /// Opening of a bet notice for chair 2, the player's own chair, ending in a comma. Every caller
    /// appends the remaining fields and the closing brace, so it is never valid JSON on its own.
    /// </summary>
    const string MyTurn = """{"iCharId":2,"remaindSec":10,""";

    /// <summary>Logs in and enters a domino room: the player ("7") sits on chair 2 (seat 0), player "8" on chair 3 (seat 1).</summary>
    static TestServer Enter()
    {
        var server = new TestServer();
        Harness.Login(server);
        server.Send("""{"cmd":31,"body":{"result":true,"gameid":"5","roomid":"r5","memberlist":[{"id":"7","chair":2},{"id":"8","chair":3}]}}""");
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UIGame5Root") != null), "no table");
        // One frame after the root appears lets the new table run an update before a test clicks
        // or reads it.
        Host.Frame();
        return server;
    }

    static void Game(TestServer server, int sub, string body)
    {
        // privatedata is a string, so the serializer escapes its quotes and the payload travels as
        // JSON text inside JSON. Game6 and Game7 build the same shape by hand.
        server.Send(JsonSerializer.Serialize(new { cmd = 11, gameid = "5", subcmd = sub, body = new { privatedata = body } }));
    }

    /// <summary>A bet notice; waits until the bar it moves has slid in.</summary>
    static void Notice(TestServer server, string rest, string bar = "TurnBar")
    {
        // Moving the bar's Root back to y = -110 first means the wait below only passes once this
        // notice slides it up to 0. A bar still up from an earlier notice would otherwise satisfy
        // the wait at once.
        Find(bar + "/Root").transform.localPosition = new Vector3(0, -110, 0);
        Game(server, 3, rest);
        Assert.True(Harness.Until(() => Find(bar + "/Root").transform.localPosition.y == 0), "no " + bar);
    }

    /// <summary>The next game message the program sent.</summary>
    static CS_CMD_GAME_MESSAGE Sent(TestServer server)
    {
        string line;
        // Reads outgoing lines until one contains "cmd":11, consuming and dropping any other
        // message sent in between.
        while (!(line = server.Receive()).Contains("\"cmd\":11")) { }
        // privatedata is still a string at this point; SentBet parses it a second time to get the
        // bet.
        return JsonUtility.FromJson<CS_CMD_GAME_MESSAGE>(line);
    }

    static DominoProto.CS_SUBS_SEND_BET SentBet(TestServer server)
    {
        CS_CMD_GAME_MESSAGE msg = Sent(server);
        // Bets go out as subcommand 4, so anything else, such as the subcommand 11 of the Bet
        // button, fails here.
        Assert.Equal(4, msg.subcmd);
        return JsonUtility.FromJson<DominoProto.CS_SUBS_SEND_BET>(msg.body.privatedata);
    }

    static GameObject Find(string path) => Harness.Find(Table + path);
    static bool Active(string path) => Find(path).activeSelf;
    static string Text(string path) => Harness.Text(Table + path);
    static void Click(string path) => Harness.Click(Table + path);
    /// <summary>
    /// An item counts as chosen when its image's blue channel is below 0.5. The tests therefore
    /// rely on the highlight tint and the normal tint falling on either side of that value.
    /// </summary>
    static bool Lit(string item) => Find("UserBar/Root/" + item).GetComponent<Image>().color.b < 0.5f;
    /// <summary>
    /// The second AudioSource on the sound manager is the one the timer, result, peek and shuffle
    /// tests check. Its Played list holds clip names in order, repeats included.
    /// </summary>
    static List<string> Played() => LMMonoSingleton<SoundManager>.GetInstance().GetComponents<AudioSource>()[1].Played;
    /// <summary>
    /// Returns one flag per name, in argument order, so each expected array lines up with the names
    /// passed rather than with the bar's layout.
    /// </summary>
    static bool[] Shown(params string[] buttons) => buttons.Select(b => Active("TurnBar/Root/" + b + "Button")).ToArray();
    /// <summary>
    /// Null when no tips page exists, so a test can wait on Tip() before any tip has appeared.
    /// </summary>
    static string Tip() => Harness.Find("Canvas/UITipsPage/Text")?.GetComponent<Text>().text;

    [Fact]
    public void TableOpensAndABetNoticeShowsTheAllowedActionsAndRunsTheQueuedOneOnce()
    {
        using var server = Enter();
        Assert.Equal("5", UIGame5Root.GetInstance().mGameID);
        // Subcommand 10 with canSelect 1 slides the pre-action bar in, and clicking Call there
        // presets a call before the turn arrives.
        Game(server, 10, """{"canSelect":1}""");
        Assert.True(Harness.Until(() => Find("UserBar/Root").transform.localPosition.y == 0));
        Click("UserBar/Root/CallButton");

        // The own-turn notice fires the preset at once: bet type 4 for the full callValue 200 goes
        // out with no click.
        Game(server, 3, MyTurn + """ "callValue":200,"iAllInMost":1000,"iMyJetton":1000}""");
        var bet = SentBet(server);
        Assert.Equal((4, 200L), (bet.betType, bet.betCount));
        Assert.Equal(new[] { false, false, true, true, false, true }, Shown("Bet", "Check", "Call", "Fold", "AllIn", "Raise"));
        Assert.Equal("200", Text("TurnBar/Root/CallButton/Value"));
        // After the preset fires, the pre-action bar is back down at -110.
        Assert.Equal(-110, Find("UserBar/Root").transform.localPosition.y);

        // The same notice a second time sends nothing within a second, so the preset is used by
        // the first notice and not replayed.
        Notice(server, MyTurn + """ "callValue":200,"iAllInMost":1000,"iMyJetton":1000}""");
        Host.Advance(1);
        Assert.True(server.Silent());
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void ActionButtonsSendTheirBetAndBetOpensTheConfirmPage()
    {
        using var server = Enter();
        // bShowCheck and bShowBet offer Check and Bet, while iRaiseLeast 100 and the all-in values
        // of 1000 set the confirm page's bounds.
        string open = MyTurn + """ "bShowCheck":true,"bShowBet":true,"iAllInVal":1000,"iAllInMost":1000,"iRaiseLeast":100}""";
        foreach (var (button, type) in new[] { ("Check", 2), ("AllIn", 3), ("Fold", 1) })
        {
            // Each click follows a fresh notice whose bar has just slid in, and each action is
            // sent with a count of 0.
            Notice(server, open);
            Click("TurnBar/Root/" + button + "Button");
            var bet = SentBet(server);
            Assert.Equal((type, 0L), (bet.betType, bet.betCount));
        }
        Notice(server, open);
        Click("TurnBar/Root/BetButton");
        // The Bet button does not bet. It sends subcommand 11 with an empty object and opens the
        // confirm page.
        CS_CMD_GAME_MESSAGE raise = Sent(server);
        Assert.Equal(("5", 11, "{}"), (raise.gameid, raise.subcmd, raise.body.privatedata));
        // Min shows iRaiseLeast. Max is 1000 in the game's money format; since iAllInVal and
        // iAllInMost are both 1000, the test does not tell which one feeds it.
        Assert.Equal("100", Harness.Text("Canvas/UIGame5ConfirmPage/Min"));
        Assert.Equal(MoneyFormatter.ReduceMoneySimpleConvert_Game(1000), Harness.Text("Canvas/UIGame5ConfirmPage/Max"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void PreActionBarTogglesAChoiceKeepsItForTheNextNoticeAndTheReplyHighlightsIt()
    {
        using var server = Enter();
        UIGame5Root root = UIGame5Root.GetInstance();
        // With canSelect 0 the bar offers fold, check/fold, check and call-any, but neither call
        // nor all-in.
        Game(server, 10, """{"canSelect":0}""");
        Assert.True(Harness.Until(() => Find("UserBar/Root").transform.localPosition.y == 0));
        Assert.True(new[] { "FoldButton", "CheckFoldButton", "CheckButton", "CallAnyButton" }.All(b => Active("UserBar/Root/" + b)));
        Assert.False(Active("UserBar/Root/CallButton") || Active("UserBar/Root/AllInButton"));
        // Clicking the same item toggles it: the state goes from 0 to 3 and back, and the
        // highlight follows.
        Click("UserBar/Root/CheckButton");
        Assert.True(Lit("CheckButton"));
        Assert.Equal(3, root.GetSelectState());
        Click("UserBar/Root/CheckButton");
        Assert.Equal(0, root.GetSelectState());
        Assert.False(Lit("CheckButton"));
        // Check/fold is left chosen so that the next options message converts it.
        Click("UserBar/Root/CheckFoldButton");

        // Under a bet, check/fold becomes fold.
        Game(server, 10, """{"canSelect":1}""");
        Assert.True(Harness.Until(() => root.GetSelectState() == 1));
        Assert.True(Lit("FoldButton"));

        // Subcommand 9 carries a choice from the server: selectRes 4 moves the highlight to
        // call-any and off fold.
        Game(server, 9, """{"selectRes":4}""");
        Assert.True(Harness.Until(() => Lit("CallAnyButton")));
        Assert.False(Lit("FoldButton"));
        // A notice for chair 3 is not the player's turn, so the choice survives. Here Notice waits
        // on the UserBar instead of the TurnBar.
        Notice(server, """{"iCharId":3,"remaindSec":10}""", "UserBar");
        Assert.Equal(4, root.GetSelectState());
        // On the player's own turn, the call-any choice sends type 4 for callValue 300, and the
        // state drops back to 0.
        Game(server, 3, MyTurn + """ "callValue":300,"iAllInMost":1000}""");
        var bet = SentBet(server);
        Assert.Equal((4, 300L), (bet.betType, bet.betCount));
        Assert.Equal(0, root.GetSelectState());
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void JackpotBuySendsTheAmountAndTheReplyTicksItOrTooLittleCoinGivesTheTip()
    {
        using var server = Enter();
        // The amounts 500, 1000 and 2000 are labelled 500, 1K and 2K.
        Assert.Equal(new[] { "500", "1K", "2K" }, new[] { "B500", "B1000", "B2000" }.Select(b => Text("BuyJackpot/" + b + "/Text")));
        // A purchase goes out as subcommand 6 whose payload holds only the amount.
        Click("BuyJackpot/B1000");
        CS_CMD_GAME_MESSAGE buy = Sent(server);
        Assert.Equal((6, "{\"jackpotVal\":1000}"), (buy.subcmd, buy.body.privatedata));
        // A successful reply ticks only the bought amount and shows tip 1 with the amount after
        // the key.
        Game(server, 6, """{"result":true,"jackpotVal":1000}""");
        Assert.True(Harness.Until(() => Active("BuyJackpot/B1000/Check")));
        Assert.False(Active("BuyJackpot/B500/Check") || Active("BuyJackpot/B2000/Check"));
        Assert.Equal("KEY_GAME5_BUY_JACKPOT_TIPS_1 1000", Tip());

        // A failed reply for 500 shows tip 2 and leaves the earlier 1000 tick in place.
        Game(server, 6, """{"result":false,"jackpotVal":500}""");
        Assert.True(Harness.Until(() => Tip() == "KEY_GAME5_BUY_JACKPOT_TIPS_2 500"));
        Assert.True(Active("BuyJackpot/B1000/Check"));

        // cmd 81 sets the coin balance to 700, below 2000, so the click shows tip 0 and sends
        // nothing.
        server.Send("""{"cmd":81,"body":{"balance":700}}""");
        Assert.True(Harness.Until(() => LMMonoSingleton<LoginManager>.GetInstance().GetInitializeData().coin == 700));
        Click("BuyJackpot/B2000");
        Assert.Equal("KEY_GAME5_BUY_JACKPOT_TIPS_0", Tip());
        Assert.True(server.Silent());

        // A successful reply with jackpotVal 0 shows tip 4 and clears the tick.
        Game(server, 6, """{"result":true,"jackpotVal":0}""");
        Assert.True(Harness.Until(() => Tip() == "KEY_GAME5_BUY_JACKPOT_TIPS_4"));
        Assert.False(Active("BuyJackpot/B1000/Check"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void TurnTimerFillsChangesColourWarnsAtThreeSecondsAndHides()
    {
        using var server = Enter();
        // The notice is for chair 3, so the timer appears on Seat1.
        Game(server, 3, """{"iCharId":3,"remaindSec":10}""");
        Assert.True(Harness.Until(() => Active("Seats/Seat1/Timer")));
        Image ring = Find("Seats/Seat1/Timer/Ring").GetComponent<Image>();
        // The fill tracks the elapsed share of remaindSec: after 2 of 10 seconds it is about 0.2.
        Host.Advance(2);
        Assert.InRange(ring.fillAmount, 0.19f, 0.22f);
        Assert.Equal(new Color(0.38039216f, 0.9254902f, 0.43137255f, 1f), ring.color);
        // At 6.8 s, with 3.2 s left, there is no warning yet. Passing 7 s, with 3 s left, plays
        // the time-out sound once.
        Host.Advance(4.8f);
        Assert.DoesNotContain("domino_time_out", Played());
        Host.Advance(0.4f);
        Assert.Single(Played(), "domino_time_out");
        // By 7.8 s the ring has switched to its second colour.
        Host.Advance(0.6f);
        Assert.Equal(new Color(0.8980392f, 0.3019608f, 0.3019608f, 1f), ring.color);
        // At 10.2 s the timer is hidden, and the sound has still not repeated.
        Host.Advance(2.4f);
        Assert.False(Active("Seats/Seat1/Timer"));
        Assert.Single(Played(), "domino_time_out");
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void ResultShowsTheCardsEachPotEveryFourSecondsThenTheJackpotAndTheFinalChips()
    {
        using var server = Enter();
        // Two pots, one won by chair 2 and one by chair 3. The jackpot list puts chair 3 first.
        Game(server, 5, """
            {"GameResult":[
              {"CmpPlayerList":[{"CharId":2,"cardType":2,"winJetton":300}],"WinnerList":[2],"ShowKeyCard":[12,34,56,66],"winNoticeType":6},
              {"CmpPlayerList":[{"CharId":3,"cardType":1,"winJetton":100}],"WinnerList":[3],"ShowKeyCard":[11,22],"winNoticeType":4}],
             "AllPlayerCmpRes":[{"CharId":2,"totalJetton":1300,"holeCards":[12,34,56,66]},{"CharId":3,"totalJetton":700,"holeCards":[11,22,33,44]}],
             "AllJackpotWinRes":[{"CharId":3,"winJetton":50},{"CharId":2,"winJetton":123456789}]}
            """);
        // Every player's hole cards go to their seats at once, before any pot is shown.
        Assert.True(Harness.Until(() => Text("Seats/Seat1/Cards") == "11 22 33 44"));
        Assert.Equal("12 34 56 66", Text("Seats/Seat0/Cards"));
        // Pots open 4 s apart. At 4.1 s the first pot shows item 2, matching its first compared
        // player's cardType 2, and fills cards 0 to 3 from ShowKeyCard.
        Host.Advance(4.1f);
        Assert.True(Active("ResultPage/Item2"));
        Assert.Equal(new[] { "12", "34", "56", "66" }, Enumerable.Range(0, 4).Select(i => Text("ResultPage/Item2/Card" + i)));
        Assert.Equal("Main Pot Winner", Text("Seats/Seat0/Result/WinText"));
        Assert.True(Active("Seats/Seat0/Result/WinText") && Active("Seats/Seat0/Result/Special/Img1"));
        Assert.Equal(new[] { "domino_big_win", "domino_bi_series", "domino_bi_series" }, Played());

        // The second pot replaces the first: item 1 for cardType 1, and card slot 2 hidden because
        // ShowKeyCard holds only two cards.
        Host.Advance(4);
        Assert.False(Active("Seats/Seat0/Result/WinText"));
        Assert.True(Active("ResultPage/Item1") && !Active("ResultPage/Item2"));
        Assert.Equal(new[] { "Side Pot Winner", "Side Pot Winner" }, new[] { Text("Seats/Seat1/Result/WinText"), Text("ResultPage/Item1/WinType") });
        Assert.False(Active("ResultPage/Item1/Card2"));
        Assert.Equal(1f, Find("ResultPage").transform.localScale.y);

        // After the last pot the jackpot win opens. A second later its digits hold the player's
        // own 123456789 rather than chair 3's 50. D0 is the units digit, so D0 to D8 read
        // 987654321.
        Host.Advance(4);
        Assert.False(Active("Seats/Seat1/Result/WinText"));
        Assert.True(Active("JackpotWin"));
        Host.Advance(1);
        Assert.Equal("987654321", string.Concat(Enumerable.Range(0, 9).Select(i => Text("JackpotWin/D" + i))));
        // The chips count ends at the player's totalJetton of 1300, with a thousands separator.
        Assert.Equal("1,300", Text("Chips/ChipsCount"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void ChatLineAndEmoticonBubblesShowThenHideAfterTheirTime()
    {
        using var server = Enter();
        // cmd 17 is chat from player "8", so the bubble shows on Seat1; type 1 is a text line.
        server.Send("""{"cmd":17,"body":{"playerId":"8","content":{"type":1,"tent":"Good luck to all of you"}}}""");
        Assert.True(Harness.Until(() => Active("Seats/Seat1/Talk")));
        Assert.Equal("Good luck to all of you", Text("Seats/Seat1/Talk/Word"));
        Assert.False(Active("Seats/Seat1/Talk/Emotion"));
        // A text bubble is gone after about 3 s.
        Host.Advance(3.1f);
        Assert.False(Active("Seats/Seat1/Talk"));

        // Type 0 shows tent as an animated emoticon whose frames take their names from tent:
        // face1_01, then face1_02 0.2 s later.
        server.Send("""{"cmd":17,"body":{"playerId":"8","content":{"type":0,"tent":"face1"}}}""");
        Assert.True(Harness.Until(() => Active("Seats/Seat1/Talk")));
        Image face = Find("Seats/Seat1/Talk/Emotion").GetComponent<Image>();
        Assert.False(Active("Seats/Seat1/Talk/Word"));
        Assert.Equal("face1_01", face.sprite.name);
        Host.Advance(0.2f);
        Assert.Equal("face1_02", face.sprite.name);
        // An emoticon outlasts a text line: it is still shown at 3.3 s and gone by 4.3 s.
        Host.Advance(3.1f);
        Assert.True(Active("Seats/Seat1/Talk"));
        Host.Advance(1);
        Assert.False(Active("Seats/Seat1/Talk"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void PeekCardFlipsPastTheLimitAndSpringsBackAfterAShortDrag()
    {
        using var server = Enter();
        // Subcommand 1 with a card list opens the peek card, plays the peek sound and writes the
        // cards on Seat0.
        Game(server, 1, """{"isFirstTurn":false,"cardList":[12,34,56,66]}""");
        Assert.True(Harness.Until(() => Active("DragCard")));
        Assert.Contains("domino_peep_card", Played());
        Assert.Equal("12 34 56 66", Text("Seats/Seat0/Cards"));
        RectTransform card = Find("DragCard/Card").GetComponent<RectTransform>();
        // A 40-pixel drag to the left moves the card only 28 to 29 pixels. Short of the limit, it
        // springs back to (0, 5) within a second.
        Host.Drag(Find("DragCard"), Vector2.zero, new Vector2(-40, 0));
        Assert.InRange(card.anchoredPosition.x, -29f, -28f);
        Host.Advance(1);
        Assert.Equal(new Vector2(0, 5), card.anchoredPosition);

        // A 300-pixel drag is clamped at -65, which passes the limit, so the card flips to (220,
        // 5). A click then closes the peek.
        Host.Drag(Find("DragCard"), Vector2.zero, new Vector2(-300, 0));
        Assert.Equal(-65, card.anchoredPosition.x);
        Host.Advance(1);
        Assert.Equal(new Vector2(220, 5), card.anchoredPosition);
        Click("DragCard");
        Assert.False(Active("DragCard"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void GameStartRunsTheShuffleAndTheChipStackAndTheJackpotCounterRolls()
    {
        using var server = Enter();
        // Subcommand 7 lists each player's chips, with the player's charId 2 second; subcommand 13
        // sets the jackpot.
        Game(server, 7, """{"playerIdList":[{"charId":3,"totalJetton":1000},{"charId":2,"totalJetton":600000}]}""");
        Game(server, 13, """{"val":123456789}""");
        // The count shows the player's 600,000, not chair 3's 1000.
        Assert.True(Harness.Until(() => Text("Chips/ChipsCount") == "600,000"));
        Host.Advance(2);
        // At this amount all eight chip images show, and the top one uses chips_level3.
        Assert.True(Enumerable.Range(1, 8).All(i => Active("Chips/Chip" + i)));
        Assert.Equal("chips_level3", Find("Chips/Chip8").GetComponent<Image>().sprite.name);
        // Unlike JackpotWin, this counter reads left to right from D0.
        Assert.Equal("123456789", string.Concat(Enumerable.Range(0, 9).Select(i => Text("Jackpot/D" + i))));
        // The shuffle only starts after about 4 s, runs the animation named xipai, and its sound
        // is recorded four times by 6.1 s.
        Assert.False(Active("Shuffle"));
        Host.Advance(2.1f);
        Assert.True(Active("Shuffle"));
        Assert.Equal("xipai", Find("Shuffle").GetComponent<SkeletonAnimation>().AnimationState.Tracks[0].AnimationName);
        Host.Advance(2);
        Assert.Equal(4, Played().Count(s => s == "domino_shuffle_card"));
        Assert.Null(Debug.LastException);
    }

    static void Choose(TestServer server, int canSelect, string item)
    {
        // Same reset-and-wait as Notice, but for the pre-action bar. A null item changes only the
        // options and chooses nothing.
        Find("UserBar/Root").transform.localPosition = new Vector3(0, -110, 0);
        Game(server, 10, "{\"canSelect\":" + canSelect + "}");
        Assert.True(Harness.Until(() => Find("UserBar/Root").transform.localPosition.y == 0));
        if (item != null) Click("UserBar/Root/" + item);
    }

    [Fact]
    public void ActionBarHidesWhatTheCapForbidsAndPresetsFallBackByTheOptionsOffered()
    {
        using var server = Enter();
        // callValue 500 reaches iAllInMost 500, so Bet, All-in and Raise are hidden and only Call
        // and Fold remain.
        Notice(server, MyTurn + """ "bShowBet":true,"callValue":500,"iAllInVal":500,"iAllInMost":500}""");
        Assert.Equal(new[] { false, true, true, false, false }, Shown("Bet", "Call", "Fold", "AllIn", "Raise"));

        // Check/fold on a turn that needs a call of 100 sends a fold.
        Choose(server, 0, "CheckFoldButton");
        Game(server, 3, MyTurn + """ "callValue":100,"iAllInMost":1000}""");
        Assert.Equal(1, SentBet(server).betType);
        // A check choice does not become a call: with a call of 100 due, nothing is sent.
        Choose(server, 0, "CheckButton");
        Notice(server, MyTurn + """ "callValue":100,"iAllInMost":1000}""");
        Host.Advance(0.5f);
        Assert.True(server.Silent());
        // canSelect 2 offers all-in, and the preset sends type 3 while the call stays below the
        // cap.
        Choose(server, 2, "AllInButton");
        Game(server, 3, MyTurn + """ "callValue":100,"iAllInVal":800,"iAllInMost":1000}""");
        Assert.Equal(3, SentBet(server).betType);
        // With the cap reached by the call, all-in is hidden and the preset calls.
        Choose(server, 2, "AllInButton");
        Game(server, 3, MyTurn + """ "callValue":500,"iAllInVal":800,"iAllInMost":1000,"iTurnJetton":500}""");
        Assert.Equal(4, SentBet(server).betType);
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void PreActionChoicesFollowTheOptionsAndTheBetsOfOthers()
    {
        using var server = Enter();
        UIGame5Root root = UIGame5Root.GetInstance();
        // Call-any chosen under canSelect 0 becomes all-in (state 6) once canSelect 2 arrives, and
        // call-any is no longer shown.
        Choose(server, 0, "CallAnyButton");
        Choose(server, 2, null);
        Assert.Equal(6, root.GetSelectState());
        Assert.True(Lit("AllInButton") && !Active("UserBar/Root/CallAnyButton"));

        // A call chosen under canSelect 1 falls back to 0 under canSelect 2 instead of changing
        // into something else.
        Choose(server, 1, "CallButton");
        Choose(server, 2, null);
        Assert.Equal(0, root.GetSelectState());

        // Subcommand 4 relays chair 3's bets. After its two bets, types 4 then 8, the call choice
        // is cleared.
        Choose(server, 1, "CallButton");
        Game(server, 4, """{"iCharId":3,"betType":4,"betCount":100}""");
        Game(server, 4, """{"iCharId":3,"betType":8,"betCount":300}""");
        Assert.True(Harness.Until(() => root.GetSelectState() == 0));
        Assert.False(Lit("CallButton"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void TheTimeOutWarningVibratesOnlyOnThePlayersOwnTurn()
    {
        using var server = Enter();
        // Only the change in the vibration count is checked, not its absolute value.
        int before = Handheld.Vibrations;
        // Chair 3's turn starting at 3 s left does not vibrate.
        Game(server, 3, """{"iCharId":3,"remaindSec":3}""");
        Assert.True(Harness.Until(() => Active("Seats/Seat1/Timer")));
        Host.Advance(0.2f);
        Assert.Equal(before, Handheld.Vibrations);
        // The player's own turn at 3 s left vibrates once, and the timer moves from Seat1 to
        // Seat0.
        Game(server, 3, """{"iCharId":2,"remaindSec":3}""");
        Assert.True(Harness.Until(() => Active("Seats/Seat0/Timer")));
        Assert.False(Active("Seats/Seat1/Timer"));
        Host.Advance(0.2f);
        Assert.Equal(before + 1, Handheld.Vibrations);
    }

    [Fact]
    public void ResultBranchesCardsLaterStopOnGameStartChipsEmptyAndTheJackpotTaps()
    {
        using var server = Enter();
        // A game start first, so the chip count later has an earlier value to change from.
        Game(server, 7, """{"playerIdList":[{"charId":2,"totalJetton":600000}]}""");
        Host.Advance(2);
        // cardType 5 with winNoticeType 0 opens item 5. No cards are written on the seat,
        // Special/Img4 shows, and domino_win plays.
        Game(server, 5, """
            {"GameResult":[{"CmpPlayerList":[{"CharId":2,"cardType":5,"winJetton":300}],"WinnerList":[2],"ShowKeyCard":[66],"winNoticeType":0}],
             "AllPlayerCmpRes":[{"CharId":2,"totalJetton":100000,"holeCards":[12,34,56,66]}],"AllJackpotWinRes":[{"CharId":2,"winJetton":12345}]}
            """);
        Assert.True(Harness.Until(() => Active("ResultPage/Item5")));
        Assert.Equal("", Text("Seats/Seat0/Cards"));
        Assert.True(Active("Seats/Seat0/Result/Special/Img4"));
        Assert.Contains("domino_win", Played());
        Host.Advance(4);
        Assert.True(Active("JackpotWin"));
        // The first tap shows all nine digit slots, with the player's 12345 in the lowest five
        // ("54321" from D0). The second tap closes the panel.
        Click("JackpotWin");
        Assert.True(Enumerable.Range(0, 9).All(i => Active("JackpotWin/D" + i)));
        Assert.Equal("54321", string.Concat(Enumerable.Range(0, 5).Select(i => Text("JackpotWin/D" + i))));
        Click("JackpotWin");
        Assert.False(Active("JackpotWin"));
        // At 100,000 only two chip images show, both at chips_level0.
        Host.Advance(2);
        Assert.Equal("100,000", Text("Chips/ChipsCount"));
        Assert.Equal(new[] { true, true, false }, new[] { 1, 2, 3 }.Select(i => Active("Chips/Chip" + i)));
        Assert.Equal("chips_level0", Find("Chips/Chip1").GetComponent<Image>().sprite.name);

        // With no jackpot list and winNoticeType 1, the hole cards are shown at once.
        Game(server, 5, """
            {"GameResult":[{"CmpPlayerList":[{"CharId":2,"cardType":1}],"WinnerList":[2],"ShowKeyCard":[66],"winNoticeType":1}],
             "AllPlayerCmpRes":[{"CharId":2,"totalJetton":250000,"holeCards":[11,22]}]}
            """);
        Assert.True(Harness.Until(() => Text("Seats/Seat0/Cards") == "11 22"));
        Host.Advance(4.1f);
        Assert.True(Active("Seats/Seat0/Result/WinText"));
        // A game start in the middle of the result stops it. The page closes with a y scale of 0,
        // the win text hides, and the count shows 250,000.
        Game(server, 7, """{"playerIdList":[{"charId":2,"totalJetton":250000}]}""");
        Assert.True(Harness.Until(() => Text("Chips/ChipsCount") == "250,000"));
        Assert.Equal(0f, Find("ResultPage").transform.localScale.y);
        Assert.False(Active("Seats/Seat0/Result/WinText"));
        Assert.Null(Debug.LastException);

        // A pot whose first card type is 0 still opens the page, with no item shown.
        Game(server, 5, """{"GameResult":[{"CmpPlayerList":[{"CharId":2,"cardType":0}],"WinnerList":[2],"ShowKeyCard":[66],"winNoticeType":0}],"AllPlayerCmpRes":[]}""");
        Assert.True(Harness.Until(() => Find("ResultPage").transform.localScale.y == 1f));
        Assert.Null(Debug.LastException);
    }
}
