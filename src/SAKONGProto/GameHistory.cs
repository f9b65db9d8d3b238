/*
 * Declares serializable data classes for the fixed room's gold range and game status, and for
 * finished-game history, where a GameHistory record nests a hisMemberInfo array with names, chair
 * ids and jetton totals beside dice values and a void flag.
 */
namespace SAKONGProto
{
    using UnityEngine;

    [System.Serializable]
    public class FixRoomTexasInfo
    {
        public long minGold;
        public long maxGold;
        public int bandarBuyIn;
        public SC_SUBS_GAME_STATUS gameStatus;
    }
    
    [System.Serializable]
    public class hisMemberInfo
    {
        public string name;
        public int iChairId;
        public long bet;
        public long winJetton;
        public long feeJetton;
        public long totalJetton;
    }
    
    [System.Serializable]
    public class GameHistory
    {
        public int uniqueId;
        public int roomType;
        public int roomId;
        public int mxPlayer;
        public int time;
        public int Button;
        public int[] dice;
        public hisMemberInfo[] memList;
        public bool isVoid;
    }
    
}
