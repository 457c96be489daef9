using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
	#region IPrintAgentPropertiesDB Interface
	/// <summary>
	/// Interface for print agent properties.
	/// </summary>
	internal interface IPrintAgentPropertiesDB
	{
		/// <summary>
		/// Get the install properties default.
		/// </summary>
		/// <returns>IDataReader</returns>
		IDataReader getAgentInstallPropertiesDefault();
		
		/// <summary>
		/// Set the agent properties.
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
		/// <param name="AttribPrintServerNameEnabled"></param>
		/// <returns>bool</returns>
		bool setAgentInstallPropertiesDefault(bool EmailAlertsEnabled,
											int CommunicationFailureTimeout,
											DateTime HandshakeInterval,
											bool ReportImmediate,
											int ReportingTimeHour,
											int ReportingTimeInterval,
											bool SSLEnabled,
											DateTime ScheduledRemovalDate,
											int FailureRemovalTimeout,
											bool AttribPrintServerNameEnabled);
        /// <summary>
        /// Only ReportingTimeHour can be written through these properties; the others are set
        /// through setAgentInstallPropertiesDefault.
        /// </summary>
        int ReportingTimeHour { get; set; }
        int ReportingTimeInterval { get; }
        bool ReportImmediate { get; }
        /// <summary>
        /// Returned as a DateTime, matching the DateTime HandshakeInterval argument of
        /// setAgentInstallPropertiesDefault.
        /// </summary>
        DateTime HandshakePeriod { get; }

		
		
	}
	#endregion
}
