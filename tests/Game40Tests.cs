/*
 * Drives the game 40 lottery screen through a test server and checks what its rows, keypad and
 * orientation switch show and send. Each test enters the game with a JSON room status, clicks
 * through Harness paths under Root, and reads back the bets the program sends as
 * CS_CMD_GAME_MESSAGE with a oneBet in privatedata. Server replies are fed in as JSON lines and
 * awaited with Harness.Until. The orientation choice lands in PlayerPrefs and Screen, so Dispose
 * resets both after each test.
 */
using System.Text.Json;
using ClientProto;
using LotteryProto;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Game40Tests : System.IDisposable
{
    /// <summary>The orientation kept in PlayerPrefs and set on Screen outlives the test; the other tests start without it.</summary>
    public void Dispose()
    {
        PlayerPrefs.DeleteKey("Screen");
        Screen.orientation = UnityEngine.ScreenOrientation.LandscapeLeft;
    }

    /// <summary>
    /// Every UI path below is built from this root; these tests use the rows Item0 and Item1 under
    /// Rows.
    /// </summary>
    const string Root = "Canvas/UIGame40Root";
    const string Row1 = Root + "/Rows/Item1";

    /// <summary>China 4D with the big/small and odd/even pool open: big and odd pay 1.95, small -0.9, even 1.9; 5% discount.</summary>
    const string Status = "{\"countryType\":3,\"nowPlayer\":{\"allPacketJetton\":90000},\"roomLists\":[{\"roomType\":9,\"leftSecond\":600," +
        "\"odds\":[{\"betType\":701,\"odds\":19500},{\"betType\":702,\"odds\":-9000},{\"betType\":703,\"odds\":19500},{\"betType\":704,\"odds\":19000}]," +
        "\"disc\":{\"disc_normal\":500}}]}";

    /// <summary>
    /// Passes game id "40" and the room status to the shared entry helper; screen is handed on
    /// unchanged, and the orientation test shows 1 opening the landscape root.
    /// </summary>
    static void Enter(TestServer server, int screen, string status = Status) => Game25Tests.Enter(server, "40", status, screen);

    /// <summary>
    /// activeSelf ignores the parents, so a child of a hidden object still reads as active here.
    /// </summary>
    static bool Active(string path) => Harness.Find(path).activeSelf;

    /// <summary>
    /// Opens the row's keypad through its bet button, then presses each key in order, with a
    /// negative key pressing delete; with no keys it only opens the keypad.
    /// </summary>
    static void TypeStake(string row, params int[] keys)
    {
        Harness.Click(row + "/ButtonBet");
        foreach (int k in keys) Harness.Click(Root + "/KeyPad/" + (k < 0 ? "KeyDel" : "Key" + k));
    }

    [Fact]
    public void RowTakesSideAndStakeShowsDiscountAndSubtotalAndSendsTheBet()
    {
        using var server = new TestServer();
        Enter(server, 2);
        // Odds in Status are in ten-thousandths, so -9000 shows as -0.900, and the coin balance of
        // 90000 is grouped as 90,000.
        Assert.Equal("CHINA4D", Harness.Text(Root + "/TextMarket"));
        Assert.Equal("90,000", Harness.Text(Root + "/TextCoin"));
        Assert.Equal("2.", Harness.Text(Row1 + "/TextTitle"));
        Assert.Equal("-0.900", Harness.Text(Row1 + "/TextOdds/Odds1"));

        Harness.Click(Row1 + "/ButtonType1");
        Assert.True(Active(Row1 + "/ButtonType1/Image"));
        // Keys 1, 2, 3, delete, 0 leave the stake at 120.
        TypeStake(Row1, 1, 2, 3, -1, 0);
        Assert.Equal("120", Harness.Text(Row1 + "/ButtonBet/TextNum"));
        // 120 units of 1000, grossed up by the negative odds to 228000; 5% of that off.
        Assert.Equal("11,400", Harness.Text(Row1 + "/TextDis"));
        // The subtotal is the grossed-up 228000 less the 11,400 discount; with one row staked, the
        // total equals it.
        Assert.Equal("216,600", Harness.Text(Row1 + "/TextSubtotal"));
        Assert.Equal("KEY_GAMETYPE_Small", Harness.Text(Row1 + "/TextType"));
        Assert.Equal("216,600", Harness.Text(Root + "/TextTotal"));

        Harness.Click(Root + "/ButtonSend");
        CS_CMD_GAME_MESSAGE sent = server.Receive<CS_CMD_GAME_MESSAGE>();
        Assert.Equal("40", sent.gameid);
        Assert.Equal((int)LotterySubscription.SUBS_BET, sent.subcmd);
        oneBet bet = JsonUtility.FromJson<oneBet>(sent.body.privatedata);
        // Country and room come from Status, side 1 of this row is bet type 702, and the stake of
        // 120 goes out as 120000.
        Assert.Equal((3, 9, 702, "0", 120000L, 0), (bet.countryType, bet.roomType, bet.betType, bet.betNumber, bet.betJetton, bet.betType_2));
        // Only one row has both a side and a stake, so exactly one message is sent.
        Assert.True(server.Silent());

        // Reset clears the side mark, swaps the stake for its placeholder and zeroes the total, so
        // the send that follows has nothing to send.
        Harness.Click(Root + "/ButtonReset");
        Assert.False(Active(Row1 + "/ButtonType1/Image"));
        Assert.False(Active(Row1 + "/ButtonBet/TextNum"));
        Assert.True(Active(Row1 + "/ButtonBet/Texth"));
        Assert.Equal("0", Harness.Text(Root + "/TextTotal"));
        Harness.Click(Root + "/ButtonSend");
        Assert.True(server.Silent());
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void KeypadRulesAndBetReplies()
    {
        using var server = new TestServer();
        Enter(server, 2);
        string row0 = Root + "/Rows/Item0";
        // A leading zero is refused; the stake is capped at six digits; the keypad types into the row taken.
        TypeStake(row0, 0, 9, 9, 9, 9, 9, 9, 9);
        Assert.Equal("999999", Harness.Text(row0 + "/ButtonBet/TextNum"));
        // Without a side picked, the row's discount text stays disabled even with a stake.
        Assert.False(Harness.Find(row0 + "/TextDis").GetComponent<Text>().enabled);
        // Opening Row1's keypad and typing 5 leaves row0's stake untouched.
        TypeStake(Row1, 5);
        Assert.Equal("999999", Harness.Text(row0 + "/ButtonBet/TextNum"));
        // Picking a side closes the keypad, and the row's totals follow its odds: big pays 1.95, so 5% of 5000.
        Harness.Click(row0 + "/ButtonType1");
        Assert.False(Active(Root + "/KeyPad"));
        Harness.Click(Row1 + "/ButtonType1");
        // Side 0 replaces side 1 on the row rather than adding to it.
        Harness.Click(Row1 + "/ButtonType0");
        Assert.False(Active(Row1 + "/ButtonType1/Image"));
        Assert.Equal("250", Harness.Text(Row1 + "/TextDis"));
        Assert.Equal("KEY_GAMETYPE_Big", Harness.Text(Row1 + "/TextType"));
        // A second click on the picked side drops it; the row is then not sent.
        Harness.Click(Row1 + "/ButtonType0");
        Harness.Click(Root + "/ButtonSend");
        // Only row0, picked on its side 1, goes out, as bet type 704.
        Assert.Equal(704, JsonUtility.FromJson<oneBet>(server.Receive<CS_CMD_GAME_MESSAGE>().body.privatedata).betType);
        Assert.True(server.Silent());

        // Builds a game 40 bet reply whose privatedata is itself a JSON string carrying the
        // result, the bet type 704 that row0 sent, the reason and a coin balance of 50000.
        string Reply(bool ok, string reason) => "{\"cmd\":11,\"gameid\":\"40\",\"subcmd\":1,\"body\":{\"privatedata\":" +
            JsonSerializer.Serialize("{\"result\":" + (ok ? "true" : "false") + ",\"bet\":{\"betType\":704},\"reason\":\"" + reason + "\",\"allPacketJetton\":50000}") + "}}";
        // A refused bet raises the tips page and keeps both row0's pick and the old coin balance.
        server.Send(Reply(false, "Betting closed"));
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UITipsPage") != null));
        Assert.True(Active(row0 + "/ButtonType1/Image"));
        Assert.Equal("90,000", Harness.Text(Root + "/TextCoin"));
        // An accepted bet clears row0's pick and takes the coin balance from the reply.
        server.Send(Reply(true, ""));
        Assert.True(Harness.Until(() => !Active(row0 + "/ButtonType1/Image")));
        Assert.Equal("50,000", Harness.Text(Root + "/TextCoin"));
        // A reset while an empty stake blinks stops the blink.
        TypeStake(row0);
        Harness.Click(Root + "/ButtonReset");
        // Two seconds of game time pass before TextS is checked, so a blink left running would
        // have had time to show it.
        Host.Advance(2f);
        Assert.False(Active(row0 + "/ButtonBet/TextS"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void LandscapeLeavesTheRowLabelsAndAClosedPoolShowsNoOdds()
    {
        using var server = new TestServer();
        // Country 1 with no rooms: the market name follows the country, and a pool without odds
        // shows a dash.
        Enter(server, 1, "{\"countryType\":1,\"nowPlayer\":{},\"roomLists\":[]}");
        Assert.Equal("INDOLOTERE 11.30", Harness.Text(Root + "/TextMarket"));
        Assert.Equal("-", Harness.Text(Row1 + "/TextOdds/Odds0"));
        Assert.Equal(68, Harness.Find(Row1 + "/TextOdds/Odds0").GetComponent<Text>().fontSize);
        Assert.True(Active(Row1 + "/TextType"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void OrientationSwitchShowsItsRootAndKeepsTheChoiceForTheNextOpening()
    {
        using var server = new TestServer();
        // Screen value 1 opens on the landscape root with the screen turned landscape.
        Enter(server, 1);
        Assert.True(Active(Root + "/CanvasH/Root_H"));
        Assert.False(Active(Root + "/CanvasV/Root_V"));
        Assert.Equal(UnityEngine.ScreenOrientation.LandscapeLeft, Screen.orientation);

        // The portrait button swaps the roots, turns the screen and limits autorotation to
        // portrait.
        Harness.Click(Root + "/CanvasH/Root_H/ButtonPortrait");
        Assert.False(Active(Root + "/CanvasH/Root_H"));
        Assert.True(Active(Root + "/CanvasV/Root_V"));
        Assert.Equal(UnityEngine.ScreenOrientation.Portrait, Screen.orientation);
        Assert.True(Screen.autorotateToPortrait && !Screen.autorotateToLandscapeLeft);

        // Back in the lobby, which now lays out for portrait, and into the lottery again.
        server.Send("{\"cmd\":32,\"body\":{\"result\":true,\"jetton\":900}}");
        Assert.True(Harness.Until(() => Harness.Find(Root) == null));
        Assert.True(LoginManager.IsVerticalMode);
        // The screen is put back to landscape here, so the next opening has to restore portrait
        // from the kept choice.
        Screen.orientation = UnityEngine.ScreenOrientation.LandscapeLeft;
        // Re-enters game 40 with Status as the room's private data, serialized once more so it
        // travels as a JSON string.
        server.Send("{\"cmd\":31,\"body\":{\"result\":true,\"gameid\":\"40\",\"roomInfo\":{\"fixRoomPrivate\":" + JsonSerializer.Serialize(Status) + "}}}");
        Assert.True(Harness.Until(() => Harness.Find(Root) != null));
        Host.Frame();
        Assert.True(Active(Root + "/CanvasV/Root_V"));
        Assert.False(Active(Root + "/CanvasH/Root_H"));
        Assert.Equal(UnityEngine.ScreenOrientation.Portrait, Screen.orientation);
        Harness.Click(Root + "/CanvasV/Root_V/ButtonLandscape");
        // Going back to landscape stores 1 under the Screen key, the key Dispose deletes.
        Assert.True(Active(Root + "/CanvasH/Root_H") && PlayerPrefs.GetInt("Screen") == 1);
        Assert.Null(Debug.LastException);
    }
}
