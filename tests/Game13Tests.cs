/*
 * Runs the game "13" dice table through BetTable the same way game 12 is run. The room is entered
 * either betting or not started. The tests check the layout for each round state, the bet each
 * zone sends, how own bets show and clear, the dice result with its amount, badge and chip flight,
 * and the rule panel's close buttons.
 */
using SICBOProto;
using UnityEngine;
using Xunit;

public class Game13Tests
{
    const string Root = "Canvas/UIGame13Root/";
    const string Cells = Root + "Table/Item/H/Cells/";

    /// <summary>
    /// Here blindShow is an int array, so Chips/Chip2 selects 1000. Out of betting the room uses
    /// noStart instead of a result state.
    /// </summary>
    static PveRoomSICBOInfo Room(bool betting) => new PveRoomSICBOInfo
    {
        blindMin = 100, blindMax = 50000, blindShow = new[] { 100, 500, 1000, 5000 },
        gameStatus = new SC_SUBS_GAME_STATUS { gameStatus = betting ? WaitDealingGameState.enGameState_bet : WaitDealingGameState.enGameState_noStart },
    };

    [Fact]
    public void TableSetsUpClearedAndSwitchesLayoutWithTheRound()
    {
        using var server = new TestServer();
        BetTable.Enter(server, "13", Room(false));
        Transform cellsV = Harness.Find(Root + "Table/Item/V/Cells").transform;
        // Zone 51's chip starts hidden and its third text empty, the cleared state before any bet
        // arrives.
        Assert.Equal(0f, BetTable.Image(Cells + "51/Chip").color.a);
        Assert.Equal("", Harness.Text(Cells + "51/T2"));
        Assert.Equal(new Vector3(0, 40, 0), cellsV.localPosition);
        Assert.Equal(30f, Harness.Find(Cells).transform.localEulerAngles.x, 2);
        // Out of betting, the vertical cells sit at y 40, the horizontal ones tilt 30 degrees, and
        // chips are squashed to 0.8 high.
        Assert.Equal(new Vector3(1, 0.8f, 0), Harness.Find(Root + "Table/Item/V/Cells/0/Chip").transform.localScale);

        // The start moves the vertical cells to the origin and untilts the horizontal ones; the
        // bet stop puts the vertical cells back at y 40.
        BetTable.Send(server, "13", LotteryBetSubscription.SUBS_GAME_START, new SC_SUBS_GAME_START(), () => cellsV.localPosition == Vector3.zero);
        Assert.Equal(0f, Harness.Find(Cells).transform.localEulerAngles.x, 2);
        Assert.Equal(Vector3.one, Harness.Find(Root + "Table/TextV").transform.localScale);
        BetTable.Send(server, "13", LotteryBetSubscription.SUBS_GAME_STOP_BET, new SC_SUBS_GAME_STOP_BET(), () => cellsV.localPosition == new Vector3(0, 40, 0));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void TapWhileBettingSendsTheZonesBetCode()
    {
        using var server = new TestServer();
        BetTable.Enter(server, "13", Room(true));
        // Pressing zone 29 lights its frame in the vertical layout as well, and releasing it turns
        // the frame off.
        BetTable.PointerDown(Cells + "29");
        Assert.True(BetTable.Image(Root + "Table/Item/V/Cells/L29/Image_Blue").enabled);
        BetTable.PointerUp(Cells + "29");
        Assert.False(BetTable.Image(Cells + "L29/Image_Blue").enabled);

        Harness.Click(Root + "Chips/Chip2");
        // Each tuple is zone, bet kind and start: 29 sends BigSmall with GameOptions.BIG, 12 sends
        // 3sameIn6 from 0, 20 sends 2In15 from 25 and 51 sends addAll_17 from 17.
        foreach (var (zone, kind, start) in new[] { (29, SixDiceOdds.enOdds_BigSmall, GameOptions.BIG), (12, SixDiceOdds.enOdds_3sameIn6, 0), (20, SixDiceOdds.enOdds_2In15, 25), (51, SixDiceOdds.enOdds_addAll_17, 17) })
        {
            Harness.Click(Cells + zone);
            CS_SUBS_SEND_BET bet = BetTable.Sent<CS_SUBS_SEND_BET>(server, "13", LotteryBetSubscription.SUBS_BET);
            // Every zone sends the selected chip's 1000 as betCount.
            Assert.Equal((kind, start, 1000L), (bet.betType, bet.betStart, bet.betCount));
        }

        // Once a result is showing, a tap on a zone sends nothing.
        BetTable.Send(server, "13", LotteryBetSubscription.SUBS_COMP_CARDS_RES, new SC_SUBS_GAME_RESULET { ball = new[] { 1, 2, 3 } }, () => Harness.Find(Root + "Result").activeSelf);
        Harness.Click(Cells + "29");
        Assert.True(server.Silent());
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void OwnBetShowsInItsZoneAndPulsesUntilCleared()
    {
        using var server = new TestServer();
        BetTable.Enter(server, "13", Room(true));
        var bet = new SC_SUBS_SEND_BET { playerid = "7", bet = new oneBet { betType = SixDiceOdds.enOdds_addAll_4, betStart = 4, betCount = 600 } };
        // An addAll_4 bet of 600 appears in zone 38's third text, not its first, and waits for
        // that text.
        BetTable.Send(server, "13", LotteryBetSubscription.SUBS_BET, bet, () => Harness.Text(Cells + "38/T2") == "600");
        bet.bet = new oneBet { betType = SixDiceOdds.enOdds_OddEven, betStart = GameOptions.EVEN, betCount = 5000 };
        // An even bet of 5000 appears in zone 31's first text as "5K".
        BetTable.Send(server, "13", LotteryBetSubscription.SUBS_BET, bet, () => Harness.Text(Cells + "31/T0") == "5K");
        // The 600 bet draws Game13Chip1, and the 5000 bet draws Game13Chip2 in the vertical
        // layout's zone 31.
        Assert.Equal("Game13Chip1", BetTable.Image(Cells + "38/Chip").sprite.name);
        Assert.Equal("Game13Chip2", BetTable.Image(Root + "Table/Item/V/Cells/31/Chip").sprite.name);
        Assert.True(BetTable.Image(Cells + "L31/Image").enabled);

        // One clear for player 7 removes both bets: the wait is on zone 38, and zone 31's chip and
        // marker are checked as cleared too.
        BetTable.Send(server, "13", LotteryBetSubscription.SUBS_CLEAR_BET, new SC_SUBS_SEND_BET_CLEAR { playerid = "7" }, () => Harness.Text(Cells + "38/T0") == "");
        Assert.Equal(0f, BetTable.Image(Cells + "31/Chip").color.a);
        Assert.False(BetTable.Image(Cells + "L31").enabled);
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void ResultShowsDiceAmountAndBadgeAndFliesBothChipsOnAWin()
    {
        using var server = new TestServer();
        BetTable.Enter(server, "13", Room(false));
        // The player's win is 12000 on a bet of 100.
        var result = new SC_SUBS_GAME_RESULET { ball = new[] { 6, 2, 2 }, nowPlayer = new CmpPlayer { playerid = "7", bet = 100, winLose = 12000 } };
        BetTable.Send(server, "13", LotteryBetSubscription.SUBS_COMP_CARDS_RES, result, () => Harness.Find(Root + "Result").activeSelf);
        Assert.Equal("dice5", BetTable.Image(Root + "Result/Mid/S0").sprite.name);
        Assert.Equal("dice1", BetTable.Image(Root + "Result/Left/S2").sprite.name);
        // 12000 is shown with a thousands separator as "12,000", and the badge is ResultWin.
        Assert.Equal("12,000", Harness.Text(Root + "Result/Mid/Value"));
        Assert.Equal("ResultWin", BetTable.Image(Root + "Result/Mid/Info/Badge").sprite.name);
        // Both flying chips start shown; this time the vertical one is tracked and must reach
        // TargetV.
        GameObject chipV = Harness.Find(Root + "Result/ChipV");
        Assert.True(chipV.activeSelf && Harness.Find(Root + "Result/ChipH").activeSelf);
        Host.Advance(1.2f);
        Assert.False(chipV.activeSelf);
        Assert.Equal(Harness.Find(Root + "Result/TargetV").transform.position, chipV.transform.position);

        // Sending a loss of 100 with the same object shows "-100" and ResultLose, and the vertical
        // chip stays hidden.
        result.nowPlayer.winLose = -100;
        BetTable.Send(server, "13", LotteryBetSubscription.SUBS_COMP_CARDS_RES, result, () => Harness.Text(Root + "Result/Mid/Value") == "-100");
        Assert.Equal("ResultLose", BetTable.Image(Root + "Result/Mid/Info/Badge").sprite.name);
        Assert.False(chipV.activeSelf);
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void RulePanelTogglesAndItsButtonsReachTheRoot()
    {
        using var server = new TestServer();
        BetTable.Enter(server, "13", Room(false));
        // The rule panel is opened twice; its background closes it the first time and CloseV the
        // second.
        foreach (string close in new[] { "Rule/Bkg", "Rule/CloseV" })
        {
            Harness.Click(Root + "RuleButton");
            Assert.True(Harness.Find(Root + "Rule").activeSelf);
            Harness.Click(Root + close);
            Assert.False(Harness.Find(Root + "Rule").activeSelf);
        }
        Assert.Null(Debug.LastException);
    }
}
