using System;

namespace LotteryProto
{
    [Serializable]
    public class ChairStatus
    {
    }

    [Serializable]
    public class oneRoom
    {
    }

    [Serializable]
    public class SHIOStatus
    {
    }

    [Serializable]
    public class SC_SUBS_SEND_BET
    {
    }
}
