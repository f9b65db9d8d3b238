using TexaspokerProto;
using UnityEngine;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void GameMessageCarriesTheGamesOwnJsonInPrivatedata()
    {
        var bet = new SC_SUBS_NOTICE_BET { iCharId = 7, remaindSec = 15, bShowCheck = true, callValue = 200, iAllInVal = 5000 };
        var msg = new ClientProto.CS_CMD_GAME_MESSAGE
        {
            cmd = 11,
            gameid = "4",
            subcmd = 3,
            body = new ClientProto.CS_CMD_GAME_MESSAGE_body { privatedata = JsonUtility.ToJson(bet) },
        };

        string line = JsonUtility.ToJson(msg);
        Assert.Contains("\"gameid\":\"4\"", line);

        var back = JsonUtility.FromJson<ClientProto.SC_CMD_GAME_MESSAGE>(line);
        Assert.Equal(11, back.cmd);
        Assert.Equal(3, back.subcmd);
        var inner = JsonUtility.FromJson<SC_SUBS_NOTICE_BET>(back.body.privatedata);
        Assert.Equal(7, inner.iCharId);
        Assert.Equal(200, inner.callValue);
        Assert.True(inner.bShowCheck);
        Assert.Equal(5000, inner.iAllInVal);
    }

    [Fact]
    public void BandarReplyFillsItsHolderAndWritesBackTheSameKeys()
    {
        const string json = "{\"gameStatus\":2,\"gameUniqueId\":\"77\",\"chairBetSure\":[{\"charId\":3,\"bet\":500,\"totalJetton\":1500,\"allPacketJetton\":9000}],\"waitTime\":5,\"logicSeq\":41}";
        var holder = new AduQSubscriptions { Code = (int)SubscriptionCodeSetB.SUBS_GAME_STOP_BET, GameStopBet = JsonUtility.FromJson<AduQProto.SC_SUBS_GAME_STOP_BET>(json) };

        Assert.Equal(TableStateA.enGameState_waitDealing, holder.GameStopBet.gameStatus);
        Assert.Equal(500, holder.GameStopBet.chairBetSure[0].bet);
        Assert.Equal(41, holder.GameStopBet.logicSeq);
        Assert.Equal(json, JsonUtility.ToJson(holder.GameStopBet));
    }
}
