/*
 * Message shapes for one table game: the cards shown for a player, a round's start and the stop of
 * betting, as serializable classes of public fields whose chip amounts are 32-bit ints.
 */
using System;

namespace AduQProto
{
    [Serializable]
    public class SC_SUBS_SHOW_CARD
    {
        public int charId;
        public int[] cardList;
    }

    [Serializable]
    public class SC_SUBS_GAME_START
    {
        public ChairStatus[] playerIdList;
        public int gameUniqueId;
        public int button;
        public int waitTime;
        public int[] shortHistory;
        public int logicSeq;
    }

    [Serializable]
    public class betSure
    {
        public int charId;
        public int bet;
        public int totalJetton;
        public int allPacketJetton;
    }

    [Serializable]
    public class SC_SUBS_GAME_STOP_BET
    {
        public TableStateA gameStatus;
        public string gameUniqueId;
        /// <summary>
        /// One betSure for each chair listed when betting stops.
        /// </summary>
        public betSure[] chairBetSure;
        public int waitTime;
        public int logicSeq;
    }
}
