using System;
using System.Data;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade for saved graph reports, choosing the SQL Server or compact implementation once in
    /// the constructor.
    /// </summary>
    public class ReportGraphDB : BaseDB, IReportGraphDB
    {
        private IReportGraphDB reportGraphDB; 

        public ReportGraphDB(string Dsn):
            base(Dsn)
        {
            // A null here would only show up at the first method call, as a null reference.
            reportGraphDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.ReportGraphDB),
                          typeof(Obrefen.CWW.CWWLib.SqlCe.ReportGraphDB),
                          null) as IReportGraphDB;
        }

        public bool Delete(int reportGraphId)
        {
            return reportGraphDB.Delete(reportGraphId);
        }

        public IDataReader Get(int reportGraphID)
        {
            return reportGraphDB.Get(reportGraphID);
        }

        public IDataReader GetAll()
        {
            return reportGraphDB.GetAll();
        }

        /// <summary>
        /// Returns a DateTime rather than a nullable one, so what it gives on an empty poll history
        /// depends on the provider.
        /// </summary>
        public DateTime GetEarliestPollDate()
        {
            return reportGraphDB.GetEarliestPollDate();
        }

        public IDataReader GetMetadata(int graphId)
        {
            return reportGraphDB.GetMetadata(graphId);
        }

        public IDataReader GetNamedReportByID(int reportId)
        {
            return reportGraphDB.GetNamedReportByID(reportId);
        }

        public IDataReader GetNamedReportByName(string reportName)
        {
            return reportGraphDB.GetNamedReportByName(reportName);
        }

        public IDataReader GetPredefinedReportByType(int reportType)
        {
            return reportGraphDB.GetPredefinedReportByType(reportType);
        }

        public IDataReader GetReportsOfType(int reportType)
        {
            return reportGraphDB.GetReportsOfType(reportType);
        }

        /// <summary>
        /// Takes twenty positional arguments, many of the same type; a swap such as height and
        /// width still compiles, so keep the order aligned with the provider.
        /// </summary>
        public int Insert(int reportType, string reportName, int graphType, string groups, int axisType, bool isStacked, int height, int width, int paletteType, int periodType, int periodSize, DateTime startDate, DateTime endDate, string comment, int emailSubjectType, string emailSubject, int emailNoteType, string emailNote, string culture, bool showValues)
        {
            return reportGraphDB.Insert(reportType, reportName, graphType, groups, axisType, isStacked, height, width, paletteType, periodType, periodSize, startDate, endDate, comment, emailSubjectType, emailSubject, emailNoteType, emailNote, culture, showValues);
        }

        /// <summary>
        /// The overload with a name and the one without may answer different questions; check the
        /// provider before swapping one for the other.
        /// </summary>
        public bool NamedReportExists(int id, string name)
        {
            return reportGraphDB.NamedReportExists(id, name);
        }

        public bool NamedReportExists(int id)
        {
            return reportGraphDB.NamedReportExists(id);
        }

        public bool PreDefinedReportExists(int reportType)
        {
            return reportGraphDB.PreDefinedReportExists(reportType);
        }

        /// <summary>
        /// reportId is passed along with the name, presumably so a report can keep its own name on
        /// update; the exact rule lives in the provider.
        /// </summary>
        public bool ReportNameExists(string reportName, int reportId)
        {
            return reportGraphDB.ReportNameExists(reportName, reportId);
        }

        /// <summary>
        /// Returns an int rather than bool, unlike ReportDB.Update; its meaning comes from the
        /// provider.
        /// </summary>
        public int Update(int id, int reportType, string reportName, int graphType, string groups, int axisType, bool isStacked, int height, int width, int paletteType, int periodType, int periodSize, DateTime startDate, DateTime endDate, string comment, int emailSubjectType, string emailSubject, int emailNoteType, string emailNote, string culture, bool showValues)
        {
            return reportGraphDB.Update(id, reportType, reportName, graphType, groups, axisType, isStacked, height, width, paletteType, periodType, periodSize, startDate, endDate, comment, emailSubjectType, emailSubject, emailNoteType, emailNote, culture, showValues);
        }
    }
}
