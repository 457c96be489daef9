using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{	
	class PrintAgentPropertiesDB : BaseDB, IPrintAgentPropertiesDB
	{
        [Obsolete("Don't use ComputersDB( GS.Dsn ); use ComputersDB( string Dsn ) instead")]
        public PrintAgentPropertiesDB() {}
        public PrintAgentPropertiesDB( string Dsn ) : base( Dsn ) {}

		/// <summary>
		/// The reader owns the open connection through CloseConnection. The caller must dispose the
		/// reader, or the connection stays open.
		/// </summary>
		public IDataReader getAgentInstallPropertiesDefault ()
		{
			SqlConnection connection = new SqlConnection(this.Dsn);
			SqlCommand command = new SqlCommand("agentInstallationDefaults_Get", connection);
			command.CommandTimeout = 90;
			command.CommandType = CommandType.StoredProcedure;

			command.Connection.Open();

			return command.ExecuteReader(CommandBehavior.CloseConnection);
		}

    /// <summary>
    /// Always returns true; a failure surfaces as an exception, never as false.
    /// </summary>
    public bool setAgentInstallPropertiesDefault (bool EmailAlertsEnabled, int CommunicationFailureTimeout, DateTime HandshakeInterval, bool ReportImmediate, int ReportingTimeHour, int ReportingTimeInterval, bool SSLEnabled, DateTime ScheduledRemovalDate, int FailureRemovalTimeout, bool AttribPrintServerNameEnabled)
    {
      using (SqlConnection con = new SqlConnection(this.Dsn))
      {
        using (SqlCommand cmd = new SqlCommand("agentInstallationDefaults_Update", con))
        {
          cmd.CommandTimeout = 90;
          cmd.CommandType = CommandType.StoredProcedure;

          cmd.Parameters.Add("@EmailAlertsEnabled", EmailAlertsEnabled);
          cmd.Parameters.Add("@CommunicationFailureTimeout", CommunicationFailureTimeout);
          cmd.Parameters.Add("@HandshakeInterval", HandshakeInterval);
          cmd.Parameters.Add("@ReportImmediate", ReportImmediate);
          cmd.Parameters.Add("@ReportingTimeHour", ReportingTimeHour);
          cmd.Parameters.Add("@ReportingTimeInterval", ReportingTimeInterval);
          cmd.Parameters.Add("@SSLEnabled", SSLEnabled);
          cmd.Parameters.Add("@ScheduledRemovalDate", ScheduledRemovalDate);
          cmd.Parameters.Add("@FailureRemovalTimeout", FailureRemovalTimeout);
          cmd.Parameters.Add("@AttribPrintServerNameEnabled", AttribPrintServerNameEnabled);

          cmd.Connection.Open();

          cmd.ExecuteNonQuery();

          cmd.Connection.Close();
        }
      }

      return true;
    }

		/// <summary>
		/// -1 when the table has no row. The setter writes every row, as the table holds one.
		/// </summary>
		public int ReportingTimeHour
		{
			get
			{
				object value = getAgentDefault("ad_agentReportingTimeHour");
				return value == null ? -1 : (int)value;
			}
			set
			{
				using (SqlConnection con = new SqlConnection(this.Dsn))
				{
					using (SqlCommand cmd = new SqlCommand("UPDATE [agentInstallationDefaults] set ad_agentReportingTimeHour = @hour", con))
					{
						cmd.Parameters.AddWithValue("@hour", value);
						con.Open();
						cmd.ExecuteNonQuery();
					}
				}
			}
		}

		/// <summary>
		/// -1 when the table has no row.
		/// </summary>
		public int ReportingTimeInterval
		{
			get
			{
				object value = getAgentDefault("ad_agentReportingTimeInterval");
				return value == null ? -1 : (int)value;
			}
		}

		/// <summary>
		/// False when the table has no row.
		/// </summary>
		public bool ReportImmediate
		{
			get { return Convert.ToBoolean(getAgentDefault("ad_agentReportImmediate")); }
		}

		/// <summary>
		/// The current local time when the table has no row.
		/// </summary>
		public DateTime HandshakePeriod
		{
			get
			{
				object value = getAgentDefault("ad_agentHandshakeInterval");
				return value == null ? DateTime.Now : (DateTime)value;
			}
		}

		/// <summary>
		/// The named column of the agent installation defaults row; null when there is no row.
		/// </summary>
		private object getAgentDefault(string column)
		{
			using (SqlConnection con = new SqlConnection(this.Dsn))
			{
				using (SqlCommand cmd = new SqlCommand("SELECT " + column + " from [agentInstallationDefaults]", con))
				{
					con.Open();
					using (SqlDataReader reader = cmd.ExecuteReader())
					{
						return reader.Read() ? reader[0] : null;
					}
				}
			}
		}
	}
}
