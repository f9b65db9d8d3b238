using UnityEngine;

namespace Game13
{
    /// <summary>
    /// Game 13's screen values: the table's horizontal (tilted) layout, the tween times and the short
    /// amount form.
    /// </summary>
    public static class NumberFormatting
    {
        public static readonly Vector2 tableHPosition = new Vector2(0f, 60f);
        public static readonly Vector2 tableVPosition = new Vector2(0f, 40f);
        /// <summary>The horizontal table's tilt, in degrees.</summary>
        public static readonly Vector2 tableHRotation = new Vector2(30f, 0f);
        public static readonly Vector3 tableHScale = new Vector3(0.9f, 0.9f, 1f);
        public static readonly Vector3 tableVScale = new Vector3(0.9f, 0.9f, 1f);

        /// <summary>Seconds of a table layout change.</summary>
        public const float tableSwitchTime = 0.3f;

        /// <summary>Seconds of one beat of a bet's pulse.</summary>
        public const float bok = 0.6f;

        /// <summary>Seconds of a won chip's flight.</summary>
        public const float ChipFlyDuration = 0.5f;

        /// <summary>An amount on the table, in short form ("1.5K").</summary>
        public static string fde(long value)
        {
            return MoneyFormatter.bdv(value);
        }
    }
}
