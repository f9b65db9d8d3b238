/// <summary>
/// Five enums give fixed lottery codes for subscriptions, bet types, regions, bet categories and
/// gold change reasons. Bet types sit in numeric blocks, one per family of names, with a regular
/// numbering inside each block. No enum here has a 0 member, so each default value is unnamed.
/// </summary>
public enum LotterySubscription
{
    SUBS_BET = 1,
    /// <summary>
    /// Values jump from 1 to 11; 2 to 10 are unnamed, yet still cast to this enum without error.
    /// </summary>
    SUBS_QUERY_COUNTRYLISTS = 11,
    SUBS_LEAVE = 12,
    SUBS_QUERY_HISTORY = 13,
    SUBS_REFRESH_BALANCE = 14,
}

public enum LotteryBetType
{
    D4 = 1,
    D3 = 2,
    D2Front = 3,
    D2Middle = 4,
    D2Rear = 5,
    /// <summary>
    /// The first five SPECAIL members are their plain counterparts plus 20, for example D2Rear 5
    /// becomes SPECAIL_D2Rear 25; 26 to 29 have no plain counterpart.
    /// </summary>
    SPECAIL_D4 = 21,
    SPECAIL_D3 = 22,
    SPECAIL_D2Front = 23,
    SPECAIL_D2Middle = 24,
    SPECAIL_D2Rear = 25,
    SPECAIL_D3_2nd = 26,
    SPECAIL_D3_3rd = 27,
    SPECAIL_D4_2nd = 28,
    SPECAIL_D4_3rd = 29,
    JITU_A = 101,
    JITU_B = 102,
    JITU_C = 103,
    JITU_D = 104,
    BEBAS = 201,
    BEBAS_2D_2D = 301,
    BEBAS_2D_3D = 302,
    BEBAS_2D_4D = 303,
    NAGA_3D = 401,
    NAGA_4D = 402,
    SHIO_Mouse = 501,
    SHIO_Bull = 502,
    SHIO_Tiger = 503,
    SHIO_Rabbit = 504,
    SHIO_Dragon = 505,
    SHIO_Snake = 506,
    SHIO_Horse = 507,
    SHIO_Goat = 508,
    SHIO_Monkey = 509,
    SHIO_Chicken = 510,
    SHIO_Dog = 511,
    SHIO_Pig = 512,
    TEPI_MIDDLE = 601,
    TEPI_EDGE = 602,
    DASAR_Big = 701,
    DASAR_Small = 702,
    DASAR_Odd = 703,
    DASAR_Even = 704,
    /// <summary>
    /// Four sets of Big, Small, Odd, Even, with value 801 + 4 × set (A 0 to D 3) + kind (0 to 3),
    /// so D5050_C_Odd is 801 + 8 + 2 = 811; KOMBINASI from 2001 uses the same layout.
    /// </summary>
    D5050_A_Big = 801,
    D5050_A_Small = 802,
    D5050_A_Odd = 803,
    D5050_A_Even = 804,
    D5050_B_Big = 805,
    D5050_B_Small = 806,
    D5050_B_Odd = 807,
    D5050_B_Even = 808,
    D5050_C_Big = 809,
    D5050_C_Small = 810,
    D5050_C_Odd = 811,
    D5050_C_Even = 812,
    D5050_D_Big = 813,
    D5050_D_Small = 814,
    D5050_D_Odd = 815,
    D5050_D_Even = 816,
    HOMO_Front_Cross = 901,
    HOMO_Front_Homo = 902,
    HOMO_Middle_Cross = 903,
    HOMO_Middle_Homo = 904,
    HOMO_Rear_Cross = 905,
    HOMO_Rear_Homo = 906,
    /// <summary>
    /// Three per position, with value 1001 + 3 × position (Front 0, Middle 1, Rear 2) + kind (big
    /// 0, small 1, equal 2), so KEMPIS_Rear_Kempis_small is 1001 + 6 + 1 = 1008.
    /// </summary>
    KEMPIS_Front_Kembang_big = 1001,
    KEMPIS_Front_Kempis_small = 1002,
    KEMPIS_Front_Kembar_equal = 1003,
    KEMPIS_Middle_Kembang_big = 1004,
    KEMPIS_Middle_Kempis_small = 1005,
    KEMPIS_Middle_Kembar_equal = 1006,
    KEMPIS_Rear_Kembang_big = 1007,
    KEMPIS_Rear_Kempis_small = 1008,
    KEMPIS_Rear_Kembar_equal = 1009,
    KOMBINASI_A_Big = 2001,
    KOMBINASI_A_Small = 2002,
    KOMBINASI_A_Odd = 2003,
    KOMBINASI_A_Even = 2004,
    KOMBINASI_B_Big = 2005,
    KOMBINASI_B_Small = 2006,
    KOMBINASI_B_Odd = 2007,
    KOMBINASI_B_Even = 2008,
    KOMBINASI_C_Big = 2009,
    KOMBINASI_C_Small = 2010,
    KOMBINASI_C_Odd = 2011,
    KOMBINASI_C_Even = 2012,
    KOMBINASI_D_Big = 2013,
    KOMBINASI_D_Small = 2014,
    KOMBINASI_D_Odd = 2015,
    KOMBINASI_D_Even = 2016,
}

public enum LotteryRegion
{
    INDOLOTERE = 1,
    KOREA = 2,
    CHINA4D = 3,
    SINGAPORE = 4,
    SINGAPORE49 = 5,
    INDOLOTERE1730 = 6,
}

public enum LotteryBetCategory
{
    D4_D3_D2 = 1,
    SPECIALD4_D3_D2 = 2,
    COLOK_JITU2 = 3,
    COLOK_BEBAS = 4,
    COLOK_BEBAS_2D = 5,
    COLOK_NAGA = 6,
    SHIO = 7,
    TENGAH_TEPI = 8,
    DASAR = 9,
    D5050 = 10,
    SILANG_HOMO = 11,
    KEMBANG_KEMPIS = 12,
    KOMBINASI = 13,
}

public enum GoldChangeReasonLottery
{
    enChgGoldReason_BET = 3,
    enChgGoldReason_WIN = 4,
}
