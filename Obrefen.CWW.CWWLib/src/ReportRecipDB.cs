using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for ReportRecipientDB.
    /// </summary>
    public class ReportRecipDB : BaseDB, IReportRecipDB
    {
        /// <summary>
        /// Facade for the e-mail recipients of table reports, mirroring the graph recipient class.
        /// </summary>
        private IReportRecipDB reportRecipDB;

        public ReportRecipDB(string Dsn)
            : base(Dsn)
		{
            reportRecipDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.ReportRecipDB),
                    typeof(Obrefen.CWW.CWWLib.SqlCe.ReportRecipDB),
                null) as IReportRecipDB;
        }

		/// <summary>
		/// Deletes the specifed report recipient in the database.
		/// </summary>
		/// <param name="rr_reportID"> ID of the report recipient to be deleted.</param>
		public bool Delete(int rr_reportID)
		{
            return reportRecipDB.Delete(rr_reportID);
		}

        public bool Exists(int rr_reportRecipientsID)
        {
            return reportRecipDB.Exists(rr_reportRecipientsID);
        }

        /// <summary>
        /// The parameter name suggests a report ID, but the meaning comes from the provider;
        /// compare Exists, which takes a recipient ID.
        /// </summary>
        public IDataReader Get(int rr_reportID)
        {
            return reportRecipDB.Get(rr_reportID);
        }

        public IDataReader GetAll()
        {
            return reportRecipDB.GetAll();
        }

        // Assign a report to (assign an email address to receive a report) 
        public int Insert(int rr_reportID, string rr_emailAddress)
        {
            return reportRecipDB.Insert(rr_reportID, rr_emailAddress);
        }

        /// <summary>
        /// Changes an email address of a report recipient.
        /// </summary>
        /// <param name="rr_reportID"> Unique ID for the report.</param>
        /// <param name="rr_emailAddress"> The updated email address to receive the report.</param>
        public bool Update(int rr_reportRecipientsID, int rr_reportID, string rr_emailAddress)
        {
            return reportRecipDB.Update(rr_reportRecipientsID, rr_reportID, rr_emailAddress);
        }
    }
}
