using System;
using /*COM Interop -- InstallPrinter*/ System.Runtime.InteropServices;
using /*COM Interop -- InstallPrinter*/ XRXCINSTALLPRINTERST3Lib;

namespace Obrefen.DotNetLib.Print 
{
	/// <summary>
	/// This class is a wrapper for invoking InstallPrinter3 Com object.  It returns standard Obrefen custom PrinterErrorTypes!
	/// Created to avoid direct, scattered invocation of UploadMaster11/InstallPrinter3 thoughout the software stack.
	/// </summary>
	public class InstallPrinter3
	{
		/// <summary>
		/// Holds only the most recent caught exception message and is never cleared on a later
		/// success.
		/// </summary>
		private string lastExceptionMessage;
 		/// <summary>
 		/// One COM instance is created per wrapper and shared by all calls through it.
 		/// </summary>
 		private XrxcInstallPrinter3 ipObj  = new XrxcInstallPrinter3Class();

        public InstallPrinter3()
		{
		}

		/// <summary>
		/// Gets the last exception message of InstallPrinter3 com object
		/// </summary>
		public string LastExceptionMessage
		{
			get
			{
				return lastExceptionMessage;
			}
		}

		/// <summary>
		/// This function imports glue code for InstallPrinter3.InstallPrinter @ http://localhost:2800/uploadmaster/InstallPrinter3/InstallPrinter3.htm.  It can be used to install drivers to both 32-bit and 64-bit host OS or to verify driver files on 32-bit host OS.
		/// </summary>
		/// <param name="hostIs64Bit">true: uploadmaster application is running on a 64-bit OS, false: running on a 32-bit OS</param>
		/// <param name="serverName">name of server considered (usually the local host OS name</param>
		/// <param name="is64bit">true indicates to install only for the 64-bit Windows user mode environment (this will include installation of the x64 driver), false to install for 64-bit mode and 32-bit emulation mode (x64 and x86 drivers, in this case)</param>
		/// <param name="IPAddress">IP address for tcp/IP port considered (port to create)</param>
		/// <param name="portName">name of TCP port to create or verify existence</param>
		/// <param name="lprQueueName">optional LPR queue name for tcp/IP port considered</param>
		/// <param name="rawPortNumber">optional raw (AKA JetDirect) port number for tcp/IP port considered</param>
		/// <param name="driverManufacturerName2000">driver manufacturer for 2000 driver files</param>
		/// <param name="driverName2000">driver model name for 2000 driver files</param>
		/// <param name="infFilename2k">complete path and inf file name for 2000 driver files</param>
		/// <param name="bInstall2000Driver">bool value specifying whether or not to install 2000 driver files, should be passed in as false if a driver is already installed</param>
		/// <param name="driverManufacturerNameNT4">driver manufacturer for NT4 driver files</param>
		/// <param name="driverNameNT4">driver model name for NT4 driver files</param>
		/// <param name="infFilenameNT4">complete path and inf file name for NT4 driver files</param>
		/// <param name="bInstallNT4Driver">bool value specifying whether or not to install NT4 driver files, should be passed in as false if a driver is already installed</param>
		/// <param name="driverManufacturerName9X">driver manufacturer for 9X driver files</param>
		/// <param name="driverName9X">driver model name for 9X driver files</param>
		/// <param name="infFilename9X">complete path and inf file name for 9X driver files</param>
		/// <param name="bInstall9XDriver">bool value specifying whether or not to install 9X driver files, should be passed in as false if a driver is already installed</param>
		/// <param name="queueName">print queue name for printer considered</param>
		/// <param name="queueShareName">optional printer share name for printer considered</param>
		/// <param name="comment">optional description of printer (note with Windows 7 this is not visible (?)</param>
		/// <param name="location">optional value indicating printer location</param>
		/// <returns>PrintErrorType indicating UploadMaster success or failure</returns>
		public PrintErrorType InstallPrinter(bool hostIs64Bit, string serverName, bool is64bit, string IPAddress, string portName, string lprQueueName, int rawPortNumber, 
											 string driverManufacturerName2000, string driverName2000, string infFilename2k, bool bInstall2000Driver, 
											 string driverManufacturerNameNT4, string driverNameNT4, string infFilenameNT4, bool bInstallNT4Driver, 
											 string driverManufacturerName9X, string driverName9X, string infFilename9X, bool bInstall9XDriver, 
											 string queueName, string queueShareName, string comment, string location)
		{
			// The component cannot target the 64-bit environment from a 32-bit host, so this
			// combination is rejected before any COM call and nothing is installed or logged.
			if(hostIs64Bit == false && is64bit == true)
				return PrintErrorType.E_CANNOT_INSTALL_TO_X64;

            // The component fills these through ref VARIANT parameters, so each value is boxed
            // into an object first; the boxed error code starts at 0 and is overwritten by the
            // call.
            object errorCode = 0;
            object rawPortNum = rawPortNumber;
            object bInstall2kDriver = bInstall2000Driver;
            object bInstallNt4Driver = bInstallNT4Driver;
            object bInstall9xDriver = bInstall9XDriver;
            // Stays E_DEFAULT_ERROR unless the returned code parses, so every caught exception
            // below yields this default result.
            PrintErrorType		errType = PrintErrorType.E_DEFAULT_ERROR;
			try	
			{
				ipObj.InstallPrinter(serverName, is64bit, IPAddress, portName, 
										lprQueueName, ref rawPortNum, 
										driverManufacturerName2000, driverName2000, infFilename2k,
										ref bInstall2kDriver,
										driverManufacturerNameNT4, driverNameNT4, infFilenameNT4,
										ref bInstallNt4Driver,
										driverManufacturerName9X, driverName9X, infFilename9X,
										ref  bInstall9xDriver,
										queueName, queueShareName, comment, location,
										ref errorCode);

                //**** HACK ALERT
                long longErrorCode = Convert.ToInt64(errorCode);
                // The component's numeric code is mapped by its decimal text onto PrintErrorType.
                // Enum.Parse accepts a number with no matching member, so an unknown code such as
                // 12345 comes back as an unnamed PrintErrorType value rather than throwing.
                errType = (PrintErrorType) Enum.Parse(errType.GetType(), longErrorCode.ToString());
			}
			catch(COMException comEx)
			{
				// Each handler keeps the message for LastExceptionMessage and logs it with the
				// stack trace; the method still returns a result instead of rethrowing.
				lastExceptionMessage = comEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.InstallPrinter caught COM exception: " + comEx.Message + " Stack" + comEx.StackTrace, LogType.Application);			
			}
			catch(ArgumentException  argEx)
			{
				lastExceptionMessage = argEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.InstallPrinter caught exception: " + argEx.Message + " Stack" + argEx.StackTrace, LogType.Application);			
			}
			catch(OverflowException	ovFEx)
			{
				lastExceptionMessage = ovFEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.InstallPrinter caught exception: " + ovFEx.Message + " Stack" + ovFEx.StackTrace, LogType.Application);			
			}
			catch(InvalidCastException invEx)
			{
				lastExceptionMessage = invEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.InstallPrinter caught exception: " + invEx.Message + " Stack" + invEx.StackTrace, LogType.Application);			
			}
			catch(FormatException formatEx)
			{
				lastExceptionMessage = formatEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.InstallPrinter caught exception: " + formatEx.Message + " Stack" + formatEx.StackTrace, LogType.Application);			
			}

			return errType;
		}

