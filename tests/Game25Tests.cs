/*
 * Tests the game "25" spinner against a raw-JSON server. Enter and SendResult write the messages
 * by hand and embed the inner data as a string serialized with System.Text.Json. A tap sends one
 * spin with the bet, and the result lands the multiple reel. Holding the spin button over 3 s
 * toggles auto-spin, which keeps sending spins after each landing. The stop button cuts the
 * landing short. Played and ReelFromTop read back the sounds played and the reel's items ordered
 * top to bottom.
 */
using System.Linq;
using System.Text.Json;
using ClientProto;
using NostrumProto;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class Game25Tests
{
    const string Root = "Canvas/UIGame25Root";

    /// <summary>Logs in and enters the game with this table (and this orientation kept, when not 0).</summary>
    internal static void Enter(TestServer server, string gameId, string fixRoomPrivate, int screen = 0)
    {
        Harness.Login(server);
        // Screen is stored before the room-enter reply is sent; with 0 the stored value is left as
        // it is.
        if (screen != 0) PlayerPrefs.SetInt("Screen", screen);
        // Serializing fixRoomPrivate as a string makes it a quoted, escaped JSON string inside the
        // reply, so the table arrives as text for the client to parse.
        server.Send("{\"cmd\":31,\"body\":{\"result\":true,\"gameid\":\"" + gameId + "\",\"roomid\":\"r1\",\"roomInfo\":{\"fixRoomPrivate\":" + JsonSerializer.Serialize(fixRoomPrivate) + "}}}");
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UIGame" + gameId + "Root") != null));
        Host.Frame();
    }

    /// <summary>
    /// ReceiveSpin takes the client's next game message and fails unless it is game 25's start
    /// subcommand.
    /// </summary>
    static CS_SUBS_GAME_START ReceiveSpin(TestServer server)
    {
        CS_CMD_GAME_MESSAGE sent = server.Receive<CS_CMD_GAME_MESSAGE>();
        Assert.Equal("25", sent.gameid);
        Assert.Equal((int)SlotSubscription.SUBS_GAME_START, sent.subcmd);
        return JsonUtility.FromJson<CS_SUBS_GAME_START>(sent.body.privatedata);
    }

    static void SendResult(TestServer server, int multiple, long win)
    {
        // Only multipleType and iTotalWinScore are sent; any other result fields are left for the
        // client to default.
        string data = "{\"multipleType\":" + multiple + ",\"iTotalWinScore\":" + win + "}";
        // The result goes out as subcommand 1, written as a literal, whereas ReceiveSpin compares
        // against SlotSubscription.SUBS_GAME_START.
        server.Send("{\"cmd\":11,\"gameid\":\"25\",\"subcmd\":1,\"body\":{\"privatedata\":" + JsonSerializer.Serialize(data) + "}}");
    }

    /// <summary>
    /// Sounds from all AudioSources on the SoundManager are gathered, source by source in play
    /// order, keeping only names that start with "nostrumgems".
    /// </summary>
    static string[] Played() => LMMonoSingleton<SoundManager>.GetInstance().GetComponents<AudioSource>().SelectMany(a => a.Played).Where(n => n.StartsWith("nostrumgems")).ToArray();

    /// <summary>The reel's items from top to bottom: each one's gem and multiple sprite names.</summary>
    static string[] ReelFromTop() => Harness.Find(Root + "/Multy/Content").transform.Cast<Transform>()
        .OrderByDescending(t => t.localPosition.y)
        .Select(t => t.Find("ImageBk").GetComponent<Image>().sprite.name + "/" + t.Find("ImageBk/Image").GetComponent<Image>().sprite.name).ToArray();

    [Fact]
    public void TapSpinsHoldTogglesAutoSpinAndTheReelLandsOnTheMultipleWon()
    {
        using var server = new TestServer();
        Enter(server, "25", "{\"betCnt\":50}");
        // A plain tap sends the room's betCnt, 50, as iBet with bIsAuto false, plays the button
        // and start sounds, and disables the spin button until the reel lands.
        Harness.Click(Root + "/ButtonSpin");
        CS_SUBS_GAME_START spin = ReceiveSpin(server);
        Assert.Equal(50, spin.iBet);
        Assert.False(spin.bIsAuto);
        Assert.Equal(new[] { "nostrumgems_game_btn", "nostrumgems_game_start" }, Played());
        Assert.False(Harness.Find(Root + "/ButtonSpin").GetComponent<Button>().interactable);

        // A result with multiple 5 and win 2500 shows the stop button while the reel runs and then
        // shows "2,500".
        SendResult(server, 5, 2500);
        Assert.True(Harness.Until(() => Harness.Find(Root + "/ButtonStop").activeSelf));
        Assert.True(Harness.Until(() => Harness.Text(Root + "/TextWin") == "2,500"));
        // Multiple 5 is the fourth symbol; its strip neighbours land above and below it, in the slots 2 to 4 of 7.
        float[] slots = { 211, 68, -75, -218, -361, -504, -647 };
        // The seven items sit 143 apart, from y 211 down to y -647.
        Assert.Equal(slots, Harness.Find(Root + "/Multy/Content").transform.Cast<Transform>().Select(t => t.localPosition.y).OrderByDescending(y => y));
        // Skip(2).Take(3) reads the items at y -75, -218 and -361.
        Assert.Equal(new[] { "gem4/multiple4", "gem3/multiple3", "gem2/multiple2" }, ReelFromTop().Skip(2).Take(3));
        Assert.False(Harness.Find(Root + "/ButtonStop").activeSelf);
        Assert.True(Harness.Find(Root + "/ButtonSpin").GetComponent<Button>().interactable);

        GameObject button = Harness.Find(Root + "/ButtonSpin");
        // The button is held for 3.1 s before release, then clicked. The click still sends a spin,
        // now with bIsAuto true, and plays the autostart sound.
        Host.Execute<IPointerDownHandler>(button, h => h.OnPointerDown(null));
        Host.Advance(3.1f);
        Host.Execute<IPointerUpHandler>(button, h => h.OnPointerUp(null));
        Host.Execute<IPointerClickHandler>(button, h => h.OnPointerClick(null));
        Assert.True(ReceiveSpin(server).bIsAuto);
        Assert.Equal("nostrumgems_game_autostart", Played().Last());
        Assert.True(Harness.Find(Root + "/ButtonSpin/ImageAuto").activeSelf);
        // Silent confirms that the hold and the click together sent exactly one spin.
        Assert.True(server.Silent());
        Assert.Null(Debug.LastException);
    }

    [Fact]
    public void StopLandsTheReelEarlyAndAutoSpinSpinsAgainUntilHeldOff()
    {
        using var server = new TestServer();
        Enter(server, "25", "{\"betCnt\":10}");
        // Switching auto-spin on sends a spin by itself, with no tap.
        UIGame25Root.Instance().SetAutoSpin(true);
        ReceiveSpin(server);
        SendResult(server, 15, 0);
        Assert.True(Harness.Until(() => Harness.Find(Root + "/ButtonStop").activeSelf));
        // Timing starts once the stop button shows, that is, once the reel is running.
        float started = Time.time;
        Host.Advance(0.5f);
        // The stop click hides the stop button at once.
        Harness.Click(Root + "/ButtonStop");
        Assert.False(Harness.Find(Root + "/ButtonStop").activeSelf);
        // Landing and the next auto spin come well before the 84 steps (more than 5 s) of a full run.
        Assert.True(ReceiveSpin(server).bIsAuto);
        // The next auto spin comes 1 to 3 s after the reel started running, including the 0.5 s
        // before the stop.
        Assert.InRange(Time.time - started, 1f, 3f);
        // With multiple 15, the fourth item from the top is gem5/multiple5, and the win reads "0".
        Assert.Equal("gem5/multiple5", ReelFromTop()[3]);
        Assert.Equal("0", Harness.Text(Root + "/TextWin"));

        // A hold turns auto-spin off; the landing then spins no more.
        GameObject button = Harness.Find(Root + "/ButtonSpin");
        // A second hold of 3.1 s turns auto-spin off. There is no click after it, so no spin is
        // sent.
        Host.Execute<IPointerDownHandler>(button, h => h.OnPointerDown(null));
        Host.Advance(3.1f);
        Host.Execute<IPointerUpHandler>(button, h => h.OnPointerUp(null));
        Assert.False(UIGame25Root.Instance().IsAutoSpin());
        // With no stop asked this time, the reel runs its full 84 steps.
        SendResult(server, 1, 0);
        Assert.True(Harness.Until(() => Harness.Find(Root + "/ButtonStop").activeSelf));
        started = Time.time;
        Assert.True(Harness.Until(() => Harness.Find(Root + "/ButtonSpin").GetComponent<Button>().interactable));
        // A landing with no stop takes over 5 s, and then the spin button is enabled again with no
        // further auto spin.
        Assert.True(Time.time - started > 5f);
        Assert.True(server.Silent());
        Assert.Null(Debug.LastException);
    }
}
