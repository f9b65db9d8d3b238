using System;
using UnityEngine;

namespace Game7
{
    /// <summary>Game 7's table settings: the 3D pose of the table, tween times, number colours and amounts as text.</summary>
    public static class UIGame7Config
    {
        /// <summary>Where the horizontal and vertical tables sit in 3D (local position).</summary>
        public static readonly Vector2 Table3DPositionH = new Vector2(0, 40);
        public static readonly Vector2 Table3DPositionV = new Vector2(0, 60);
        /// <summary>The tilt of the horizontal table in 3D (degrees about x and y).</summary>
        public static readonly Vector2 Table3DRotationH = new Vector2(30, 0);
        public static readonly Vector3 Table3DScaleH = new Vector3(0.9f, 0.9f, 1);
        public static readonly Vector3 Table3DScaleV = new Vector3(0.95f, 0.95f, 1);
        /// <summary>Seconds the 2D/3D switch takes.</summary>
        public const float TweenTime = 0.4f;
        /// <summary>Seconds of one pulse of the winning number's highlight.</summary>
        public const float TweenShanShuoTime = 0.6f;

        /// <summary>The red numbers of the 36-number table.</summary>
        static readonly int[] Red36 = { 1, 3, 5, 7, 9, 12, 14, 16, 18, 19, 21, 23, 25, 27, 30, 32, 34, 36 };

        /// <summary>
        /// The colour of the n-th number cell (1-based) of the table: red or black as on a wheel of 36
        /// for that table, and alternating red and black from the first cell for the others.
        /// </summary>
        public static Color GetNumberColor(enTableType type, int n)
        {
            bool red = type == enTableType.T36 ? Array.IndexOf(Red36, n) >= 0 : n % 2 == 1;
            return red ? Color.red : Color.black;
        }

        /// <summary>How many number cells the small half of the table holds; the big half is the rest.</summary>
        public static int GetTableMidNum(enTableType type)
        {
            switch (type)
            {
                case enTableType.T24:
                    return 12;
                case enTableType.T36:
                    return 18;
                default:
                    return 25;
            }
        }

        /// <summary>A bet amount as it fits on a cell: short form with a K, M or B unit.</summary>
        public static string GetKg(long value)
        {
            return MoneyFormatter.bdv(value);
        }
    }
}
