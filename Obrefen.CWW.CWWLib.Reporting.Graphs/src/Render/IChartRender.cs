namespace Obrefen.CWW.CWWLib.Reporting.Graphs.Render
{
    /// <summary>
    /// A renderer produces an image at Path and returns a URL whose form depends on ActionType.
    /// </summary>
    public interface IChartRender
    {
        string Render();
        ReportAction ActionType { set; get; }
        ChartFilePath Path { get; }
    }
}
