namespace Game7
{
    /// <summary>
    /// Game 7's outside bets, numbered 60 to 80 (the cell id on the table; id minus 60 is the place
    /// in the table's outside-bet arrays). Begin and End bound the range.
    /// </summary>
    public enum enExternalType
    {
        Begin = 59,
        Red = 60,
        Black,
        Small,
        Big,
        Even,
        Odd,
        TwoToOne1,
        TwoToOne2,
        TwoToOne3,
        BigEven,
        BigOdd,
        SmallEven,
        SmallOdd,
        Head0,
        Head1,
        Head2,
        Head3,
        Head4,
        FirstTwelve,
        SecondTwelve,
        ThirdTwelve,
        End = 81,
    }
}