		//should be able to install x64 system printer driver on a net install (4-8-2015)
		public PrintErrorType InstallPrinterDriver(bool hostIs64Bit, string serverName, bool is64bit, string driverManufacturerName, string driverName, string infFilename, DriverOSType driverPlatform)
		{
			if(hostIs64Bit == false && is64bit == true)
				return PrintErrorType.E_CANNOT_INSTALL_TO_X64;
			
            object errorCode = 0;
            // Boxed as a ref argument for the component; its value after the call is not read.
            object unsignedDriver  = true;
            PrintErrorType errType = PrintErrorType.E_DEFAULT_ERROR;
			try	
			{
                // The two platform enums are matched by member name, so a DriverOSType member with
                // no same-named DRV_PLATFORM member raises ArgumentException here and leaves the
                // default error.
                DRV_PLATFORM driverOSType = (DRV_PLATFORM) Enum.Parse(typeof(DRV_PLATFORM), driverPlatform.ToString());
				ipObj.InstallPrinterDriver(serverName, is64bit, driverManufacturerName, driverName, driverOSType, infFilename, ref unsignedDriver, ref errorCode);

                //**** HACK ALERT
                long longErrorCode = Convert.ToInt64(errorCode);
                errType = (PrintErrorType) Enum.Parse(errType.GetType(), longErrorCode.ToString());
			}
			catch(COMException comEx)
			{
				lastExceptionMessage = comEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.InstallPrinterDriver caught COM exception: " + comEx.Message + " Stack" + comEx.StackTrace, LogType.Application);			
			}
			catch(InvalidCastException invCEx)
			{
				lastExceptionMessage = invCEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.InstallPrinterDriver caught exception: " + invCEx.Message + " Stack" + invCEx.StackTrace, LogType.Application);			
			}
			catch(ArgumentException  argEx)
			{
				lastExceptionMessage = argEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.InstallPrinterDriver caught exception: " + argEx.Message + " Stack" + argEx.StackTrace, LogType.Application);			
			}
			catch(FormatException	formatEx)
			{
				lastExceptionMessage = formatEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.InstallPrinterDriver caught exception: " + formatEx.Message + " Stack" + formatEx.StackTrace, LogType.Application);			
			}
			catch(OverflowException	ovFEx)
			{
				lastExceptionMessage = ovFEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.InstallPrinterDriver caught exception: " + ovFEx.Message + " Stack" + ovFEx.StackTrace, LogType.Application);			
			}

			return errType;
		}

