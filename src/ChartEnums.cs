/// <summary>
/// Enumerations that select chart orientation and bar chart style by number.
/// </summary>
public enum ChartDirection
{
    Horizontal = 0,
    Vertical = 1,
}

public enum BarChartStyle
{
    SingleNormal = 0,
    SingleColorful = 1,
    MultiNormal = 2,
    MultiColorufl = 3,
}
