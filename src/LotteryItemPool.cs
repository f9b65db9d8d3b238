/// <summary>The pool of the lottery list's rows, as they name it.</summary>
public class LotteryItemPool
{
    /// <summary>What a row shows: an amount or a title.</summary>
    public enum ItemKind
    {
        Money,
        Title,
    }
}
