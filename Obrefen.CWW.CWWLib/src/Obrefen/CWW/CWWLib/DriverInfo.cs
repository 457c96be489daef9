using System;
using System.EnterpriseServices;
using Obrefen.DotNetLib;
using Obrefen.DotNetLib.Print;

namespace Obrefen.CWW.CWWLib
{
	[System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required, Isolation=System.EnterpriseServices.TransactionIsolationLevel.ReadCommitted)]
	public class DriverInfo : Base
	{
		[Obsolete( "Don't use DriverInfo(); use DriverInfo( GlobalSettings GS ) instead" )]
		public DriverInfo() {}

		public DriverInfo( GlobalSettings GS ) : base( (IGlobalSettings)GS )
		{
		}

		/// <summary>
		/// Install the specified driver (version) on the specified server
		/// </summary>
		/// <param name="serverName"></param>
		/// <param name="manufacturer"></param>
		/// <param name="driverName"></param>
		/// <param name="infFileName"></param>
		/// <param name="OSType"></param>
		/// <returns></returns>
		public PrintErrorType installDriver( string serverName, string manufacturer, string driverName, string infFileName, int OSType )
		{
			DriverOSType driverOSType = DriverOSType.pdatUNSPECIFIED;
			// Maps 1 to pdat95, 2 to pdatAlpha, and 3 or any other value to pdatXP. This scale is
			// not the bucket's DriverUploadPlatform (2, 3, 4).
			switch( OSType )
			{
				case 1:
					driverOSType = DriverOSType.pdat95;
					break;
				case 2:
					driverOSType = DriverOSType.pdatAlpha;
					break;
				case 3:
					driverOSType = DriverOSType.pdatXP;
					break;
				default:
					driverOSType = DriverOSType.pdatXP;
					break;
			}

			InstallPrinter3 oInstallPrinter3 = new InstallPrinter3();

			// The local server's bitness and the target server's bitness are both checked, so the
			// installer knows both ends.
			return ( oInstallPrinter3.InstallPrinterDriver( Obrefen.CWW.CWWLib.Computers.Is64Bit( GS.gs_localServerDNSName ), serverName, Obrefen.CWW.CWWLib.Computers.Is64Bit( serverName ), manufacturer, driverName, infFileName, driverOSType ));
		}

		public PrintErrorType updateDriver( string queueName, string serverName, string driverName )
		{
			PrintErrorType ret;
			PrintQueue printQueue = new PrintQueue();
			// Builds the UNC name \\server\queue.
			string queuePath = string.Format( "\\\\{0}\\{1}", serverName, queueName );
			ret = printQueue.SetQueueDriver( queuePath, driverName );
			return ret;
		}
	}

}//Obrefen.CWW.CWWLib
