using System;
using System.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Reads agent installation defaults from the agentInstallationDefaults table. That table is
    /// expected to hold a single row.
    /// </summary>
    internal class PrintAgentPropertiesDB : BaseDB, IPrintAgentPropertiesDB
    {
        public PrintAgentPropertiesDB(string Dsn)
            : base(Dsn)
        {
        }

        #region IPrintAgentPropertiesDB Members
        /// <summary>
        ///  Returns the agent installation defaults.
        /// </summary>
        /// <returns> IDataReader  </returns>
        public IDataReader getAgentInstallPropertiesDefault()
        {
            // The caller owns and must dispose the returned reader.
            string sqlQryStr = "Select * from [agentInstallationDefaults]";
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sqlQryStr);
        }

        /// <summary>
        /// set the agent install properties Default        
        /// </summary>
        /// <param name="EmailAlertsEnabled"></param>
        /// <param name="CommunicationFailureTimeout"></param>
        /// <param name="HandshakeInterval"></param>
        /// <param name="ReportImmediate"></param>
        /// <param name="ReportingTimeHour"></param>
        /// <param name="ReportingTimeInterval"></param>
        /// <param name="SSLEnabled"></param>
        /// <param name="ScheduledRemovalDate"></param>
        /// <param name="FailureRemovalTimeout"></param>
        /// <returns></returns>
        public bool setAgentInstallPropertiesDefault(bool EmailAlertsEnabled, int CommunicationFailureTimeout, DateTime HandshakeInterval, bool ReportImmediate,
            int ReportingTimeHour, int ReportingTimeInterval, bool SSLEnabled, DateTime ScheduledRemovalDate, int FailureRemovalTimeout, bool AttribPrintServerNameEnabled)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Get/Set the ReportingTimeHour Properties 
        /// </summary>
        public int ReportingTimeHour
        {
            get
            {
                // -1 is returned when the table has no row.
                int ReportingTimeHour = -1;
                string sqlQryStr = "SELECT ad_agentReportingTimeHour from [agentInstallationDefaults]";
                IDataReader reader =  XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sqlQryStr);

                if (reader != null && reader.Read())
                {
                    // A direct cast requires an int column value. DBNull throws
                    // InvalidCastException.
                    ReportingTimeHour = (int)reader["ad_agentReportingTimeHour"];
                }
                return ReportingTimeHour;
            }
            set
            {
                // There is no WHERE clause, so every row in the table gets the new hour.
                string sqlQryStr = "UPDATE [agentInstallationDefaults] set ad_agentReportingTimeHour='" + value + "'";
                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sqlQryStr);
            }
        }

        /// <summary>
        ///  Gets the ReportingTimeInterval properties
        /// </summary>
        public int ReportingTimeInterval
        {
            get
            {
                // -1 is returned when the table has no row. A DBNull value throws on the cast
                // below.
                int ReportingTimeInterval = -1;
                string sqlQryStr = "SELECT ad_agentReportingTimeInterval from [agentInstallationDefaults]";
                IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sqlQryStr);

                if (reader != null && reader.Read())
                {
                    ReportingTimeInterval = (int)reader["ad_agentReportingTimeInterval"];
                }
                return ReportingTimeInterval;
            }
        }

        /// <summary>
        ///  Gets the ReportImmediate field
        /// </summary>
        public bool ReportImmediate
        {
            get
            {
                // False is returned when there is no row. Convert.ToBoolean turns DBNull into
                // false and any non-zero number into true.
                bool ReportImmediate = false;
                string sqlQryStr = "SELECT ad_agentReportImmediate from [agentInstallationDefaults]";
                IDataReader reader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sqlQryStr);

                if (reader != null && reader.Read())
                {
                    ReportImmediate = Convert.ToBoolean(reader["ad_agentReportImmediate"]);
                }
                return ReportImmediate;
            }
        }

        /// <summary>
        /// Gets the HandshakePeriod field
        /// </summary>
        public DateTime HandshakePeriod
        {
            get
            {
                // Falls back to the current local time when the table has no row, so a missing
                // value cannot be told apart from a real one.
                DateTime HandshakePeriod = DateTime.Now;
                string sqlQryStr = "SELECT ad_agentHandshakeInterval from [agentInstallationDefaults]";
                IDataReader reader = XDADbHelper.ExecuteReader(Dsn,CommandType.Text, sqlQryStr);

                if (reader != null && reader.Read())
                {
                    HandshakePeriod = (DateTime)reader["ad_agentHandshakeInterval"];
                }
                return HandshakePeriod;
            }
        }
        #endregion
    }
}
