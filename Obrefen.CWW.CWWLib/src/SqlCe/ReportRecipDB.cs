using System;
using System.Data;
using System.Data.SqlServerCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Report recipient storage for this edition; every member throws, so no address list can be
    /// read or saved here.
    /// </summary>
    internal class ReportRecipDB
		: BaseDB,
		IReportRecipDB
	{
		public ReportRecipDB(string Dsn)
			: base (Dsn)
		{

		}

		#region IReportRecipDB Members

		/// <summary>
		/// Delete and Get take a report ID while Exists and Update take a recipient row ID; keep
		/// the two kinds of ID apart when these are filled in.
		/// </summary>
		public bool Delete(int rr_reportID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool Exists(int rr_reportRecipientsID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader Get(int rr_reportID)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetAll()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int Insert(int rr_reportID, string rr_emailAddress)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool Update(int rr_reportRecipientsID, int rr_reportID, string rr_emailAddress)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
	}
}
