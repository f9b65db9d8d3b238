// Stand-in for the SpringGUI chart library: the chart setting and data types the chart painters take.
// Nothing draws here.
namespace SpringGUI
{
    public class sgSettingBase { }
    public class BarChartSetting { }
    public class ChartOptions { }
    public class LineChartData { }
    public class RadarBaseData { }
}
