using System.Data;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade for the e-mail recipients of graph reports, backed by the SQL Server or compact
    /// implementation.
    /// </summary>
    public class ReportGraphRecipientsDB : BaseDB, IReportGraphRecipientsDB
    {
        private IReportGraphRecipientsDB reportGraphRecipientsDB;

        public ReportGraphRecipientsDB(string Dsn):
            base(Dsn)
        {
            reportGraphRecipientsDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.ReportGraphRecipientsDB),
                          typeof(Obrefen.CWW.CWWLib.SqlCe.ReportGraphRecipientsDB),
                          null) as IReportGraphRecipientsDB;
        }

        /// <summary>
        /// Removes one recipient row by its own ID.
        /// </summary>
        public void Delete(int id)
        {
            reportGraphRecipientsDB.Delete(id);
        }

        /// <summary>
        /// Removes every recipient of the given graph; use this before deleting the graph itself.
        /// </summary>
        public void DeleteByReportGraphID(int reportGraphId)
        {
            reportGraphRecipientsDB.DeleteByReportGraphID(reportGraphId);
        }

        public IDataReader GetAll()
        {
            return reportGraphRecipientsDB.GetAll();
        }

        public IDataReader GetByGraphReportID(int reportGraphID)
        {
            return reportGraphRecipientsDB.GetByGraphReportID(reportGraphID);
        }

        public IDataReader GetByID(int id)
        {
            return reportGraphRecipientsDB.GetByID(id);
        }

        /// <summary>
        /// Returns the ID the provider reports for the new recipient row.
        /// </summary>
        public int Insert(int reportGraphID, string emailAddress)
        {
            return reportGraphRecipientsDB.Insert(reportGraphID, emailAddress);
        }

        /// <summary>
        /// Lets a recipient be moved to another graph as well as change address.
        /// </summary>
        public bool Update(int id, int reportGraphID, string emailAddress)
        {
            return reportGraphRecipientsDB.Update(id, reportGraphID, emailAddress);
        }
    }
}
