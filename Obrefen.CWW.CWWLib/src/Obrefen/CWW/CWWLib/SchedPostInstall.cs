using System.Net;
using Obrefen.Scheduler;

namespace Obrefen.CWW.CWWLib
{ 	public class SchedPostInstall : Base
	{
		[ System.Obsolete( "Don't use SchedPostInstall(); use SchedPostInstall( GlobalSettings GS ) instead" ) ]
		public SchedPostInstall() : base()
		{
		}

		public SchedPostInstall( GlobalSettings GS ) : base( GS )
		{
		}

		public void wakeUp()
		{
			// The language code is fixed to "en" for this table update.
			groupFilterUtil groupFilterStringsUtil = new groupFilterUtil( GS, GS.LangObject, "en" );
			groupFilterStringsUtil.UpdateGroupFilterExpressionTable();
			if ( GS.CWWPro )
			{
				GS.gs_assetMgrRegisterServicesNeeded = true;
			}
			else
			{
				DisableXDMEvents();
			}

			string virtualDirectory = GS.gs_virtualDirectory;
			// An unset directory, or one stored as "0", falls back to the default name for the
			// edition.
			if ( virtualDirectory == null || virtualDirectory.Length == 0 || virtualDirectory == "0" )
			{
				if ( GS.CWWPro ) virtualDirectory = "ObrefenDeviceManager";
				else virtualDirectory = "ObrefenCentreWareWeb";
			}

			// Results are ignored; a failed warm-up does not stop the job.
			HitWebUrl( $"http://localhost:{GS.gs_serverPort}/{virtualDirectory}/default.aspx" );
			HitWebUrl( $"http://localhost:{GS.gs_serverPort}/{virtualDirectory}/Devices/Printers/displayGroup.aspx" );
		}

		/// <summary>
		/// Each named event gets interval None so the scheduler stops running it.
		/// </summary>
		public void DisableXDMEvents()
		{
			BradaVia scheduler = Common.getScheduler( GS );
			scheduler.SetEventIntervalType( "AgentStatus", IntervalEnum.None );
			scheduler.SetEventIntervalType( "FindDuplicateJobs", IntervalEnum.None );
			scheduler.SetEventIntervalType( "JobAcctImport", IntervalEnum.None );
			scheduler.SetEventIntervalType( "15PushAM", IntervalEnum.None );
			scheduler.SetEventIntervalType( "16PushAM", IntervalEnum.None );
			scheduler.SetEventIntervalType( "PrinterExtendedData", IntervalEnum.None );
		}

		/// <summary>
		/// Returns true only when a response arrived. Only the first 512 bytes are read, which is
		/// enough to trigger the page. Only WebException is logged; the other caught failures just
		/// return false.
		/// </summary>
		public bool HitWebUrl( string url )
		{
			// OR-ing adds these protocols to the process-wide setting without removing ones
			// already enabled.
			ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls13 | SecurityProtocolType.Tls12 |
			                                        SecurityProtocolType.Tls11;
			var request = (HttpWebRequest) WebRequest.Create(url);
			request.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0";
			// The timeout is 60000 ms, or 60 seconds, which allows for the first page compile.
			request.Timeout = 60000;
			try
			{
				var response = (HttpWebResponse) request.GetResponse();
				var responseBytes = new byte[512];
				int bytesread = response.GetResponseStream().Read( responseBytes, 0, 512 );
				response.GetResponseStream().Close();
				response.Close();
			}
			catch ( System.ArgumentException )
			{
				return false;
			}
			catch ( System.IO.IOException )
			{
				return false;
			}
			catch ( System.NotSupportedException )
			{
				return false;
			}
			catch ( System.ObjectDisposedException )
			{
				return false;
			}
			catch ( System.Net.ProtocolViolationException )
			{
				return false;
			}
			catch ( WebException wex )
			{
				this.Logger.logError( $"{wex.InnerException}{wex.Message}" );
				return false;
			}
			catch ( System.InvalidOperationException )
			{
				return false;
			}
			catch ( System.Configuration.ConfigurationErrorsException )
			{
				return false;
			}

			return true;
		}
	}
}
