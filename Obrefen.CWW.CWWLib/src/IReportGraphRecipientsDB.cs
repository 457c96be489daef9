using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Data-access contract for the email recipients of graph reports.
	/// </summary>
	internal interface IReportGraphRecipientsDB
	{
		void Delete(int id);
		/// <summary>
		/// Removes every recipient of a graph report, for example before the list is saved again.
		/// </summary>
		void DeleteByReportGraphID(int reportGraphId);
		IDataReader GetAll();
		IDataReader GetByGraphReportID(int reportGraphID);
		IDataReader GetByID(int id);
		/// <summary>
		/// Returns an int, presumably the new recipient ID; duplicate addresses are not rejected by
		/// anything in this signature.
		/// </summary>
		int Insert(int reportGraphID, string emailAddress);
		bool Update(int id, int reportGraphID, string emailAddress);
	} // Interface
} // namespace
