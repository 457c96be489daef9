namespace Obrefen.CWW.CWWLib.Reporting.Graphs.Data
{
    /// <summary>
    /// Numbering starts at 1. BarLineChartMultiTextLabelTransform is 5.
    /// </summary>
    public enum DataTransformType
    {
        PieChartSimpleTransform = 1,
        PieChartTextLabelTransform,
        BarLineChartTextLabelTransform,
        BarLineChartDateAxisTransform,
        BarLineChartMultiTextLabelTransform,
    }

}
