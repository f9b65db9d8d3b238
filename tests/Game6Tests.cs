/*
 * Tests the game "6" chip dialog. Enter logs in, joins a room whose fixRoomPrivate sets coinToCash
 * 10 and callInCoin 1, and pushes the balance with subcommand 15. Step clicks one dialog button
 * and checks the amount and the balance left. Confirm sends the amount as callCoinCount of
 * CS_SUBS_CALL_IN: subcommand 1 for coin-in, 2 for coin-out.
 */
using System.Linq;
using ClientProto;
using Poker7Proto;
using UnityEngine;
using Xunit;

public class Game6Tests
{
    const string Page = "Canvas/UIGame6ButChipsPage/";

    static void Enter(TestServer server, int coin = 100, int chips = 20)
    {
        Harness.Login(server);
        // fixRoomPrivate is JSON text nested inside the message, hence the doubled escaping.
        server.Send("{\"cmd\":31,\"body\":{\"result\":true,\"gameid\":\"6\",\"roomInfo\":{\"fixRoomPrivate\":\"{\\\"coinToCash\\\":10,\\\"callInCoin\\\":1}\"}}}");
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UIGame6Root") != null));
        Host.Frame();
        // The server's balance: the coins held (100), the chips in the game (20).
        server.Send("{\"cmd\":11,\"gameid\":\"6\",\"subcmd\":15,\"body\":{\"privatedata\":\"{\\\"nowCoin\\\":" + coin + ",\\\"allPacketJetton\\\":" + chips + "}\"}}");
        server.Silent();
    }

    static void Step(string button, string count, string cash)
    {
        Harness.Click(Page + button);
        Assert.Equal(count, Harness.Text(Page + "Count"));
        Assert.Equal(cash, Harness.Text(Page + "Cash"));
    }

    [Fact]
    public void ChipsDialogStepsWithinTheBalanceConfirmsAndCloses()
    {
        using var server = new TestServer();
        Enter(server);

        Harness.Click("Canvas/UIGame6Root/CoinIn");
        Assert.Equal("KEY_GAME6_BUYCHIPS_TITLE_COININ", Harness.Text(Page + "Title"));
        Assert.Equal("KEY_GAME6_BUYCHIPS_CASH100", Harness.Text(Page + "Cash"));
        Assert.Equal("0", Harness.Text(Page + "Count"));
        // The ratio line shows the room's coinToCash of 10 against 1.
        Assert.Equal("KEY_GAME6_BUYCHIPS_COIN = 10: 1", Harness.Text(Page + "Ratio"));
        // A coin costs 10: ten use up the balance, and one more is more than it allows.
        Step("AddTen", "10", "KEY_GAME6_BUYCHIPS_CASH0");
        // At the balance limit a further step leaves the amount as it is rather than going over.
        Step("AddOne", "10", "KEY_GAME6_BUYCHIPS_CASH0");
        Step("ReduceTen", "0", "KEY_GAME6_BUYCHIPS_CASH100");
        Step("ReduceOne", "0", "KEY_GAME6_BUYCHIPS_CASH100");
        // One coin costs 10, so 100 - 10 leaves 90.
        Step("AddOne", "1", "KEY_GAME6_BUYCHIPS_CASH90");
        Harness.Click(Page + "Confirm");
        CS_CMD_GAME_MESSAGE sent = server.Receive<CS_CMD_GAME_MESSAGE>();
        Assert.Equal(("6", 1), (sent.gameid, sent.subcmd));
        Assert.Equal(1, JsonUtility.FromJson<CS_SUBS_CALL_IN>(sent.body.privatedata).callCoinCount);
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UIGame6ButChipsPage") == null));

        // Coin-out redeems the chips held: amount and balance move by ten a step.
        Harness.Click("Canvas/UIGame6Root/CoinOut");
        Assert.Equal("KEY_GAME6_BUYCHIPS_TITLE_COINOUT", Harness.Text(Page + "Title"));
        // With 20 chips held, the first step to 10 leaves 10 and the second to 20 leaves 0, so a
        // third step stays at 20.
        Step("AddOne", "10", "KEY_GAME6_BUYCHIPS_COIN10");
        Step("AddOne", "20", "KEY_GAME6_BUYCHIPS_COIN0");
        Step("AddOne", "20", "KEY_GAME6_BUYCHIPS_COIN0");
        Harness.Click(Page + "Confirm");
        sent = server.Receive<CS_CMD_GAME_MESSAGE>();
        Assert.Equal(("6", 2), (sent.gameid, sent.subcmd));
        // The redeemed chip count travels in the same field that coin-in uses.
        Assert.Equal(20, JsonUtility.FromJson<CS_SUBS_CALL_IN>(sent.body.privatedata).callCoinCount);

        Harness.Click("Canvas/UIGame6Root/CoinIn");
        Harness.Click(Page + "Close");
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UIGame6ButChipsPage") == null));
        // Closing plays sevenpoker_close on one of the sound manager's sources.
        Assert.Contains("sevenpoker_close", LMMonoSingleton<SoundManager>.GetInstance().GetComponents<AudioSource>().SelectMany(a => a.Played));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void AStepPastTheBalanceTakesTheWholeStepsItAffords()
    {
        using var server = new TestServer();
        Enter(server, 95, 12);

        // At 10:1, 95 afford nine, for 90; ten back is more than the nine, so the choice is undone.
        Harness.Click("Canvas/UIGame6Root/CoinIn");
        Step("AddTen", "9", "KEY_GAME6_BUYCHIPS_CASH5");
        Step("ReduceTen", "0", "KEY_GAME6_BUYCHIPS_CASH95");
        Harness.Click(Page + "Close");
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UIGame6ButChipsPage") == null));

        // 12 chips afford one step of ten chips.
        Harness.Click("Canvas/UIGame6Root/CoinOut");
        Step("AddTen", "10", "KEY_GAME6_BUYCHIPS_COIN2");
        Assert.Null(Debug.LastException);
    }
}
