using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.DotNetLib;
using Obrefen.DotNetLib.Print;
using MimeZo.SecurityProvider;


namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for InstallPrinter.
	/// </summary>
	public class InstallPrinter : Base
	{
		struct driverInfo
		{
			public bool install;
			public string manufacturer;
			public string driverName;
			public string inf_driver;

			public driverInfo(bool installDriver)
			{
				install = installDriver;
				manufacturer = "";
				driverName = "";
				inf_driver = "";
			}
		}

		[Obsolete("Don't use InstallPrinter(); use InstallPrinter( GlobalSettings GS ) instead")]
		public InstallPrinter():base()
		{
		}
		public InstallPrinter(GlobalSettings GS):base(GS)
		{
		}

		/// <summary>
		/// Returns the PrintErrorType value of the last install call. It returns -100 when the
		/// profile asks for DNS and the device has no DNS name, and -1 when the install mutex for
		/// the same manufacturer and model is already held.
		/// </summary>
		public int installPrinter(int printerID, string queueName, bool share, string shareName, string serverName, int osType, string driverCacheRoot, bool installDrivers, string systemName, string location, string comment, string devicePortName, string systemContact, bool boolLog)
		{
			

			int			manufacturerID = 0;
			string		model			= "";
			string		sysObjectID		= "";
			string		ipAddress		= "";
			string		ipxAddress		= "";
			string		printerName		= "";
			string		printerContact	= "";
			string		printerLocation = "";
			string		macAddress		= "";
			string		driverName		= "";

			Device device = new Device(GS);
			DeviceDB deviceDB = new DeviceDB(GS.Dsn);
			// If no device row exists, every device field below stays empty or zero.
			using(IDataReader reader = deviceDB.getDeviceByPrinterID(printerID))
			if (reader.Read())
			{
				manufacturerID = getDBInt32(reader, "p_manufacturerID");
				model = getDBString(reader, "p_model");
				sysObjectID = getDBString(reader, "p_sysObjectID");
				ipAddress = getDBString(reader, "p_ipAddress");
				ipxAddress = getDBString(reader, "p_ipxAddress");
				printerContact = getDBString(reader, "p_sysContact");
				printerName = getDBString(reader, "p_printerName");
				printerLocation = getDBString(reader, "p_location");
				macAddress = getDBString(reader, "p_macAddress");
			}

			//if this device's name, location or printer contact are out stale then we should try to update the printer
			if ( printerName != systemName || 
				printerLocation != location || 
				printerContact != systemContact)
			{
				// A failed SNMP set is ignored. The database row is updated only after the device
				// accepted the new values.
				if ( !device.doSNMPNameAndLocationSet(printerID, ipAddress, ipxAddress, macAddress, sysObjectID, systemName, location, systemContact) )
				{
					//it is okay to fail, we shouldn't stop the install because of a name set failing
				} else {
					RecordUpdater updater = new RecordUpdater(printerID, "printer", Dsn, "p_printerID");
					DataRow row = updater.Row;

					row["p_printerName"] = systemName;
					row["p_location"] = location;
					row["p_sysContact"] = systemContact;

					updater.Update();
				}
			}

			string	portName		= "";
			int		portType		= 0;
			InstallProfilesDB installProfilesDB = new InstallProfilesDB( GS.Dsn );
			ModelMapDB modelMapDB = new ModelMapDB(GS.Dsn);
			string CWWmodel = modelMapDB.getModelBySysObjectID(sysObjectID);
			using(IDataReader dr = installProfilesDB.getInstallProfilesBySysDescr(CWWmodel))
			if (dr.Read())
			{
				string ip_port = getDBString(dr, "ip_port");
				// "LPR" uses port type 0 with the profile's queue name. Any other value must be a
				// numeric port, or Convert.ToInt32 throws.
				if (ip_port.Equals("LPR"))
				{
					portType = 0;
					portName = getDBString(dr, "ip_lprQueueName");
				}
				else
				{
					portType = System.Convert.ToInt32(ip_port);
				}

				string printVia = getDBString(dr, "ip_printVia");

				if(printVia.Equals("dns"))
				{
					// Returns before any driver work or mutex, so nothing is changed on the server
					// when the DNS name is empty.
					string dnsName = device.getDeviceDNSName(printerID);
					if(dnsName != null && dnsName.Length > 0)
						ipAddress = dnsName;
					else
						return -100;  // thats the new error being returned...device DNS name is invalid.
				}

			}

			DriverBuckets driverBuckets = new DriverBuckets(GS, LangID);
			DriverInfoDB driverInfoDB = new DriverInfoDB( GS.Dsn );
			foreach (DriverBucket bucket in driverBuckets)
			{
				using (IDataReader dr = driverInfoDB.getDriverInfoByModelAndOsType(CWWmodel, (int)bucket.FirstOSType))
				if (dr.Read())
				{
					// An unrecognised install type leaves the bucket's install flag and names as
					// they were.
					bucket.InstallType = getDBString(dr, "di_install");
					bucket.Manufacturer = getDBString(dr, "di_manufacturer");

					switch (bucket.InstallType)
					{
						case "shrinkwrap":
							bucket.InstallDriver = true;
							bucket.DriverName = getDBString(dr, "di_driver");
							break;

						case "inf":
							bucket.InstallDriver = true;
							bucket.DriverName = getDBString(dr, "di_infDriver");
							bucket.InfFileName = getDBString(dr, "di_inf");
							break;

						case "installed":
							bucket.InstallDriver = false;
							bucket.DriverName = getDBString(dr, "di_driver");
							break;
					}

					// driverName keeps the last non-empty bucket driver name, in bucket order, as
					// the fallback for the XP queue.
					if (bucket.DriverName.Length > 0)
						driverName = bucket.DriverName;

					if (!installDrivers) // if the install driver flag is off, then don't install any drivers.
					{
						bucket.InstallDriver = false;
					}
					else 
					{
						// check the server os type. option of installing on 'other' OS - install just Win2k templates and driver.  Don't install V4 driver information.
						if (osType == 2 && bucket.FirstOSType >= OSType.WIN_XP32)
						{
							// With osType 2, buckets at WIN_XP32 and above are not installed.
							bucket.InstallDriver = false;
						}
					}
				}
			}

			//Don't add shareName if you don't want to share the queue.
			if (!share)
			{
				// An empty share name leaves the queue unshared.
				shareName = "";
			}


			// The mutex name joins manufacturer ID and model, e.g. ID 12 and model M1 give "12M1"
			// if no characters need fixing. Only installs of the same model exclude each other.
			string tmpPrinterID = Common.fixSpecialChars_FSsafe( manufacturerID.ToString() );
			string tmpSysObjId = Common.fixSpecialChars_FSsafe( CWWmodel );

			//since we are about to install just acquire the mutex
			InterprocessMutex InstallPrinterMutex = new Obrefen.DotNetLib.InterprocessMutex(true, tmpPrinterID + tmpSysObjId);
			// The name is already held elsewhere, so the install is refused rather than waited
			// for.
			if(!InstallPrinterMutex.CreatedNew)
				return -1;

			Obrefen.DotNetLib.Print.PrintErrorType installPrinterResult;

			try 
			{
				//Begin debug logging section
				if(boolLog)
				{
					ErrorLog.getInstance().logInfo("Calling XrxcINstallPrinterst.InstallPrinter" + serverName + ipAddress);
				}

				Obrefen.DotNetLib.Print.InstallPrinter3 xrxInstallPrinter = new InstallPrinter3();
				bool bIsServer64 = Obrefen.CWW.CWWLib.Computers.Is64Bit(serverName);
				bool bIsDiscoveryServer64 = Obrefen.CWW.CWWLib.Computers.Is64Bit(GS.gs_localServerDNSName);
				//Install any Win64 drivers first
				foreach (DriverBucket bucket in driverBuckets)
				{
					// Buckets above WIN_XP32 get their drivers before the queue is created. The
					// first failure returns at once, and finally still releases the mutex.
					if (bucket.FirstOSType > Obrefen.DotNetLib.Print.OSType.WIN_XP32 && bucket.InstallDriver)
					{
						installPrinterResult = xrxInstallPrinter.InstallPrinterDriver(bIsDiscoveryServer64, serverName, bIsServer64, bucket.Manufacturer, bucket.DriverName, bucket.InfFileName, bucket.DriverOSType);
						driverName = bucket.DriverName;

						if (installPrinterResult != PrintErrorType.Success)
							return System.Convert.ToInt32(installPrinterResult);
					}
				}

				//Install Win2k printer

				//Win 2k queues need to use the driver name of the Win XP queue, so 
				//make sure the the Win2k queue name is set to the Win XP queue name
				driverBuckets[OSType.WIN_XP32].DriverName = driverName;
				installPrinterResult = xrxInstallPrinter.InstallPrinter(bIsDiscoveryServer64,
																		serverName, 
																		bIsServer64,		//flag to say if the server is x64
																		ipAddress, 
																		devicePortName, 
																		portName, 
																		portType,
																		driverBuckets[OSType.WIN_XP32].Manufacturer, 
																		driverBuckets[OSType.WIN_XP32].DriverName, 
																		driverBuckets[OSType.WIN_XP32].InfFileName,
																		driverBuckets[OSType.WIN_XP32].InstallDriver, 
																		driverBuckets[OSType.WIN_2000_INTEL].Manufacturer,
																		driverBuckets[OSType.WIN_2000_INTEL].DriverName, 
																		driverBuckets[OSType.WIN_2000_INTEL].InfFileName, 
																		driverBuckets[OSType.WIN_2000_INTEL].InstallDriver,
																		driverBuckets[OSType.WIN_NT40_INTEL].Manufacturer, 
																		driverBuckets[OSType.WIN_NT40_INTEL].DriverName, 
																		driverBuckets[OSType.WIN_NT40_INTEL].InfFileName,
																		driverBuckets[OSType.WIN_NT40_INTEL].InstallDriver, 
																		queueName, 
																		shareName, 
																		comment, location);

			} 
			finally
			{
				//release the Mutex so other people can install now
				InstallPrinterMutex.ReleaseMutex();
				// Runs on every exit from the try, including the early returns above.
				InstallPrinterMutex.Close();
			}
			

			// Always assigned here, since the try block either returns or reaches the queue
			// install call.
			return System.Convert.ToInt32(installPrinterResult);

		}
	}
}
