using System;
using Obrefen.DotNetLib.Print;
using System.Data;
using Obrefen.DotNetLib;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for InstallProfiles.
	/// </summary>
	public class InstallProfiles : Base
	{
		[Obsolete("Don't use InstallProfiles(); use InstallProfiles( GlobalSettings GS ) instead")]		
		public InstallProfiles():base()
		{
		}
		public InstallProfiles(GlobalSettings GS):base(GS)
		{
		}

		/// <summary>
		/// Get InstallProfiles by sysDescr.  If there is no InstallProfile for this printer, create one.
		/// </summary>
		/// <param name="model">The model of the printer.  Will be used to try an get the driver...we will do a bestmatch.</param>
		/// <param name="manufacturer">The manufacturer of the printer.  This will restrict the driver selection.</param>
		/// <param name="serverIPAddress">The ip address of the print server.  We will be enumerating the installed drivers</param>
		/// <param name="serverOSType">The OS type of the print server.  This is needed because there are NT drivers which are not usable in our current NT environment.</param>
		/// <param name="bServerIs64Bit">This will be set to true if the provided print server is running  x64 operating system.</param>
		/// <returns>  Returns a populated datareader object.</returns>
		public System.Data.IDataReader getInstallProfilesBySysDescr(string model, string manufacturer, string serverIPAddress, OSType serverOSType, bool bServerIs64Bit)
		{
			// The returned reader is already positioned on its first row, so callers read fields
			// without calling Read. Callers own the reader and must close it. If creating a
			// profile adds no row, the second Read returns false.
			InstallProfilesDB installProfilesDB = new InstallProfilesDB( GS.Dsn );
			IDataReader dr = installProfilesDB.getInstallProfilesBySysDescr( model );
			if ( !dr.Read() )
			{
				dr.Close();

				CreateProfileForModel(model, manufacturer, serverIPAddress, serverOSType, bServerIs64Bit);

				dr = installProfilesDB.getInstallProfilesBySysDescr( model );
				dr.Read();
			}

			return dr;
		}

		/// <summary>
		/// This function create an Install profile for the given model of priner.  The creation steps are.
		///		1. Query the print server to see if there are any drivers on it already that would work for the printer.
		///		2. Use the TCPMon defaults.
		///		3. Get the driver information	  
		/// </summary>
		/// <param name="model"></param>
		/// <param name="serverIPAddress"></param>
		/// <param name="serverOSType"></param>
		private void CreateProfileForModel(string model, string manufacturer, string serverIPAddress, OSType serverOSType, bool bServerIs64Bit)
		{
			InstallProfilesDB profileDB = new InstallProfilesDB(GS.Dsn);
			DriverInfoDB driverInfoDB = new DriverInfoDB( GS.Dsn );

			DriverBuckets driverBuckets = new DriverBuckets(GS, LangID);
			// Older OS buckets default to no driver install.
			driverBuckets[Obrefen.DotNetLib.Print.OSType.WIN_2000_INTEL].InstallType = "none";
			driverBuckets[Obrefen.DotNetLib.Print.OSType.WIN_NT40_INTEL].InstallType = "none";
			Obrefen.DotNetLib.Print.PrintServer xrxPrintServer = new Obrefen.DotNetLib.Print.PrintServer();
			string driverName = "";
			string installType = "shrinkwrap";
			bool bSignedDriverPreferred = true;
			
			NTPrintInfo cPrintInfo = new NTPrintInfo(GS);
			// Signed drivers are preferred when choosing from the driver catalogue.
			cPrintInfo.GetBestFitDriver(manufacturer, model, bSignedDriverPreferred, out driverName);	//figure out the best driver to use

			if ( driverName == null || driverName.Length == 0 )
			{
				// With no catalogue match, this falls back to drivers already installed on the
				// server, and the XP buckets default to "none".
				installType = "none";

                string[] installedDriversList;
                xrxPrintServer.EnumInstalledDrivers( serverIPAddress, serverOSType, bServerIs64Bit, out installedDriversList);
				driverName = selectDriver( installedDriversList, model);

				// Only OS types with a bucket are touched; a server OS without one is skipped.
				if (driverName.Length ==0 && driverBuckets[serverOSType] != null)
				{
					driverBuckets[serverOSType].InstallType = "none";
				}
				else if (driverBuckets[serverOSType] != null)
				{
					driverBuckets[serverOSType].InstallType = "installed";
					if  (serverOSType >= Obrefen.DotNetLib.Print.OSType.WIN_XP32)
					{
						installType = "installed";
					}

					//find the "compatible" driver installs for downlevel servers only.
					foreach (DriverBucket bucket in driverBuckets)
					{
						// Only older OS types are checked. They are marked installed only when the
						// same driver name is chosen for them.
						if (bucket.FirstOSType < serverOSType)
						{
                            xrxPrintServer.EnumInstalledDrivers( serverIPAddress, bucket.FirstOSType, bServerIs64Bit, out installedDriversList);
                            string tempDriverName = selectDriver(installedDriversList, model);

							if (tempDriverName == driverName)
								bucket.InstallType = "installed";	//matching driver installed, so set to installed.
						}
					}
				}
			}

			//need to use .NET call here to get tcpmon fields (where model != LaserJet 4plus)
            Obrefen.DotNetLib.Print.TCPPortProtocolType tcpmonType = 0;
			bool bRawBidi = false;
			bool bLPRByteCount = false;
			int rawPrintingPort = 0;
			string LPRQueueName = "lp";
			string TDVPort = "9100";

			try
			{
                Obrefen.DotNetLib.Print.InstallPrinter3 xrxInstallPrinter = new InstallPrinter3();
                xrxInstallPrinter.GetTcpmonSettings(manufacturer, model, out tcpmonType, out bRawBidi, out LPRQueueName, out bLPRByteCount, out rawPrintingPort);
			}
            catch(System.Data.SqlClient.SqlException sql)
            {
                // Both catches keep the defaults: LPR queue "lp" and port 9100.
                string s = sql.StackTrace.ToString();       //if there is no default row for the tcpmon settings, we will just default to raw printing port 9100 LPR queue name lp
            }
            catch (System.ArgumentException ae)
            {
                string s = ae.StackTrace.ToString();
            }
            // Ports map as follows: LPR_AC becomes "LPR", raw 9100 or 2000 are kept, and anything
            // else becomes "9100". For example, 9101 is stored as "9100".
            if (tcpmonType == Obrefen.DotNetLib.Print.TCPPortProtocolType.LPR_AC)
                TDVPort = "LPR";
            else
            {
                //we need to do this, because sometimes we still pull the port out 9101 or 2000, and I don't want this changing the profiles saved
                //for a given model, and potentionally break printing for people for Windows.  So anything be Discovery will be converted over
                //to 9100 when we create a profile...I suppose it will cause us more problems later on, but until I get the profiles pageds in 
                //.NET world we won't be able to flag them accordingly.
                if(rawPrintingPort != 9100 && rawPrintingPort != 2000)
                {
                    TDVPort = "9100";
                }
                else
                    TDVPort = rawPrintingPort.ToString();
            }

			// Set the default name for LPR queue.
			if(!(LPRQueueName.Length > 0))
			{
				LPRQueueName = "lp";
			}

			bool bPrintable = true;		// All my "fake" printer profiles are "printable".
			string sysDescr = "sysDescr_IP";
			string macFilterString = "";
			bool bSuccess;
			
			//Create the profile with the canned data
			bSuccess = profileDB.addInstallProfiles(model, TDVPort, LPRQueueName, "ip", bPrintable, sysDescr, macFilterString, true);

			// Set after the profile row is written. The XP64 and XP32 buckets share the install
			// type chosen above.
			driverBuckets[Obrefen.DotNetLib.Print.OSType.WIN_XP64].InstallType = installType;
			driverBuckets[Obrefen.DotNetLib.Print.OSType.WIN_XP32].InstallType = installType;

			// Driver info rows are added only for OS types that have none for this model. Existing
			// rows are kept, and new rows all carry the same driver name.
			foreach (DriverBucket bucket in driverBuckets)
			{
				//Don't try to install them again, the load using "GetBestFitDriver"...doh!!!

				using (IDataReader dr = driverInfoDB.getDriverInfoByModelAndOsType(model, (int)bucket.FirstOSType))
				if (dr == null || !dr.Read())
				{
					bSuccess = driverInfoDB.addDriverInfo(model, (int)bucket.FirstOSType, bucket.InstallType, manufacturer, driverName, "", "");
				}
			}
		}


		/// <summary>
		/// Returns the first driver whose name equals the model, ignoring case. Failing that, it
		/// returns the first whose name contains the model or is contained in it, so list order
		/// decides ties. For example, model "M1" matches "m1 ps" in the second pass. Returns empty
		/// when nothing matches. An empty model matches the first driver, and an empty entry in the
		/// list matches any model.
		/// </summary>
		private string selectDriver ( string[] driverList , string model)
		{
			foreach (string driver in driverList)
			{
				if ( String.Compare (model, driver, true) == 0 )
				{
					return driver;   
				}
			}

			model = model.ToLower();
			foreach (string driver in driverList)
			{
				if ( driver.ToLower().IndexOf(model) >= 0 )
				{
					return driver;   
				}
				if ( model.IndexOf(driver.ToLower()) >= 0 )
					return driver;
			}
			return "";
		}
	}
}
