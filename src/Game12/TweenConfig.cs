using UnityEngine;

namespace Game12
{
	/// <summary>
	/// Game 12's screen values: the table's tilted layout, the tween times and the short amount form.
	/// The tilted layout gives the horizontal table mTableTextPosH as position, mTableTiltH as tilt
	/// (rotation in degrees) and mTableScaleH as scale, and the vertical table mTableChipScrollPosH
	/// and mTableChipScaleH; UIGame12TableChips passes them on in that order.
	/// </summary>
	public static class TweenConfig
	{
		public static readonly Vector2 mTableTextPosH = new Vector2(0f, 60f);
		public static readonly Vector2 mTableTiltH = new Vector2(30f, 0f);
		public static readonly Vector3 mTableScaleH = new Vector3(0.9f, 0.9f, 1f);
		public static readonly Vector2 mTableChipScrollPosH = new Vector2(0f, 40f);
		public static readonly Vector3 mTableChipScaleH = new Vector3(0.9f, 0.9f, 1f);

		/// <summary>Seconds of a table layout change.</summary>
		public const float g_LobbyTransformAnimationTime = 0.3f;

		/// <summary>Seconds of one beat of a bet's pulse.</summary>
		public const float bok = 0.6f;

		/// <summary>Seconds of a won chip's flight.</summary>
		public const float bng = 0.5f;

		/// <summary>An amount on the table, in short form ("1.5K").</summary>
		public static string erx(long value)
		{
			return MoneyFormatter.bdv(value);
		}
	}
}
