using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
	public static class ReportFactory
	{
        /// <summary>
        /// Looks up the report type from the database by ID and then builds the report the same way
        /// as the overload that takes a type.
        /// </summary>
        public static report Create(int reportID, CommunicationSystem comm)
        {
            ReportDB RDB;
            ReportType reportType;
            RDB = new ReportDB(Common.getDSN());
            reportType = RDB.GetReportType(reportID);

			switch (reportType)
			{
				case ReportType.auditCheck:
					return new AuditCheckTaskReport(reportID, comm);
				case ReportType.PasswordReport:
					return new PasswordAuditReport(reportID, comm);
			}

			// Every type except AuditCheck and PasswordAudit, including Unknown, gets a plain
			// report that is not given comm.
			return new report(reportID);
		}

        public static report Create(int reportID, ReportType reportType, CommunicationSystem comm)
        {
			switch (reportType)
			{
				case ReportType.auditCheck:
					return new AuditCheckTaskReport(reportID, comm);
				case ReportType.PasswordReport:
					return new PasswordAuditReport(reportID, comm);
			}

			return new report(reportID);
		}
	}
}
