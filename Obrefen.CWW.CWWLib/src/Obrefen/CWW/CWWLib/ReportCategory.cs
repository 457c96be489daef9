namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The category part of a report list row's id: 0 marks a report (its name and type come
    /// from the report types); graphs carry their Reporting.Graphs.ReportCategoryType (1, 2).
    /// Used by the table control's report binders.
    /// </summary>
    public enum ReportCategory
    {
        REPORT_CATEGORY = 0
    }
}
