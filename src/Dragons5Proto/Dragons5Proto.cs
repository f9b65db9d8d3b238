using System;

namespace Dragons5Proto
{
    [Serializable]
    public class SC_SUBS_GAME_START
    {
    }

    [Serializable]
    public class SC_SUBS_GAME_SMALLGAME_START
    {
    }

    [Serializable]
    public class SC_SUBS_UPDATE_JACKPOT_POOL
    {
    }

    [Serializable]
    public class SC_SUBS_GAME_START_JACKPOT
    {
    }

    [Serializable]
    public class SC_SUBS_GAME_JACKPOT_TURNOVER_DRAGON
    {
    }

    [Serializable]
    public class SC_SUBS_GAME_SMALLGAME_SELECT_DRAGON
    {
    }

    [Serializable]
    public class SC_SUBS_LEAVE
    {
    }

    [Serializable]
    public class SC_SUBS_BROAD_CHANGE_BET
    {
    }

    [Serializable]
    public class SC_SUBS_GAMBLE_SELECT_START
    {
    }

    [Serializable]
    public class SC_SUBS_GAMBLE_SELECT
    {
    }

    [Serializable]
    public class SC_SUBS_SET_AUTO_TIMES
    {
    }

    [Serializable]
    public class SC_CS_SUBS_QUERY_ROOM_HISTROY_DETAIL
    {
    }

    [Serializable]
    public class SC_SUBS_REFRESH_BALANCE
    {
    }

    [Serializable]
    public class SC_SUBS_QUERY_ROOMLIST
    {
    }
}
