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
}
