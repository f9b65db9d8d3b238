using System;

namespace LotteryProto
{
    /// <summary>
    /// The player's own state in the lottery
    /// </summary>
    [Serializable]
    public class ChairStatus
    {
        /// <summary>
        /// Coins in the player's own packet
        /// </summary>
        public long allPacketJetton;
    }

    /// <summary>
    /// One open pool: a bet kind of a market, with its odds and discount
    /// </summary>
    [Serializable]
    public class oneRoom
    {
        /// <summary>
        /// Bet kind of the pool (LotteryBetCategory)
        /// </summary>
        public int roomType;
        /// <summary>
        /// Seconds left before betting closes
        /// </summary>
        public int leftSecond;
        /// <summary>
        /// Odds of each bet type of the pool
        /// </summary>
        public roomOdds[] odds;
        /// <summary>
        /// Discount of the pool
        /// </summary>
        public roomDisc disc;
    }

    /// <summary>
    /// Odds of one bet type
    /// </summary>
    [Serializable]
    public class roomOdds
    {
        /// <summary>
        /// Bet type (LotteryBetType)
        /// </summary>
        public int betType;
        /// <summary>
        /// Odds in ten-thousandths; below 0 the stake is grossed up first
        /// </summary>
        public int odds;
    }

    /// <summary>
    /// Discount of a pool
    /// </summary>
    [Serializable]
    public class roomDisc
    {
        /// <summary>
        /// Discount of a normal bet, in ten-thousandths
        /// </summary>
        public int disc_normal;
    }

    [Serializable]
    public class SHIOStatus
    {
    }

    /// <summary>
    /// One bet, sent as the private data of SUBS_BET
    /// </summary>
    [Serializable]
    public class oneBet
    {
        /// <summary>
        /// Market (LotteryRegion)
        /// </summary>
        public int countryType;
        /// <summary>
        /// Bet kind of the pool (LotteryBetCategory)
        /// </summary>
        public int roomType;
        /// <summary>
        /// Bet type (LotteryBetType)
        /// </summary>
        public int betType;
        /// <summary>
        /// The number bet on; "0" where the type needs none
        /// </summary>
        public string betNumber;
        /// <summary>
        /// Coins bet
        /// </summary>
        public long betJetton;
        /// <summary>
        /// Second bet type; 0 where there is none
        /// </summary>
        public int betType_2;
    }

    /// <summary>
    /// Reply to a bet
    /// </summary>
    [Serializable]
    public class SC_SUBS_SEND_BET
    {
        /// <summary>
        /// Whether the bet was taken
        /// </summary>
        public bool result;
        /// <summary>
        /// The bet taken
        /// </summary>
        public oneBet bet;
        /// <summary>
        /// Message for the player, the reason when refused
        /// </summary>
        public string reason;
        /// <summary>
        /// Coins in the player's packet after the bet
        /// </summary>
        public long allPacketJetton;
    }
}
