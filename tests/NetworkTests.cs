/*
 * Checks the program's traffic with the server through a TestServer: the login request and the
 * account kept from its reply, a failed login, and room enter and leave. It also covers game
 * requests and replies carried in cmd 11 with a game id and subcmd, and mail status replies.
 * Replies reach their listeners through MessageHub, keyed by game id and subcmd, and through
 * GlobalEventNotify event and message listeners.
 */
using ClientProto;
using UnityEngine;
using Xunit;

public class NetworkTests
{
    [Fact]
    public void LoginSendsTheAccountAndKeepsTheReplysAccount()
    {
        using var server = new TestServer();
        // The identifier passed here goes out as the login's appId.
        Harness.Start("com.lobby.id");
        CS_CMD_LOGIN login = server.Receive<CS_CMD_LOGIN>();
        Assert.Equal(1, login.cmd);
        // With this setup the login carries the account player1 and the English language code.
        Assert.Equal("player1", login.body.account);
        Assert.Equal("com.lobby.id", login.body.appId);
        Assert.Equal(LanguageCode.enLanguage_EN, login.body.language);

        server.Send("{\"cmd\":1,\"body\":{\"result\":true,\"isShowCashier\":true,\"data\":{\"name\":\"Ann\",\"id\":\"7\",\"coin\":5000}}}");
        Assert.True(Harness.Until(() => AppInstance.CurrentState() == "CStateHome"));
        LoginManager login2 = LMMonoSingleton<LoginManager>.GetInstance();
        Assert.Equal("Ann", login2.GetAccountBaseInfo().name);
        // GetInitializeData returns the very object held in mAccountBaseInfo, not a copy.
        Assert.Same(login2.mAccountBaseInfo, login2.GetInitializeData());
        // Reports the isShowCashier value from the login reply.
        Assert.True(login2.IsUserChashierBank());
    }

    [Fact]
    public void FailedLoginKeepsTheStateAndShowsTheReason()
    {
        using var server = new TestServer();
        Harness.Start();
        server.Receive();
        server.Send("{\"cmd\":1,\"body\":{\"result\":false,\"errmsg\":\"Wrong password\"}}");
        Assert.True(Harness.Until(() => Harness.Find("Canvas/UIMessageBoxPage") != null));
        Assert.Equal("Wrong password", Harness.Text("Canvas/UIMessageBoxPage/Message"));
        Assert.Equal("CStateLogin", AppInstance.CurrentState());
        // A failed reply leaves no account info behind.
        Assert.Null(LMMonoSingleton<LoginManager>.GetInstance().GetAccountInfo());
    }

    [Fact]
    public void RoomEnterShowsTheGameAndBackLobbyKeepsTheReason()
    {
        using var server = new TestServer();
        Harness.Login(server);
        server.Send("{\"cmd\":31,\"body\":{\"result\":true,\"gameid\":\"30\",\"roomid\":\"r1\"}}");
        Assert.True(Harness.Until(() => AppInstance.CurrentState() == "CStateGame"));
        Assert.Equal("r1", LMMonoSingleton<LobbyManager>.GetInstance().GetSrvRoomEnterPacket().roomid);

        server.Send("{\"cmd\":32,\"body\":{\"result\":true,\"jetton\":900,\"reason\":\"Room closed\"}}");
        Assert.True(Harness.Until(() => AppInstance.CurrentState() == "CStateHome"));
        Assert.Equal("Room closed", LMMonoSingleton<LobbyManager>.GetInstance().GetBackReason());
        // The coin balance comes from the leave reply's jetton: 900 replaces the 5000 from login.
        Assert.Equal(900, LMMonoSingleton<LoginManager>.GetInstance().GetAccountInfo().coin);
    }

    [Fact]
    public void GameRequestGoesOutAsGameMessageAndRepliesReachTheirListener()
    {
        using var server = new TestServer();
        Harness.Login(server);
        server.Silent();
        // Request puts the private data string into body.privatedata of a cmd 11 message, next to
        // the game id and subcmd.
        UIManager.Request(CommandCode.CMD_GAME_MESSAGE, "30", 1, "{\"iBet\":5}");
        CS_CMD_GAME_MESSAGE sent = server.Receive<CS_CMD_GAME_MESSAGE>();
        Assert.Equal(11, sent.cmd);
        Assert.Equal("30", sent.gameid);
        Assert.Equal(1, sent.subcmd);
        Assert.Equal("{\"iBet\":5}", sent.body.privatedata);

        NetMessage got = null;
        object holder = null;
        MessageHub.MessageHandler handler = m => got = m;
        // The hub handler fires only for game 5 subcmd 6, so the subcmd 3 message sent first does
        // not set got.
        MessageHub.Listen("5", 6, handler);
        // Event 9 receives a DominoSubscriptions for game 5 messages of both subcmds used here.
        LMMonoSingleton<GlobalEventNotify>.GetInstance().AddEventListener(9, (code, data) => holder = data);
        server.Send("{\"cmd\":11,\"gameid\":\"5\",\"subcmd\":3,\"body\":{\"privatedata\":\"{\\\"iCharId\\\":7,\\\"callValue\\\":200}\"}}");
        server.Send("{\"cmd\":11,\"gameid\":\"5\",\"subcmd\":6,\"body\":{\"privatedata\":\"{\\\"result\\\":true}\"}}");
        Assert.True(Harness.Until(() => got != null));
        Assert.Equal(6, got.Parse<SC_CMD_GAME_MESSAGE>().subcmd);
        MessageHub.Cancel("5", 6, handler);
        // The holder seen last is the subcmd 6 one, and it has no bet notice, so fields from the
        // subcmd 3 message before it do not carry over.
        var domino = (DominoSubscriptions)holder;
        Assert.Equal(6, domino.Code);
        Assert.Null(domino.NoticeBet);

        // With the hub handler cancelled, a lone subcmd 3 fills NoticeBet from its privatedata and
        // leaves SendBet null.
        holder = null;
        server.Send("{\"cmd\":11,\"gameid\":\"5\",\"subcmd\":3,\"body\":{\"privatedata\":\"{\\\"iCharId\\\":7,\\\"callValue\\\":200}\"}}");
        Assert.True(Harness.Until(() => holder != null));
        domino = (DominoSubscriptions)holder;
        Assert.Equal(3, domino.Code);
        Assert.Equal(200, domino.NoticeBet.callValue);
        Assert.Null(domino.SendBet);
    }

    [Fact]
    public void MailReplyReachesTheMailListener()
    {
        using var server = new TestServer();
        Harness.Login(server);
        object payload = null;
        // The mail status reply arrives under MAIL_NEW_INCOME, wrapped in a MailReadStatusHolder.
        LMMonoSingleton<GlobalEventNotify>.GetInstance().AddMessageListener(ENG_KEY.MAIL_NEW_INCOME, (code, data) => payload = data);
        server.Send("{\"cmd\":92,\"isHaveUnreadMail\":true,\"unreadMailCount\":3}");
        Assert.True(Harness.Until(() => payload != null));
        MailReadStatusHolder holder = Assert.IsType<MailReadStatusHolder>(payload);
        Assert.Equal(3, holder.MailIsRead.unreadMailCount);
    }
}
