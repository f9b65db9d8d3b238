/*
 * Interfaces for chart painters that each take a Unity UI VertexHelper and return one, so drawing
 * steps can be chained on a single helper, plus a contract for sorting lists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using SpringGUI;

public interface IBarChartPainter
{
    /// <summary>
    /// The options argument is optional and defaults to null.
    /// </summary>
    VertexHelper DrawBarChart(VertexHelper helper, UnityEngine.Rect vertexRect, sgSettingBase setting, BarChartSetting barSetting, ChartOptions pivot = null);
}

public interface ILineChartPainter
{
    VertexHelper DrawLineChart(VertexHelper helper, UnityEngine.Rect vertexRect, LineChartData data);
    VertexHelper DrawLineAxis(VertexHelper helper);
    VertexHelper DrawLineMarkers(VertexHelper helper);
}

public interface IVertexDecorator
{
    VertexHelper DrawRadarBackground(VertexHelper helper);
    VertexHelper DrawRadarFill(VertexHelper helper);
}

public interface IVertexModifier
{
    VertexHelper DrawRadarOutline(VertexHelper helper);
}

/// <summary>
/// Adds a whole-chart draw method to background, fill and outline drawing.
/// </summary>
public interface IRadarChartPainter : IVertexDecorator, IVertexModifier
{
    VertexHelper DrawRadarChart(VertexHelper vertexHelper, UnityEngine.Rect originRect, RadarBaseData data);
}

public interface IGraphPainter
{
    VertexHelper DrawGridLines(VertexHelper helper, UnityEngine.Rect vertexRect);
    VertexHelper DrawAxisLabels(VertexHelper helper, UnityEngine.Rect vertexRect);
    VertexHelper DrawDataLines(VertexHelper helper, UnityEngine.Rect vertexRect);
}

public interface IListProcessor
{
    /// <summary>
    /// Generic sorting of one list, or of an array of lists.
    /// </summary>
    void SortList<T>(IList<T> dst);
    void SortLists<T>(IList<T>[] dsts);
}
