/*
 * Tests the game "7" betting table. Enter joins a room whose roomtype picks the table (2 shows
 * T24, 3 T36, 4 T50), and fixRoomPrivate can carry a starting gameStatus. Push delivers a game
 * message with the body escaped into privatedata. Each table has number cells nX and extra cells
 * eX, drawn twice in the H and V layouts, and the tests check that bets, lights and pulses land in
 * both. Taps send a subcommand 1 bet only while betting is open: a gameStatus of 1 opens it and 2
 * closes it.
 */
using System.Linq;
using ClientProto;
using RouletteProto;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Game7Tests
{
    const string Table = "Canvas/UIGame7Root/Table/";

    static void Enter(TestServer server, int roomType, string status = "")
    {
        Harness.Login(server);
        // roomType goes into roomInfo, and status, already escaped for the nested text, is
        // appended inside fixRoomPrivate after blindShow.
        server.Send("{\"cmd\":31,\"body\":{\"result\":true,\"gameid\":\"7\",\"roomInfo\":{\"roomtype\":" + roomType
            + ",\"fixRoomPrivate\":\"{\\\"blindShow\\\":[100,10,50,500,1000]" + status + "}\"}}}");
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UIGame7Root") != null));
        Host.Frame();
    }

    static void Push(TestServer server, int subcmd, string body)
    {
        // privatedata must be a JSON string, so each quote in the body gets a backslash; the
        // Silent call that follows is not checked.
        server.Send("{\"cmd\":11,\"gameid\":\"7\",\"subcmd\":" + subcmd + ",\"body\":{\"privatedata\":\"" + body.Replace("\"", "\\\"") + "\"}}");
        server.Silent();
    }

    /// <summary>
    /// Builds one player's bet as the table receives it under subcommand 1: type, start and count.
    /// </summary>
    static string Bet(string player, int type, int start, long count) =>
        "{\"playerid\":\"" + player + "\",\"bet\":{\"betType\":" + type + ",\"betStart\":" + start + ",\"betCount\":" + count + "}}";

    static CS_SUBS_SEND_BET SentBet(TestServer server)
    {
        CS_CMD_GAME_MESSAGE sent = server.Receive<CS_CMD_GAME_MESSAGE>();
        Assert.Equal(("7", 1), (sent.gameid, sent.subcmd));
        return JsonUtility.FromJson<CS_SUBS_SEND_BET>(sent.body.privatedata);
    }

    /// <summary>
    /// Collects the Text components under a cell in hierarchy order. The tests read the first as
    /// the cell's total and the second as player "7"'s share.
    /// </summary>
    static string[] Texts(string cell) => Harness.Find(Table + cell).GetComponentsInChildren<Text>().Select(t => t.text).ToArray();

    static Image Chip(string cell) => Harness.Find(Table + cell + "/Image").GetComponent<Image>();

    static Image Light(string cell) => Harness.Find(Table + cell + "/L").GetComponent<Image>();

    static void Press(string cell, bool down)
    {
        // The events go straight to the cell's handlers, so a press is a pointer down and a
        // release is a pointer exit, with no click involved.
        var data = new UnityEngine.EventSystems.PointerEventData(null);
        if (down) Host.Execute<UnityEngine.EventSystems.IPointerDownHandler>(Harness.Find(Table + cell), h => h.OnPointerDown(data));
        else Host.Execute<UnityEngine.EventSystems.IPointerExitHandler>(Harness.Find(Table + cell), h => h.OnPointerExit(data));
    }

    [Fact]
    public void TableSetsUpForItsTypeAndTiltsTo3D()
    {
        using var server = new TestServer();
        Enter(server, 2);
        // Room type 2 shows only the 24 table; untouched cells have empty texts and a fully
        // transparent chip.
        Assert.True(Harness.Find(Table + "T24").activeSelf);
        Assert.False(Harness.Find(Table + "T36").activeSelf || Harness.Find(Table + "T50").activeSelf);
        Assert.Equal(new[] { "", "", "" }, Texts("T24/V/Chips/n23"));
        Assert.Equal(0, Chip("T24/H/Chips/e8").color.a);
        Assert.Equal("border_full", Harness.Find(Table + "FrameH").GetComponent<Image>().sprite.name);

        // The 3D toggle animates over about half a second: at 0.2 s the H image is between y 5 and
        // 35, and FrameH is hidden.
        Harness.Click("Canvas/UIGame7Root/Table3D");
        Host.Advance(0.2f);
        Transform imgH = Harness.Find(Table + "ImgH").transform, chipsH = Harness.Find(Table + "T24/H/Chips").transform;
        Assert.InRange(imgH.localPosition.y, 5, 35);
        Assert.False(Harness.Find(Table + "FrameH").activeSelf);
        // At rest the H image sits at y 40 scaled to 0.9, the H chips are tilted 30 degrees about
        // x, the V chips sit at y 60, and chip images are squashed to 0.8 in y.
        Host.Advance(0.3f);
        Assert.Equal(new Vector3(0, 40, 0), imgH.localPosition);
        Assert.Equal(new Vector3(0, 40, 0), chipsH.localPosition);
        Assert.Equal(new Vector3(30, 0, 0), chipsH.localRotation.eulerAngles);
        Assert.Equal(new Vector3(0.9f, 0.9f, 1), imgH.localScale);
        Assert.Equal(new Vector3(0, 60, 0), Harness.Find(Table + "T24/V/Chips").transform.localPosition);
        Assert.True(Harness.Find(Table + "FrameH").activeSelf && Harness.Find(Table + "Shadow").activeSelf);
        Assert.False(Harness.Find(Table + "Mask").activeSelf);
        Assert.Equal(0.8f, Chip("T24/H/Chips/n0").transform.localScale.y);

        // A second click returns everything to its flat values within half a second.
        Harness.Click("Canvas/UIGame7Root/Table3D");
        Host.Advance(0.5f);
        Assert.Equal(Vector3.zero, imgH.localPosition);
        Assert.Equal(Vector3.one, chipsH.localScale);
        Assert.True(Harness.Find(Table + "Mask").activeSelf);
        Assert.False(Harness.Find(Table + "FrameV").activeSelf);
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void TapsSendBetsWhileBettingIsOpenAndPressLightsCoveredNumbers()
    {
        using var server = new TestServer();
        Enter(server, 3);
        // Nothing has opened betting yet, so the tap sends nothing.
        Harness.Click(Table + "T36/H/Chips/n4");
        Assert.True(server.Silent());

        Push(server, 8, "{\"gameStatus\":1}");
        Harness.Click(Table + "T36/H/Chips/n4");
        // On the 36 table, cell n4 is the number 5, one more than its index.
        CS_SUBS_SEND_BET bet = SentBet(server);
        Assert.Equal((BetOddsType.enOdds_straightSingle, 5, 10L), (bet.betType, bet.betStart, bet.betCount));
        Harness.Click(Table + "T36/V/Chips/e1");
        bet = SentBet(server);
        Assert.Equal((BetOddsType.enOdds_redBlack, 1), (bet.betType, bet.betStart));
        Harness.Click(Table + "T36/H/Chips/e19");
        bet = SentBet(server);
        Assert.Equal((BetOddsType.enOdds_dozen, 1), (bet.betType, bet.betStart));

        // Red covers 1 (cell 0) and not 2; the pressed cell lights too, in both layouts.
        Press("T36/H/Chips/e0", true);
        Assert.Equal("table_blue", Light("T36/V/Chips/n0").sprite.name);
        Assert.Equal(1, Light("T36/H/Chips/n0").color.a);
        Assert.Null(Light("T36/H/Chips/n1").sprite);
        Assert.Equal("table_blue", Light("T36/V/Chips/e0").sprite.name);
        Press("T36/H/Chips/e0", false);
        Assert.Null(Light("T36/H/Chips/n0").sprite);
        // After release the light loses its sprite and its alpha drops to 2/255, compared to four
        // decimal places.
        Assert.Equal(2f / 255, Light("T36/H/Chips/n0").color.a, 4);

        // gameStatus 2 closes betting: taps send nothing, and a press lights no cell.
        Push(server, 9, "{\"gameStatus\":2}");
        Harness.Click(Table + "T36/H/Chips/n4");
        Harness.Click(Table + "T36/H/Chips/e0");
        Assert.True(server.Silent());
        Press("T36/H/Chips/e18", true);
        Assert.Null(Light("T36/H/Chips/n0").sprite);
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void BetsShowOnTheirCellTheWinnerPulsesAndANewRoundClears()
    {
        using var server = new TestServer();
        Enter(server, 3);
        // Two bets of 50 by "7" and one of 10 by "9" on number 5 give 50 + 50 + 10 = 110 as the
        // total on n4, of which 100 is "7"'s.
        Push(server, 1, Bet("7", 0, 5, 50));
        Push(server, 1, Bet("7", 0, 5, 50));
        Push(server, 1, Bet("9", 0, 5, 10));
        foreach (string layout in new[] { "H", "V" })
        {
            Assert.Equal(new[] { "110", "100", "" }, Texts("T36/" + layout + "/Chips/n4"));
            Assert.Equal(1, Chip("T36/" + layout + "/Chips/n4").color.a);
            Assert.Equal("chips2", Chip("T36/" + layout + "/Chips/n4").sprite.name);
        }
        // A 1500 bet by "9" on an extra cell shows as 1.5K, and the second text stays empty
        // because "7" has no bet there.
        Push(server, 1, Bet("9", 1, 0, 1500));
        Assert.Equal(new[] { "1.5K", "", "" }, Texts("T36/H/Chips/e0"));
        Assert.Equal("chips0", Chip("T36/H/Chips/e0").sprite.name);

        // Ball 5 adds a pulsing ShanShuo child on n4 in both layouts, plus a Neibu child with no
        // Glow.
        server.Send("{\"cmd\":11,\"gameid\":\"7\",\"subcmd\":7,\"body\":{\"privatedata\":\"{\\\"ball\\\":5}\"}}");
        Assert.True(Harness.Until(() => Harness.Find(Table + "T36/H/Chips/n4/L/ShanShuo") != null));
        Transform pulse = Harness.Find(Table + "T36/H/Chips/n4/L/ShanShuo").transform;
        Assert.NotNull(Harness.Find(Table + "T36/V/Chips/n4/L/ShanShuo"));
        Assert.NotNull(Harness.Find(Table + "T36/H/Chips/n4/L/Neibu"));
        Assert.Null(Harness.Find(Table + "T36/H/Chips/n4/L/Neibu/Glow"));
        // At 0.1 s the pulse is partly transparent and slightly scaled down.
        Host.Advance(0.1f);
        Assert.InRange(pulse.GetComponent<Image>().color.a, 0.1f, 0.99f);
        Assert.InRange(pulse.localScale.y, 0.93f, 1.01f);

        // A new round clears the texts, the chips and both winner children.
        Push(server, 8, "{\"gameStatus\":1}");
        Assert.Equal(new[] { "", "", "" }, Texts("T36/V/Chips/n4"));
        Assert.Equal(0, Chip("T36/H/Chips/n4").color.a);
        Assert.Equal(0, Chip("T36/H/Chips/e0").color.a);
        Assert.Null(Harness.Find(Table + "T36/H/Chips/n4/L/ShanShuo"));
        Assert.Null(Harness.Find(Table + "T36/V/Chips/n4/L/Neibu"));
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void FiftyTableCountsFromZeroAndThirtySixHasTornFramesAfterReentry()
    {
        using var server = new TestServer();
        // Entered while betting is open: taps bet without waiting for a round start.
        Enter(server, 4, ",\\\"gameStatus\\\":{\\\"gameStatus\\\":1}");
        // The 50 table starts with full frames and its shadow enabled.
        Assert.Equal("border_full", Harness.Find(Table + "FrameV").GetComponent<Image>().sprite.name);
        Assert.True(Harness.Find(Table + "Shadow").GetComponent<Image>().enabled);
        // On the 50 table, n0 is the number 0.
        Harness.Click(Table + "T50/H/Chips/n0");
        CS_SUBS_SEND_BET bet = SentBet(server);
        Assert.Equal((BetOddsType.enOdds_straightSingle, 0), (bet.betType, bet.betStart));
        Harness.Click(Table + "T50/H/Chips/e17");
        bet = SentBet(server);
        Assert.Equal((BetOddsType.enOdds_head, 4), (bet.betType, bet.betStart));
        Push(server, 1, Bet("7", 0, 0, 10));
        // A type 7 bet with start 1 is drawn on cell e10.
        Push(server, 1, Bet("7", 7, 1, 20));
        Assert.Equal(new[] { "10", "10", "" }, Texts("T50/V/Chips/n0"));
        Assert.Equal(new[] { "20", "20", "" }, Texts("T50/H/Chips/e10"));
        // Even on the 50 table lights 0 and 2, not 1.
        Press("T50/H/Chips/e4", true);
        Assert.NotNull(Light("T50/H/Chips/n0").sprite);
        Assert.NotNull(Light("T50/H/Chips/n2").sprite);
        Assert.Null(Light("T50/H/Chips/n1").sprite);
        // Ball 0 pulses n0 on the 50 table.
        Push(server, 7, "{\"ball\":0}");
        Assert.NotNull(Harness.Find(Table + "T50/V/Chips/n0/L/ShanShuo"));

        // Back in the lobby the page is gone and stops listening; the next room is a 36 table.
        server.Send("{\"cmd\":32,\"body\":{\"result\":true,\"jetton\":900}}");
        Assert.True(Harness.Until(() => AppInstance.CurrentState() == "CStateHome"));
        server.Send("{\"cmd\":31,\"body\":{\"result\":true,\"gameid\":\"7\",\"roomInfo\":{\"roomtype\":3,\"fixRoomPrivate\":\"{\\\"blindShow\\\":[10,50]}\"}}}");
        Assert.True(Harness.Until(() => Harness.Find(Table + "T36") != null && Harness.Find(Table + "T36").activeSelf));
        Host.Frame();
        // The 36 table uses torn frame sprites and no shadow.
        Assert.Equal("border_torn_h", Harness.Find(Table + "FrameH").GetComponent<Image>().sprite.name);
        Assert.Equal("border_torn_v", Harness.Find(Table + "FrameV").GetComponent<Image>().sprite.name);
        Assert.False(Harness.Find(Table + "Shadow").GetComponent<Image>().enabled);
        // On the 36 table, number 1 is cell n0, and the bet shows 10 both as the total and as
        // player "7"'s share.
        Push(server, 1, Bet("7", 0, 1, 10));
        Assert.Equal(new[] { "10", "10", "" }, Texts("T36/H/Chips/n0"));
        Assert.Null(Debug.LastException);
    }
}
