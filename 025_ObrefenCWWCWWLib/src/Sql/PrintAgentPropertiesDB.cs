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

	}
}