		//check if inf driver is prepared & ready to install
		public PrintErrorType IsDriverSigned(string infFilename, string manufacturer, string drivername, DriverOSType driverPlatform, out bool signed)
		{
            // Same boxing for ref VARIANT parameters as in InstallPrinter.
            object errorCode = 0;
			object	isSigned = false;
			PrintErrorType errType = PrintErrorType.E_DEFAULT_ERROR;
			// Set before the try so the out parameter is false whenever an exception is caught.
			signed = false;
			try	
			{
                DRV_PLATFORM driverOSType = (DRV_PLATFORM) Enum.Parse(typeof(DRV_PLATFORM), driverPlatform.ToString());
				ipObj.IsDriverSigned(infFilename, manufacturer, drivername, driverOSType, ref isSigned, ref errorCode);
                // The cast throws InvalidCastException if the component returns a non-bool
                // VARIANT; that is caught below and signed stays false.
                if (isSigned != null) signed = (bool)isSigned;

                //**** HACK ALERT
                long longErrorCode = Convert.ToInt64(errorCode);
                errType = (PrintErrorType) Enum.Parse(errType.GetType(), longErrorCode.ToString());
			}
			catch(COMException comEx)
			{
				lastExceptionMessage = comEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.IsDriverSigned caught COM exception: " + comEx.Message + " Stack" + comEx.StackTrace, LogType.Application);			
			}
			catch(InvalidCastException invCEx)
			{
				lastExceptionMessage = invCEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.IsDriverSigned caught exception: " + invCEx.Message + " Stack" + invCEx.StackTrace, LogType.Application);			
			}
			catch(FormatException	formatEx)
			{
				lastExceptionMessage = formatEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.IsDriverSigned caught exception: " + formatEx.Message + " Stack" + formatEx.StackTrace, LogType.Application);			
			}
			catch(OverflowException	ovFEx)
			{
				lastExceptionMessage = ovFEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.IsDriverSigned caught exception: " + ovFEx.Message + " Stack" + ovFEx.StackTrace, LogType.Application);			
			}
			catch(ArgumentException  argEx)
			{
				lastExceptionMessage = argEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.IsDriverSigned caught exception: " + argEx.Message + " Stack" + argEx.StackTrace, LogType.Application);			
			}

			return errType;
		}

