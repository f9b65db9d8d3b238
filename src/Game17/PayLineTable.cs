using System;
using UnityEngine;

namespace Game17
{
    /// <summary>
    /// The slot's pay lines, their colours and the pauses of the screen's feature sequences (in
    /// seconds).
    /// </summary>
    internal static class PayLineTable
    {
        /// <summary>
        /// Each line's row in columns 0 to 4, indexed by line number from 0; a row counts from the
        /// bottom (0) to the top (2).
        /// </summary>
        internal static readonly int[][] PayLinePoint = new int[][]
        {
            new int[] { 1, 1, 1, 1, 1 },
            new int[] { 2, 2, 2, 2, 2 },
            new int[] { 0, 0, 0, 0, 0 },
            new int[] { 2, 1, 0, 1, 2 },
            new int[] { 0, 1, 2, 1, 0 },
            new int[] { 2, 2, 1, 0, 0 },
            new int[] { 0, 0, 1, 2, 2 },
            new int[] { 1, 0, 0, 0, 1 },
            new int[] { 1, 2, 2, 2, 1 },
        };

        /// <summary>
        /// Line colours, taken in turn for the lines of one result.
        /// </summary>
        internal static readonly Color[] PayLineColors = new Color[]
        {
            new Color(1f, 0f, 0f), new Color(1f, 0.92f, 0f), new Color(0f, 1f, 0f), new Color(0f, 1f, 1f), new Color(1f, 0f, 1f),
        };

        internal const float DelayIntro = 0.5f;
        internal const float DelayFrameAni = 2f;
        internal const float DelayFreeWinShow = 3f;
        internal const float DelayAccountChange = 1f;
        internal const float DelayJackpotIntro = 0.5f;
        internal const float DelayBigBagHide = 0.5f;
        internal const float DelayJackpotFinal = 2f;
        internal const float DelayCreditAni = 3f;

        /// <summary>
        /// An amount as the texts show it.
        /// </summary>
        internal static double ConvertToDouble(long value)
        {
            return Convert.ToDouble(value);
        }
    }
}
