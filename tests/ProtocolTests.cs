/*
 * Checks that a stop-bet reply parsed from JSON lands in its holder with its status, nested bet
 * and sequence intact, and serializes back unchanged.
 */
using UnityEngine;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void AduQReplyFillsItsHolderAndWritesBackTheSameKeys()
    {
        const string json = "{\"gameStatus\":2,\"gameUniqueId\":\"77\",\"chairBetSure\":[{\"charId\":3,\"bet\":500,\"totalJetton\":1500,\"allPacketJetton\":9000}],\"waitTime\":5,\"logicSeq\":41}";
        var holder = new AduQSubscriptions { Code = (int)SubscriptionCodeSetB.SUBS_GAME_STOP_BET, GameStopBet = JsonUtility.FromJson<AduQProto.SC_SUBS_GAME_STOP_BET>(json) };

        Assert.Equal(TableStateA.enGameState_waitDealing, holder.GameStopBet.gameStatus);
        Assert.Equal(500, holder.GameStopBet.chairBetSure[0].bet);
        Assert.Equal(41, holder.GameStopBet.logicSeq);
        // This equality holds only if every field is written back with the same key, order and
        // number form as the input.
        Assert.Equal(json, JsonUtility.ToJson(holder.GameStopBet));
    }
}