        /// <summary>
        /// Looks up the TCP port settings by printer model first and, when the component reports
        /// the model missing, retries with the manufacturer name. Every out value gets a default
        /// before the try, so callers see these defaults after a failure.
        /// </summary>
        public PrintErrorType GetTcpmonSettings(string manufacturer, string printerModel, out TCPPortProtocolType protocol,
													out bool SNMPEnabled, out string LPRQueueName, out bool LPRDoubleSpool,
													out int rawPortNumber)
		{
            object errorCode = 0;
			object	protocolType = 0;
			object	snmpEnabled = false;
			// Starts as an int, not a string; ToString below would turn an untouched value into
			// "0".
			object	lprQueueName = 0;
			object	doubleSpool = 0;
			object	portNumber = 0;
			PrintErrorType	errType = PrintErrorType.E_DEFAULT_ERROR;
			protocol = TCPPortProtocolType.UnknownPortProtocol;
			SNMPEnabled = false;
			LPRQueueName = "";
			LPRDoubleSpool = false;
			rawPortNumber = 0;
			try	
			{
				// The manufacturer argument is not passed on this first call; only the model is
				// looked up.
				ipObj.GetTcpmonSettings(printerModel, ref protocolType, ref snmpEnabled, ref lprQueueName, ref doubleSpool, ref portNumber, ref errorCode);

                //**** HACK ALERT
                long longErrorCode = Convert.ToInt64(errorCode);
                errType = (PrintErrorType) Enum.Parse(errType.GetType(), longErrorCode.ToString());
				// The second lookup reuses the same boxed variables, so its results and error code
				// replace those of the first call.
				if(errType == PrintErrorType.E_PRINTER_NOT_FOUND_IN_TCPMON)
				{
					ipObj.GetTcpmonSettings(manufacturer, ref protocolType, ref snmpEnabled, ref lprQueueName, ref doubleSpool, ref portNumber, ref errorCode);
                    
                    //**** HACK ALERT
                    longErrorCode = Convert.ToInt64(errorCode);
                    errType = (PrintErrorType) Enum.Parse(errType.GetType(), longErrorCode.ToString());
				}
				// The protocol comes back as text or a number and is parsed by name or value into
				// TCPPortProtocolType; an empty value keeps UnknownPortProtocol.
				if(protocolType != null && protocolType.ToString().Length>0)
					protocol = (TCPPortProtocolType) Enum.Parse(protocol.GetType(), protocolType.ToString());

				// The unbox to int throws InvalidCastException if the component returns any other
				// type, including the initial bool when it leaves the value untouched.
				if(snmpEnabled != null)
					SNMPEnabled = (int)snmpEnabled == 1 ? true:false;

				if(lprQueueName != null)
					LPRQueueName = lprQueueName.ToString();

				if(doubleSpool != null)
					LPRDoubleSpool = (int)doubleSpool == 1 ? true:false;

				// Convert.ToInt32 accepts any numeric or numeric-text VARIANT and throws
				// OverflowException above Int32.MaxValue.
				if(portNumber != null)
					rawPortNumber = Convert.ToInt32(portNumber);
			}
			catch(COMException comEx)
			{
				lastExceptionMessage = comEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.GetTcpmonSettings caught COM exception: " + comEx.Message + " Stack" + comEx.StackTrace, LogType.Application);			
			}
			catch(InvalidCastException invCEx)
			{
				lastExceptionMessage = invCEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.GetTcpmonSettings caught exception: " + invCEx.Message + " Stack" + invCEx.StackTrace, LogType.Application);			
			}
			catch(FormatException	formatEx)
			{
				lastExceptionMessage = formatEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.GetTcpmonSettings caught exception: " + formatEx.Message + " Stack" + formatEx.StackTrace, LogType.Application);			
			}
			catch(OverflowException	ovFEx)
			{
				lastExceptionMessage = ovFEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.GetTcpmonSettings caught exception: " + ovFEx.Message + " Stack" + ovFEx.StackTrace, LogType.Application);			
			}
			catch(ArgumentException  argEx)
			{
				lastExceptionMessage = argEx.Message;
				CWWLog cwwlog = new CWWLog();
				cwwlog.logError("Obrefen.DotNetLib.Print.InstallPrinter3.GetTcpmonSettings caught exception: " + argEx.Message + " Stack" + argEx.StackTrace, LogType.Application);			
			}

			return errType;
		}
	}
}
