using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Data-access contract for saved graph reports, both named reports and predefined ones.
	/// </summary>
	internal interface IReportGraphDB
	{
		bool Delete(int reportGraphId);
		IDataReader Get(int reportGraphID);
		IDataReader GetAll();
		/// <summary>
		/// Returns the earliest poll date, for example to limit the date range a graph can show.
		/// </summary>
		DateTime GetEarliestPollDate();
		IDataReader GetMetadata(int graphId);

		/// <summary>
		/// Called from the GUI when user uses 'Save As' for updating the name of the report
		/// </summary>
		/// <param name="reportId">ID of the report</param>
		/// <returns>IDataReader</returns>
		IDataReader GetNamedReportByID(int reportId);

		/// <summary>
		/// Called from the GUI when user is updating the name of the report
		/// </summary>
		/// <param name="reportName">Name of the report</param>
		/// <returns>IDataReader</returns>
		IDataReader GetNamedReportByName(string reportName);

		/// <summary>
		/// Right now only pre-defined report type is ReportConstants.GRAPH_REPORT_DEVICE
		/// </summary>
		/// <param name="reportType">type attribute of cww_report_graph table</param>
		/// <returns>IDataReader</returns>
		IDataReader GetPredefinedReportByType(int reportType);
		IDataReader GetReportsOfType(int reportType);
		/// <summary>
		/// Returns an int, presumably the new graph report ID; height and width are given as ints.
		/// </summary>
		int Insert(int reportType, string reportName, int graphType, string groups, int axisType, bool isStacked,
			int height, int width, int paletteType, int periodType, int periodSize, DateTime startDate,
			DateTime endDate, string comment, int emailSubjectType, string emailSubject, int emailNoteType,
			string emailNote, string culture, bool showValues);
		/// <summary>
		/// The overload with a name checks the name against the given ID; the one-argument overload
		/// checks the ID only.
		/// </summary>
		bool NamedReportExists(int id, string name);
		bool NamedReportExists(int id);
		/// <summary>
		/// Checks by report type, since predefined reports are identified by their type.
		/// </summary>
		bool PreDefinedReportExists(int reportType);
		/// <summary>
		/// Checks whether the name is already used, with reportId passed so the report itself can
		/// be left out of the check when it is renamed.
		/// </summary>
		bool ReportNameExists(string reportName, int reportId);
		/// <summary>
		/// Returns an int, unlike Update in IReportDB, which returns a bool.
		/// </summary>
		int Update(int id, int reportType, string reportName, int graphType, string groups, int axisType,
			bool isStacked, int height, int width, int paletteType, int periodType, int periodSize, DateTime startDate,
			DateTime endDate, string comment, int emailSubjectType, string emailSubject, int emailNoteType,
			string emailNote, string culture, bool showValues);
	} // Interface
} // namespace
