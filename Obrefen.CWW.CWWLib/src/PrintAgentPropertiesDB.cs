using System;
using System.Data;
using Obrefen.CWW.CWWLib.Sql;

namespace Obrefen.CWW.CWWLib
{
    public class PrintAgentPropertiesDB : BaseDB, IPrintAgentPropertiesDB
    {
        private IPrintAgentPropertiesDB printAgentPropertiesDB;

        public PrintAgentPropertiesDB(string Dsn) : base(Dsn)
        {
			// Chooses the full or embedded back end. Every member below forwards to it.
			this.printAgentPropertiesDB = base.CreateDatabaseObject(typeof(Sql.PrintAgentPropertiesDB), typeof(SqlCe.PrintAgentPropertiesDB), null) as IPrintAgentPropertiesDB;
        }

        public IDataReader getAgentInstallPropertiesDefault()
        {
            return printAgentPropertiesDB.getAgentInstallPropertiesDefault();
        }

        /// <summary>
        /// Arguments are forwarded in the same order. Swapping two ints or two DateTimes still
        /// compiles, so keep the order aligned with the interface.
        /// </summary>
        public bool setAgentInstallPropertiesDefault(bool EmailAlertsEnabled, int CommunicationFailureTimeout,
                                                     DateTime HandshakeInterval, bool ReportImmediate,
                                                     int ReportingTimeHour, int ReportingTimeInterval,
                                                     bool SSLEnabled, DateTime ScheduledRemovalDate, int FailureRemovalTimeout, bool AttribPrintServerNameEnabled)
        {
            return printAgentPropertiesDB.setAgentInstallPropertiesDefault(EmailAlertsEnabled,
                                                                           CommunicationFailureTimeout,
                                                                           HandshakeInterval, ReportImmediate,
                                                                           ReportingTimeHour, ReportingTimeInterval,
                                                                           SSLEnabled, ScheduledRemovalDate, FailureRemovalTimeout, AttribPrintServerNameEnabled);
        }

        /// <summary>
        /// Only this property is writable through the wrapper. The others are read-only.
        /// </summary>
        public int ReportingTimeHour
        {
            get
            {
                return printAgentPropertiesDB.ReportingTimeHour;
            }
            set
            {
                printAgentPropertiesDB.ReportingTimeHour = value;
            }
        }

        public int ReportingTimeInterval
        {
            get { return printAgentPropertiesDB.ReportingTimeInterval; }
        }

        public bool ReportImmediate
        {
            get { return printAgentPropertiesDB.ReportImmediate; }
        }

        /// <summary>
        /// This is a DateTime, matching the HandshakeInterval parameter of the setter.
        /// </summary>
        public DateTime HandshakePeriod
        {
            get { return printAgentPropertiesDB.HandshakePeriod; }
        }
    }
}
