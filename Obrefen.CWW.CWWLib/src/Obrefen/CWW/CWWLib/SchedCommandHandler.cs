namespace Obrefen.CWW.CWWLib {
	using System;
	using System.Data.Sql;
	using System.Data.SqlClient;

	/// <summary>
	/// Handles scheduled command checks.
	/// </summary>
	[System.EnterpriseServices.Transaction( System.EnterpriseServices.TransactionOption.Required, Isolation = System.EnterpriseServices.TransactionIsolationLevel.ReadCommitted )]
	public class SchedCommandHandler : Base {

		/// <summary>
		/// Default Constructor
		/// </summary>
		[Obsolete( "Don't use SchedPendingDiscovery(); use SchedPendingDiscovery( GlobalSettings GS ) instead" )]
		public SchedCommandHandler() : base() {
		}

		/// <summary>
		/// Constructor that takes a GlobalSettings object.
		/// </summary>
		/// <param name="GS">GlobalSettings object</param>
		public SchedCommandHandler( GlobalSettings GS )
			: base( GS ) {
		}

		/// <summary>
		/// Order matters: communications are enabled before settings are exported and commands
		/// checked, since both later steps talk to the device side.
		/// </summary>
		public void wakeUp() {
			try {

				CaldaNex.Process.ProcessManager pManager = CaldaNex.Process.ProcessManager.Instance();

				//enable communications
				pManager.EnableCommunications();

				CaldaNex.Process.SettingsManager smanager = new CaldaNex.Process.SettingsManager();
				smanager.ExportSettingsToGALDELOR( false );

				pManager.CheckCommands();

			} catch( System.Net.WebException webex ) {

				// Only web and socket errors are logged and swallowed; any other exception
				// propagates to the caller.
				ErrorLog.getInstance().logError( "Error during SchedStatusCommadHandler", webex );

			} catch( System.Net.Sockets.SocketException sockex ) {

				ErrorLog.getInstance().logError( "Error during SchedStatusCommadHandler", sockex );
			}
		}
	}
}
