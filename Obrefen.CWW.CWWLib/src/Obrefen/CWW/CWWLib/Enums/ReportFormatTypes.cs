namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// A report's stored format (report.iFormat) under the names the firmware audit notification
	/// uses; the numbers are those of ReportFormatType, which the other reports store there.
	/// </summary>
	public enum ReportFormatTypes
	{
		ReportFormat_HTML = ReportFormatType.HTML,
		ReportFormat_CSV = ReportFormatType.CSV
	}
}
