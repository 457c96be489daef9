// Written from its callers (ReportWriter's custom column processing): the enum and the delegate
// were not among the files.
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The output a report is being written in; a custom field formats its value for it.
    /// </summary>
    public enum ReportFormat
    {
        HTML,
        CSV,
        XML
    }

    /// <summary>
    /// Produces the text of one report field from its row, for the given output.
    /// </summary>
    public delegate string getFieldValueDelegate(DataRow row, ReportFormat format);
}
