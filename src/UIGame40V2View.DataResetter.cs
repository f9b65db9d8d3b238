/*
 * Models one row in a vertically stacked lottery list, holding whatever it was built from: a bet,
 * three ids, a history record, a history list item or a details page item, plus its kind and type
 * index. Each constructor stores the row's top as the negated position and fixes a height of 100
 * or 116. The bottom edge is the top minus that height. The range checks compare the top, the
 * bottom or both against an upper and a lower bound to tell whether the row lies in, or crosses, a
 * visible band.
 */
using UnityEngine;

public class LotteryBetRow
{
    /// <summary>
    /// Negative of the layout position, so rows further down have smaller, more negative tops.
    /// </summary>
    public float TopOffset;
    public float length;
    public UnityEngine.GameObject ItemObject;
    public UIGame40HisBetList.HisBetListItem HisBetItem;
    public UILotteryDetailsPage.DetailsPageItem DetailsItem;
    public ClientProto.oneBetHistory_Lottery HisBetData;
    public LotteryProto.oneBet Bet;
    public int TypeIndex;

    /// <summary>
    /// Takes its height from HisBetItem.TypeIndex rather than from length. HisBetItem is assigned
    /// only by the constructor that takes a history list item.
    /// </summary>
    public float GetHisBetBottom()
    {
        if (HisBetItem.TypeIndex > 0)
        {
            return TopOffset - 116f;
        }
        return TopOffset - 100f;
    }

    public LotteryItemPool.ItemKind Kind = LotteryItemPool.ItemKind.Money;

    public LotteryBetRow(float position, LotteryProto.oneBet bet, LotteryItemPool.ItemKind kind)
    {
        Bet = bet;
        Kind = kind;
        // For example, position 250 gives TopOffset -250 and, with height 116, a bottom edge of
        // -366.
        TopOffset = position * -1f;
        length = 116f;
        if (kind == LotteryItemPool.ItemKind.Money)
        {
            // Money rows use -1. Every other kind gets its enum value plus one.
            TypeIndex = -1;

            return;
        }

        TypeIndex = (int)kind + 1;
    }

    public long FirstId;
    public long SecondId;
    public long ThirdId;

    public LotteryBetRow(float position, long firstId, long secondId, long thirdId, int typeIndex = -1, LotteryItemPool.ItemKind kind = LotteryItemPool.ItemKind.Money)
    {
        FirstId = firstId;
        SecondId = secondId;
        ThirdId = thirdId;
        TypeIndex = typeIndex;
        Kind = kind;
        TopOffset = position * -1f;
        length = 100f;
    }

    public LotteryBetRow(float position, ClientProto.oneBetHistory_Lottery hisBetData, int typeIndex, LotteryItemPool.ItemKind kind)
    {
        HisBetData = hisBetData;
        Kind = kind;
        TopOffset = position * -1f;
        length = 100f;
        TypeIndex = typeIndex;
    }

    public float GetDetailsBottom()
    {
        if (DetailsItem.TypeIndex > 0)
        {
            return TopOffset - 116f;
        }
        return TopOffset - 100f;
    }

    /// <summary>
    /// Kind defaults to Title here, and TypeIndex is copied from the item.
    /// </summary>
    public LotteryBetRow(float position, UIGame40HisBetList.HisBetListItem hisBetItem, LotteryItemPool.ItemKind kind = LotteryItemPool.ItemKind.Title)
    {
        HisBetItem = hisBetItem;
        Kind = kind;
        TopOffset = position * -1f;
        length = 116f;
        TypeIndex = hisBetItem.TypeIndex;
    }

    public float GetHisBetBottomAlt()
    {
        if (HisBetItem.TypeIndex > 0)
        {
            return TopOffset - 116f;
        }
        return TopOffset - 100f;
    }

    public float GetBottomEdge()
    {
        return TopOffset - length;
    }

    /// <summary>
    /// Both bounds are exclusive, and upper must be above lower. For example, a top of -250 with a
    /// band from 0 down to -500 returns true.
    /// </summary>
    public bool IsTopWithin(float upper, float lower)
    {
        if (TopOffset < upper && TopOffset > lower)
        {
            return true;
        }
        return false;
    }

    public bool IsBottomWithin(float upper, float lower)
    {
        if (GetBottomEdge() < upper && GetBottomEdge() > lower)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True when either band edge falls strictly inside the row. For example, a row spanning -250
    /// to -366 with upper -300 returns true. A row lying wholly inside the band returns false.
    /// </summary>
    public bool OverlapsTopOrBottom(float upper, float lower)
    {
        if (TopOffset > upper && upper > GetBottomEdge())
        {
            return true;
        }
        if (TopOffset > lower && lower > GetBottomEdge())
        {
            return true;
        }
        return false;
    }

    public float GetDetailsBottomAlt()
    {
        if (DetailsItem.TypeIndex > 0)
        {
            return TopOffset - 116f;
        }
        return TopOffset - 100f;
    }

    public bool OverlapsRangeEdges(float upper, float lower)
    {
        if (TopOffset > upper && upper > GetBottomEdge())
        {
            return true;
        }
        if (TopOffset > lower && lower > GetBottomEdge())
        {
            return true;
        }
        return false;
    }

    public float GetBottomEdgeAlt()
    {
        return TopOffset - length;
    }

    public bool IsTopStrictlyWithin(float upper, float lower)
    {
        if (TopOffset < upper && TopOffset > lower)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Kind keeps its field default of Money.
    /// </summary>
    public LotteryBetRow(float position, UILotteryDetailsPage.DetailsPageItem detailsItem)
    {
        DetailsItem = detailsItem;
        TopOffset = position * -1f;
        length = 116f;
        TypeIndex = detailsItem.TypeIndex;
    }

    public bool IsBottomStrictlyWithin(float upper, float lower)
    {
        if (GetBottomEdge() < upper && GetBottomEdge() > lower)
        {
            return true;
        }
        return false;
    }
}
