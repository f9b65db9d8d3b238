/*
 * Holds groups of integer constants whose values overlap across groups, so a bare int does not
 * tell which group it came from.
 */
using UnityEngine;

public class GameOptions
{
    /// <summary>
    /// SMALL equals Total4 and BIG equals Total17, the two ends of the Total range.
    /// </summary>
    public const int SMALL = 4;

    public const int BIG = 17;

    /// <summary>
    /// ODD and EVEN have the same values as Face5/Face6, Pick5/Pick6, Total5/Total6 and Die5/Die6.
    /// </summary>
    public const int ODD = 5;

    public const int EVEN = 6;

    public const int Face1 = 1;

    public const int Face2 = 2;

    public const int Face3 = 3;

    public const int Face4 = 4;

    public const int Face5 = 5;

    public const int Face6 = 6;

    public const int Pick1 = 1;

    public const int Pick2 = 2;

    public const int Pick3 = 3;

    public const int Pick4 = 4;

    public const int Pick5 = 5;

    public const int Pick6 = 6;

    /// <summary>
    /// None is 0, which is below every other constant here.
    /// </summary>
    public const int None = 0;

    /// <summary>
    /// Total4 through Total17 cover each integer from 4 to 17, fourteen values.
    /// </summary>
    public const int Total4 = 4;

    public const int Total5 = 5;

    public const int Total6 = 6;

    public const int Total7 = 7;

    public const int Total8 = 8;

    public const int Total9 = 9;

    public const int Total10 = 10;

    public const int Total11 = 11;

    public const int Total12 = 12;

    public const int Total13 = 13;

    public const int Total14 = 14;

    public const int Total15 = 15;

    public const int Total16 = 16;

    public const int Total17 = 17;

    /// <summary>
    /// Each Sum value is two digits from 1 to 6, smaller digit first (Sum25 is 25), and each of the
    /// fifteen such pairs appears once.
    /// </summary>
    public const int Sum12 = 12;

    public const int Sum13 = 13;

    public const int Sum14 = 14;

    public const int Sum15 = 15;

    public const int Sum16 = 16;

    public const int Sum23 = 23;

    public const int Sum24 = 24;

    public const int Sum25 = 25;

    public const int Sum26 = 26;

    public const int Sum34 = 34;

    public const int Sum35 = 35;

    public const int Sum36 = 36;

    public const int Sum45 = 45;

    public const int Sum46 = 46;

    public const int Sum56 = 56;

    public const int Die1 = 1;

    public const int Die2 = 2;

    public const int Die3 = 3;

    public const int Die4 = 4;

    public const int Die5 = 5;

    public const int Die6 = 6;
}
