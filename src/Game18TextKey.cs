/// <summary>
/// One enum numbers text keys from 0 to 43 without gaps, 44 members in all, and KEY_GAME18_NONE is
/// 0, so default(Game18TextKey) is that member.
/// </summary>
public enum Game18TextKey
{
    KEY_GAME18_NONE = 0,
    KEY_GAME18_LOBBY_BUTTON_CASHIER = 1,
    KEY_GAME18_LOBBY_SEARCH_TEXT = 2,
    KEY_GAME18_LOBBY_TITLE_NO = 3,
    KEY_GAME18_LOBBY_TITLE_NICKNAME = 4,
    KEY_GAME18_LOBBY_ITEM_PLAY = 5,
    KEY_GAME18_LOBBY_ITEM_VIEW = 6,
    /// <summary>
    /// Rule page keys run 7 to 18: page 0 has five entries (7 to 11) and page 1 has seven (12 to
    /// 18).
    /// </summary>
    KEY_GAME18_RULE_PAGE_0_0 = 7,
    KEY_GAME18_RULE_PAGE_0_1 = 8,
    KEY_GAME18_RULE_PAGE_0_2 = 9,
    KEY_GAME18_RULE_PAGE_0_3 = 10,
    KEY_GAME18_RULE_PAGE_0_4 = 11,
    KEY_GAME18_RULE_PAGE_1_0 = 12,
    KEY_GAME18_RULE_PAGE_1_1 = 13,
    KEY_GAME18_RULE_PAGE_1_2 = 14,
    KEY_GAME18_RULE_PAGE_1_3 = 15,
    KEY_GAME18_RULE_PAGE_1_4 = 16,
    KEY_GAME18_RULE_PAGE_1_5 = 17,
    KEY_GAME18_RULE_PAGE_1_6 = 18,
    KEY_GAME18_TEXT_PRIODE = 19,
    KEY_GAME18_TEXT_UNIQUE = 20,
    KEY_GAME18_TEXT_WHIRL_STATUS = 21,
    KEY_GAME18_TEXT_WHIRL_OVER = 22,
    KEY_GAME18_TEXT_WHIRL_LUCK = 23,
    KEY_GAME18_TEXT_WHIRL_SYMBOL_THREE = 24,
    KEY_GAME18_TEXT_WHIRL_SYMBOL_TWO = 25,
    KEY_GAME18_TEXT_WHIRL_SPINE = 26,
    KEY_GAME18_TEXT_WHIRL_START = 27,
    KEY_GAME18_TEXT_BET = 28,
    KEY_GAME18_TEXT_WIN = 29,
    KEY_GAME18_BUTTON_SPIN = 30,
    KEY_GAME18_BUTTON_STOP = 31,
    KEY_GAME18_BUTTON_SPIN_SORT = 32,
    KEY_GAME18_BUTTON_SPIN_LONG = 33,
    KEY_GAME18_BUTTON_STOP_SORT = 34,
    KEY_GAME18_BUTTON_STOP_LONG = 35,
    KEY_GAME18_BUTTON_CAHISER = 36,
    KEY_GAME18_NAME = 37,
    /// <summary>
    /// Keys from here on are appended after 37. C# accepts two members with the same value without
    /// error, so a key inserted mid-list must not reuse a number already taken.
    /// </summary>
    KEY_GAME18_TEXT_WHIRL_START_FREE = 38,
    KEY_GAME18_RECORDS_BASEGAME_WIN = 39,
    KEY_GAME18_RECORDS_FREEGAME_WIN = 40,
    KEY_GAME18_RECORDS_BASEGAME_LOSS = 41,
    KEY_GAME18_RECORDS_FREEGAME_LOSS = 42,
    KEY_GAME18_DOWNLOAD_PROMPT_CONTENT = 43,
}
