// CWWLib's audit-check report settings (not among the files), written from its callers (the audit report
// classes, ReportWriter and the audit-check settings control): which devices and settings an audit report
// lists, stored per report in the ReportAuditCheck table.
using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Reports
{
    [Serializable]
    public class ReportAuditCheck : IReportAuditCheckBase
    {
        [NonSerialized]
        private CommunicationSystem mCommunicationSystem;

        public int ReportID { get; set; }
        public bool PassedDevices { get; set; }
        public bool PassedDevices_ListSettings { get; set; }
        public bool FailedDevices { get; set; }
        public bool FailedDevices_ListPassedSettings { get; set; }
        public bool FailedDevices_ListFailedSettings { get; set; }
        public bool NoCommDevices { get; set; }
        public bool NoCommDevices_ListSettings { get; set; }

        public ReportAuditCheck(CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>Loads the settings stored for the report; a report without a row keeps every flag off.</summary>
        public ReportAuditCheck(int reportID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            ReportID = reportID;
            LoadFromDB();
        }

        /// <summary>Every device and every setting is listed.</summary>
        public void IncludeAll()
        {
            PassedDevices = true;
            PassedDevices_ListSettings = true;
            FailedDevices = true;
            FailedDevices_ListPassedSettings = true;
            FailedDevices_ListFailedSettings = true;
            NoCommDevices = true;
            NoCommDevices_ListSettings = true;
        }

        /// <summary>Only failed and unreachable devices are listed, with their failed settings.</summary>
        public void IncludeErrorsAndWarnings()
        {
            PassedDevices = false;
            PassedDevices_ListSettings = false;
            FailedDevices = true;
            FailedDevices_ListPassedSettings = false;
            FailedDevices_ListFailedSettings = true;
            NoCommDevices = true;
            NoCommDevices_ListSettings = true;
        }

        private void LoadFromDB()
        {
            using (SqlCommand command = new SqlCommand("select * from ReportAuditCheck where ReportID = @ReportID", new SqlConnection(Common.getDSN())))
            {
                command.Parameters.Add("@ReportID", SqlDbType.Int).Value = ReportID;
                command.Connection.Open();
                using (SqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    if (reader.Read())
                    {
                        PassedDevices = Convert.ToBoolean(reader["PassedDevices"]);
                        PassedDevices_ListSettings = Convert.ToBoolean(reader["PassedDevices_ListSettings"]);
                        FailedDevices = Convert.ToBoolean(reader["FailedDevices"]);
                        FailedDevices_ListPassedSettings = Convert.ToBoolean(reader["FailedDevices_ListPassedSettings"]);
                        FailedDevices_ListFailedSettings = Convert.ToBoolean(reader["FailedDevices_ListFailedSettings"]);
                        NoCommDevices = Convert.ToBoolean(reader["NoCommDevices"]);
                        NoCommDevices_ListSettings = Convert.ToBoolean(reader["NoCommDevices_ListSettings"]);
                    }
                }
            }
        }

        /// <summary>Stores the settings under ReportID, replacing any earlier row.</summary>
        public void Save()
        {
            using (SqlCommand command = new SqlCommand(
                "delete from ReportAuditCheck where ReportID = @ReportID; " +
                "insert into ReportAuditCheck (ReportID, PassedDevices, PassedDevices_ListSettings, FailedDevices, " +
                "FailedDevices_ListPassedSettings, FailedDevices_ListFailedSettings, NoCommDevices, NoCommDevices_ListSettings) " +
                "values (@ReportID, @PassedDevices, @PassedDevices_ListSettings, @FailedDevices, " +
                "@FailedDevices_ListPassedSettings, @FailedDevices_ListFailedSettings, @NoCommDevices, @NoCommDevices_ListSettings)",
                new SqlConnection(Common.getDSN())))
            {
                command.Parameters.Add("@ReportID", SqlDbType.Int).Value = ReportID;
                command.Parameters.Add("@PassedDevices", SqlDbType.Bit).Value = PassedDevices;
                command.Parameters.Add("@PassedDevices_ListSettings", SqlDbType.Bit).Value = PassedDevices_ListSettings;
                command.Parameters.Add("@FailedDevices", SqlDbType.Bit).Value = FailedDevices;
                command.Parameters.Add("@FailedDevices_ListPassedSettings", SqlDbType.Bit).Value = FailedDevices_ListPassedSettings;
                command.Parameters.Add("@FailedDevices_ListFailedSettings", SqlDbType.Bit).Value = FailedDevices_ListFailedSettings;
                command.Parameters.Add("@NoCommDevices", SqlDbType.Bit).Value = NoCommDevices;
                command.Parameters.Add("@NoCommDevices_ListSettings", SqlDbType.Bit).Value = NoCommDevices_ListSettings;
                command.Connection.Open();
                try
                {
                    command.ExecuteNonQuery();
                }
                finally
                {
                    command.Connection.Close();
                }
            }
        }
    }
}
