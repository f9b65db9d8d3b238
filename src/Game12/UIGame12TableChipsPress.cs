namespace Game12
{
	/// <summary>
	/// The press of one table cell, as Game 7's: pointer down reports the cell to onTableChipsPress,
	/// pointer up or exit to onTableChipsExit.
	/// </summary>
	public class UIGame12TableChipsPress : Game7.UIGame7TableChipsPress
	{
	}
}
