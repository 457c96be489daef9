/*
 * Runs pending device discovery in a class marked to require a COM+ transaction at read-committed
 * isolation. wakeUp builds a Device from the instance's GS settings and asks it to discover
 * devices of the Pending discovery type, logging four exception kinds through the shared ErrorLog
 * instance.
 */
using System.EnterpriseServices;

namespace Obrefen.CWW.CWWLib
{ 	[Transaction( TransactionOption.Required, Isolation = TransactionIsolationLevel.ReadCommitted )]
	public class SchedPendingDiscovery : Base
	{
		[ System.Obsolete( "Don't use SchedPendingDiscovery(); use SchedPendingDiscovery( GlobalSettings GS ) instead" ) ]
		public SchedPendingDiscovery() : base()
		{
		}

		/// <summary>
		/// The GlobalSettings passed here reach Base and then the Device built in each wakeUp call.
		/// </summary>
		public SchedPendingDiscovery( GlobalSettings GS ) : base( GS )
		{
		}

		/// <summary>
		/// Scheduler entry point. Only the four caught exception types are logged and swallowed;
		/// any other exception propagates to the caller.
		/// </summary>
		public void wakeUp()
		{
			Device d = new Device( GS );
			try
			{
				d.discoverPendingDiscDevices( XrxDiscoveryConst.E_DiscoveryType.Pending );
			}
			catch ( System.Data.SqlClient.SqlException sqle )
			{
				ErrorLog.getInstance().logError( "Error during Pending Discovery.", sqle );
			}
			catch ( System.IO.IOException ioe )
			{
				ErrorLog.getInstance().logError( "Error during Pending Discovery.", ioe );
			}
			catch ( System.InvalidCastException ice )
			{
				ErrorLog.getInstance().logError( "Error during Pending Discovery.", ice );
			}
			catch ( System.InvalidOperationException ioe2 )
			{
				ErrorLog.getInstance().logError( "Error during Pending Discovery.", ioe2 );
			}
		}
	}
}
