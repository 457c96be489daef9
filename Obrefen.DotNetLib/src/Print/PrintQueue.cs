using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Collections;
using XRXCINSTALLPRINTERST3Lib;
using System.Security;
using Obrefen.DotNetLib.Print;
using System.Net;
using Obrefen.DotNetLib.ManagedPrint;

namespace Obrefen.DotNetLib.Print
{
	/// <summary>
	///  Object representing a printer (print queue).
	/// </summary>
	public class PrintQueue
	{
		public PrintQueue()
		{
			InitMembers();
		}

		private string lastExceptionMessage     = null;
			
		private string serverName				= null;

		private string queueName				= null;

		private string shareName				= null;

		private bool	shared				= false;

		private string driverName				= null;

		private string portName					= null;

		private string portMonitorName			= null;

		private PortType portType				= PortType.Other;

		private string location					= null;

		private string comment					= null;

		private bool published					= false;

		private string networkAddress			= null;

		private string ipAddress				= null;

		private PrintErrorType error									= PrintErrorType.NO_ERROR_RETURN;

		private QueueStatusType queueStatus						= QueueStatusType.PRINTER_STATUS_SERVER_UNKNOWN;

		private void InitMembers()
       {
           ServerName = "";
           queueName = "";
		   ShareName = "";
		   Shared = false;
		   DriverName = "";
		   PortName = "";
		   portMonitorName = "";
		   portType = PortType.Other;
		   Location = "";
		   Comment = "";
		   NetworkAddress = "";
		   IPAddress = "";
		   Error = PrintErrorType.NO_ERROR_RETURN;
		   Status = QueueStatusType.PRINTER_STATUS_SERVER_UNKNOWN;
       }

		/// <summary>
		/// Copy a PrintQueue object
		/// </summary>
		public void Clone(PrintQueue queue)
		{
			ServerName = queue.ServerName;
			QueueName = queue.QueueName;
			ShareName = queue.ShareName;
			Shared = queue.Shared;
			DriverName = queue.DriverName;
			PortName = queue.PortName;
			PortMonitorName = queue.PortMonitorName;
			PortType = queue.PortType;
			Location = queue.Location;
			Comment = queue.Comment;
			NetworkAddress = queue.NetworkAddress;
			IPAddress = queue.IPAddress;
			Status = queue.Status;
		}

		/// <summary>
		/// Used to init a  printer queue from a UNC name - uses only managed calls, no native or COM interop
		/// </summary>
		public PrintErrorType InitializeFromUNC_Managed(string paramQueueName)
		{
			PrintErrorType retval = PrintErrorType.NO_ERROR_RETURN;
			InitMembers();
			PRINTER_INFO2 printerInfo2 = null;
			string printerIPAddress = null;
			Obrefen.DotNetLib.ManagedPrint.PrintQueue pQ = new Obrefen.DotNetLib.ManagedPrint.PrintQueue();

			try
			{
				serverName = "";
				// Check for server name
				if (paramQueueName.IndexOf( @"\" ) >= 0)
					serverName = paramQueueName.Substring( 0, paramQueueName.IndexOf( @"\", 2 ) );

				printerInfo2 = pQ.GetQueueInfo(paramQueueName);
				if (printerInfo2.PrinterName != null)
				{
					string printerName = printerInfo2.PrinterName;
					// When serverName is empty, IndexOf("") returns 0, so the prefix strip is
					// always attempted, even for a bare queue name.
					if ( printerName.IndexOf( serverName ) >= 0 )
					{
						// Keeps only the text after the server part, so "\\srv\q" becomes "q".
						printerName = printerName.Substring( printerName.IndexOf( @"\", 2 ) + 1, printerName.Length - (printerName.IndexOf( @"\", 2 ) + 1));
					}
					QueueName = printerName;
				}
				else
				{
					// Same strip as above, applied to the caller's path because the spooler
					// returned no printer name.
					queueName = paramQueueName.Substring( paramQueueName.IndexOf( @"\", 2 ) + 1, paramQueueName.Length - (paramQueueName.IndexOf( @"\", 2 ) + 1));
				}

				PortName = printerInfo2.pPortName;

				ArrayList PortInfoList = pQ.GetPortInformation(serverName);
				if (PortInfoList != null)
				{
					// The port monitor is found by an exact, case-sensitive match of the port
					// name. With no match PortMonitorName stays "", and the port type is then
					// derived from PortName alone.
					foreach (Port_INFO2 portInfo2 in PortInfoList)
					{
						if (portInfo2.PortName == printerInfo2.pPortName)
						{
							// Setting PortMonitorName also recomputes PortType, so PortName must
							// be assigned before this line.
							PortMonitorName = portInfo2.Description;
							break;
						}
					}
				}

				this.queueStatus = (QueueStatusType)printerInfo2.Status;
				// The attribute bits 0x8 (shared) and 0x2000 (published in the directory) are the
				// spooler's PRINTER_ATTRIBUTE_SHARED and PRINTER_ATTRIBUTE_PUBLISHED flags.
				if ((printerInfo2.Attributes & 0x00000008) != 0)
					this.shared = true;
				else
					this.shared = false;
				if ((printerInfo2.Attributes & 0x00002000) != 0)
					Published = true;
				else
					Published = false;
				ShareName = printerInfo2.ShareName;
				DriverName = printerInfo2.DriverName;
				Location = printerInfo2.Location;
				Comment = printerInfo2.Comment;
				OSType osName = pQ.GetOSName();
				// NT4 hosts are read only from the registry. Newer hosts try the spooler first and
				// fall back to the registry. Any other OS value skips both lookups and relies only
				// on the port-name parse below.
				if (osName == OSType.WindowsNT4)
				{
					printerIPAddress = RegistryAccess.GetIPAddressFromRemoteMachine(serverName, printerInfo2.pPortName);
				}
				else if ((int)osName > 5)
				{
					printerIPAddress = pQ.GetQueueIPAddress( serverName, printerInfo2.pPortName );

					if (printerIPAddress == null)
						printerIPAddress = RegistryAccess.GetIPAddressFromRemoteMachine( serverName, printerInfo2.pPortName );
				}
				// Last resort for a port named like "IP_x:addr". Only a name with exactly one
				// colon gives an address, so "LPT1:" yields "", which is neither null nor a valid
				// IP and therefore ends up in networkAddress.
				if ((printerIPAddress == null)  &&  (printerInfo2.pPortName != null))
				{
					String[] parsedPort = printerInfo2.pPortName.Split(':');
					if (parsedPort.Length == 2)
						printerIPAddress = parsedPort[1];
					else
						printerIPAddress = null;
				}

				if (printerIPAddress != null)
				{
					try
					{   // Used to test if the address is a valid IP address
						// A string that parses as an IP literal goes to ipAddress. Anything else,
						// such as a host name, goes to networkAddress. The two fields are never
						// both set here.
						System.Net.IPAddress.Parse( printerIPAddress );
						// The field is written directly, so unlike the IPAddress setter this does
						// not force PortType to TCPIP.
						ipAddress = printerIPAddress;
					}
					catch (ArgumentException)
					{
						networkAddress = printerIPAddress;
					}
					catch (FormatException)
					{
						networkAddress = printerIPAddress;
					}
				}
			}
			catch (System.ComponentModel.Win32Exception we32e)
			{
				// Win32 failures are mapped to the library's error enum. Fields set before the
				// failure keep their values.
				retval = (PrintErrorType) (int) Obrefen.DotNetLib.ManagedPrint.PrintQueue.MapWindowsErrorCode(we32e.NativeErrorCode);
			}
			catch (System.Security.SecurityException se)
			{
				retval = PrintErrorType.E_DEFAULT_ERROR;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.InitializeFromUNC_Managed caught " + se.Message + " Stack" + se.StackTrace, LogType.Application);
			}
			catch (System.FormatException fe)
			{
				retval = PrintErrorType.E_DEFAULT_ERROR;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.InitializeFromUNC_Managed caught " + fe.Message + " Stack" + fe.StackTrace, LogType.Application);
			}
			catch (ArgumentException ae)
			{
				retval = PrintErrorType.E_DEFAULT_ERROR;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.InitializeFromUNC_Managed caught " + ae.Message + " Stack" + ae.StackTrace, LogType.Application);
			}
			return retval;
		}

		/// <summary>
		///  Used to init a printer queue from a UNC name
		/// </summary>
		/// <param name="queueName"></param>
		public PrintErrorType InitializeFromUNC( string queueName)
        {

            return InitializeFromUNC(null, queueName);
        }
		/// <summary>
		/// This check is case-sensitive and needs the exact prefix "\\http". A null name throws
		/// NullReferenceException.
		/// </summary>
		public static bool IsHttp(string queueName)
		{
			return queueName.StartsWith( @"\\http" );
		}
		public PrintErrorType InitializeFromUNC( string serverName_, string queueName )
		{
			return  InitializeFromUNC( serverName_, queueName, true, true );
		}
		/// <summary>
		/// Fills this object from the queue path. With useComServer the COM component is used,
		/// otherwise the native export. With enableLogging false every exception is swallowed
		/// silently and the E_DEFAULT_ERROR initial value is returned. With logging on and
		/// useComServer false, exceptions are rethrown to the caller.
		/// </summary>
		public PrintErrorType InitializeFromUNC( string serverName_,  string queueName, bool useComServer, bool enableLogging)
		{
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;

			// The out-values start as boxed 0 rather than null. A slot the callee leaves untouched
			// therefore passes the null checks below, and the string or bool cast then throws
			// InvalidCastException.
			object	objLocation     = 0;
			object	objComment      = 0;
			object	objWSTitle		= 0;
			object	objShareName    = 0;
			object	objBShared      = 0;
			object	objDriverName   = 0;
			object	objPortName     = 0;
			object	objPortMonitor	= 0;
			object	objBPublished   = 0;
			object	objError        = 0;
			InitMembers();
			try
			{

				if (IsHttp(queueName))
				{
					if (serverName_ != null)
					{
						// A non-local server name is resolved through DNS to its canonical host
						// name. This may block on network I/O and throws SocketException for an
						// unknown host.
						if (PrintServer.CheckForLocalhost(serverName_).Length == 0)
						{
							IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(serverName_);
							serverName = hostEntry.HostName;
						}
						else
						{
							serverName = serverName_;
						}
						
						// HTTP queue names get a "\\server\" prefix so the substring steps below
						// can treat them like UNC paths.
						queueName = @"\\" + serverName + @"\" + queueName;
					}
				}
				// Check for server name
				else
				if (queueName.IndexOf( @"\" ) >= 0)
					serverName = queueName.Substring( 0, queueName.IndexOf( @"\", 2 ) );
				else
				{
					// A bare queue name has no server part, so the caller's server name is used.
					// It may be null, in which case the server-prefix strip below is skipped.
					serverName = serverName_;
				}
				if (useComServer)
				{
					XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
					pq.GetQueueInfo( queueName,
						ref objWSTitle, 
						ref objShareName, 
						ref objBShared, 
						ref objDriverName, 
						ref objPortName, 
						ref objPortMonitor,
						ref objLocation, 
						ref objComment, 
						ref objBPublished, 
						ref objError );
				}
				else
				{ // not using the server
					SafeNativeMethods.GetQueueInfoC(queueName,
						ref objWSTitle,
						ref objShareName,
						ref objBShared,
						ref objDriverName,
						ref objPortName,
						ref objPortMonitor,
						ref objLocation,
						ref objComment,
						ref objBPublished,
						ref objError);
				}
				if (objWSTitle != null)
				{
					string title = (string)objWSTitle;
					if ( serverName != null && title.IndexOf( serverName ) >= 0 )
					{
						title = title.Substring( title.IndexOf( @"\", 2 ) + 1, title.Length - (title.IndexOf( @"\", 2 ) + 1));
					}
					QueueName = title;
				}
				else
				if (IsHttp(queueName))
				{
					// This assigns the parameter to itself and has no effect.
					queueName = queueName;
				}
				else
				{
					// This writes the parameter queueName, not the field, so QueueName stays ""
					// when no title came back.
					queueName = queueName.Substring( queueName.IndexOf( @"\", 2 ) + 1, queueName.Length - (queueName.IndexOf( @"\", 2 ) + 1));
				}
				if (objShareName != null)
					ShareName = (string)objShareName;
				if (objBShared != null)
					Shared = (bool)objBShared;
				if (objDriverName != null)
					DriverName = (string)objDriverName;
				if (objPortName != null)
					PortName = (string)objPortName;
				if (objPortMonitor != null)
					PortMonitorName = (string)objPortMonitor;
				if (objLocation != null)
					Location = (string)objLocation;
				if (objComment != null)
					Comment = (string)objComment;
				if (objBPublished != null)
					Published = (bool)objBPublished;
				
				// The error slot is turned into a PrintErrorType by its numeric name. A value that
				// is not a named member still parses and yields an unnamed enum value. A
				// non-numeric slot throws FormatException.
				long retValPrint = System.Convert.ToInt64(objError);
                retval = (PrintErrorType)Enum.Parse(retval.GetType(), retValPrint.ToString());
				Error = retval;

				PrintServer pServer = new PrintServer();

				// QueueStatus
				pServer.GetPrintQueueStatus(queueName, out queueStatus, useComServer, enableLogging);

				// Get the IP address if possible.

				// parse the local queue name from the queue name
				queueName = queueName.Substring( queueName.IndexOf( @"\", 2 ) + 1, queueName.Length - (queueName.IndexOf( @"\", 2 ) + 1));
				string foundIPAddress;
				string foundNetworkAddress;
				// portMonitorName is passed by ref so the server can refine it. It is then written
				// back through the setter, which recomputes PortType.
				pServer.GetIPAddressForQueue( serverName, queueName, out foundIPAddress, out foundNetworkAddress, PortName, ref portMonitorName, useComServer, enableLogging);
				PortMonitorName = this.portMonitorName;
				// The IPAddress setter needs a non-null value: a null result throws
				// NullReferenceException, and a non-empty one forces PortType to TCPIP.
				IPAddress = foundIPAddress;
				NetworkAddress = foundNetworkAddress;
				// When no host name was found, NetworkAddress falls back to the IP, so callers can
				// always read NetworkAddress.
				if (NetworkAddress.Length == 0)
					NetworkAddress = IPAddress;
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				if (enableLogging)
				{
					lastExceptionMessage = ce.Message;
					if (!useComServer)
						throw ce;
					CWWLog log = new CWWLog();
					log.logError("Obrefen.DotNetLib.Print.PrintQueue.InitializeFromUNC caught COM exception: " + ce.Message + " Stack" + ce.StackTrace, LogType.Application);
				}
			}
			catch (System.Exception e)
			{
				if (enableLogging)
				{
					lastExceptionMessage = e.Message;
					if (!useComServer)
						throw e;
					CWWLog log = new CWWLog();
					log.logError("Obrefen.DotNetLib.Print.PrintQueue.InitializeFromUNC caught exception: " + e.Message + " Stack" + e.StackTrace, LogType.Application);
				}
			}
			return retval;
		}

		public string ServerName
		{
			get
			{
				return serverName;
			}
			set
			{
				serverName = value;
			}
		}


		public string QueueName
		{
			get
			{
				return queueName;
			}
			// Strips a "\\server\" prefix so only the local queue name is stored. A value with a
			// backslash that is not in UNC form, such as "a\b", has no backslash from index 2 on,
			// so the substring starts at 0 and the whole value is kept. A null value throws
			// NullReferenceException.
			set
			{
				if (value.LastIndexOf( @"\" ) >= 0)
										queueName = value.Substring( value.IndexOf( @"\", 2 ) + 1, value.Length - (value.IndexOf( @"\", 2 ) + 1));
				else
					queueName = value;
			}
		}

		public string ShareName
		{
			get
			{
				return shareName;
			}
			set
			{
				shareName = value;
			}
		}

		public bool Shared
		{
			get
			{
				return shared;
			}
			set
			{
				shared = value;
			}
		}
		public bool Published
		{
			get
			{
				return published;
			}
			set
			{
				published = value;
			}
		}

		public string DriverName
		{
			get
			{
				return driverName;
			}
			set
			{
				driverName = value;
			}
		}

		public string PortName
		{
			get
			{
				return portName;
			}
			set
			{
				portName = value;
			}
		}

		public string PortMonitorName
		{
			get
			{
				return portMonitorName;
			}
			// PortType is derived from the monitor description by case-sensitive substring match,
			// in the order TCP or LPR Port, USB, Fax, mobile port. Only if none matches is it
			// derived from the current portName, so PortName must already be set. A null value
			// throws NullReferenceException.
			set
			{
				portMonitorName = value;
				if ((value.IndexOf("TCP") != -1) || (value.IndexOf("LPR Port") != -1))
					portType = PortType.TCPIP;
				else
				if (value.IndexOf("USB") != -1)
					portType = PortType.USB;
				else
				if (value.IndexOf("Fax") != -1)
					portType = PortType.FAX;
				else
				if (value.IndexOf("Obrefen Mobile Port") != -1)
					portType = PortType.TCPIP;
				else
					portType = ParsePortType(portName);
			}
		}

		public PortType PortType
		{
			get
			{
				return portType;
			}
			set
			{
				portType = value;
			}
		}

		public string Location
		{
			get
			{
				return location;
			}
			set
			{
				location = value;
			}
		}

		public string Comment
		{
			get
			{
				return comment;
			}
			set
			{
				comment = value;
			}
		}

		public string NetworkAddress
		{
			get
			{
				return networkAddress;
			}
			set
			{
				networkAddress = value;
			}
		}

		public string IPAddress
		{
			get
			{
				return ipAddress;
			}
			// A non-empty address forces PortType to TCPIP, overriding what the monitor name set.
			// An empty string leaves PortType unchanged, and null throws NullReferenceException.
			set
			{
				ipAddress = value;
				if (ipAddress.Length > 0)
					portType = PortType.TCPIP;
			}
		}

		/// <summary>
		/// This shares its backing field with Error, so writing either one changes both.
		/// </summary>
		public PrintErrorType NetworkAddressError
		{
			get
			{
				return error;
			}
			set
			{
				error = value;
			}
		}

		public PrintErrorType Error
		{
			get
			{
				return error;
			}
			set
			{
				error = value;
			}
		}

		public QueueStatusType Status
		{
			get
			{
				return queueStatus;
			}
			set
			{
				queueStatus = value;
			}
		}

		public string LastExceptionMessage
		{
			get
			{
				return lastExceptionMessage;
			}
		}

		/// <summary>
		/// Like the other Set and queue methods below, this returns E_DEFAULT_ERROR and stores the
		/// exception message when the COM call or the error conversion fails. Otherwise it returns
		/// the code that the COM component reports.
		/// </summary>
		public PrintErrorType SetQueueLocation(string queueName, string location)
		{
			object objError = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			try
			{
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				pq.SetPrinterLocation(queueName, location, ref objError );
				long retValPrint = System.Convert.ToInt64(objError);
                retval = (PrintErrorType)Enum.Parse(retval.GetType(), retValPrint.ToString());
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
			}
			catch (System.FormatException fe)
			{
				lastExceptionMessage = fe.Message;
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
			}
			return retval;
		}

		public PrintErrorType SetQueueDriver(string queueName, string driver)
		{
			object objError = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			try
			{
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				pq.SetQueueDriver(queueName, driver, ref objError);
				long retValPrint = System.Convert.ToInt64(objError);
                retval = (PrintErrorType)Enum.Parse(retval.GetType(), retValPrint.ToString());
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
			}
			catch (System.FormatException fe)
			{
				lastExceptionMessage = fe.Message;
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
			}
            catch (System.OverflowException ove)
            {
                lastExceptionMessage = ove.Message;
            }
			return retval;
		}

		public PrintErrorType SetQueueInfo(string queueName, string newQueueName, string sharedName, string location, string comment)
		{
			object objError = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			try
			{
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				pq.SetQueueInfo( queueName, newQueueName, sharedName, location, comment, ref objError );
				long retValPrint = System.Convert.ToInt64(objError);
                retval = (PrintErrorType)Enum.Parse(retval.GetType(), retValPrint.ToString());
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
			}
			catch (System.FormatException fe)
			{
				lastExceptionMessage = fe.Message;
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
			}
			catch (System.OverflowException ove)
			{
				lastExceptionMessage = ove.Message;
			}
			catch (System.ArgumentException ae)
			{
				lastExceptionMessage = ae.Message;
			}
            return retval;
		}

		/// <summary>
		/// Unlike its siblings, this method has no try block, so COM and parse exceptions reach the
		/// caller.
		/// </summary>
		public PrintErrorType PublishPrintQueue(string queueName, bool publish)
		{
			object objError = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			XRXCINSTALLPRINTERST3Lib.XrxcInstallPrinter3 ip3 = new XRXCINSTALLPRINTERST3Lib.XrxcInstallPrinter3Class();
			ip3.PublishPrintQueue(publish, queueName, ref objError);
			long retValPrint = System.Convert.ToInt64(objError);
            retval = (PrintErrorType)Enum.Parse(retval.GetType(), retValPrint.ToString());
			return retval;
		}
		public PrintErrorType PrintDataViaQueue(string queueName, string data)
		{
			object objError = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			try
			{
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				// Encoding.ASCII replaces any character above 0x7F with '?', so only 7-bit text
				// survives unchanged.
				System.Text.Encoding enc = System.Text.Encoding.ASCII;
				byte[] encData = enc.GetBytes(data);
				Array bytes = encData;
				object uiDataLen = encData.Length;
				pq.PrintDataViaQueue(queueName, ref bytes, ref uiDataLen, ref objError );
				long retValPrint = System.Convert.ToInt64(objError);
                retval = (PrintErrorType)Enum.Parse(retval.GetType(), retValPrint.ToString());
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PrintDataViaQueue caught COM exception: " + ce.Message + " Stack" + ce.StackTrace, LogType.Application);
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PrintDataViaQueue caught exception: " + ice.Message + " Stack" + ice.StackTrace, LogType.Application);
			}
			catch (System.OverflowException ove)
			{
				lastExceptionMessage = ove.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PrintDataViaQueue caught exception: " + ove.Message + " Stack" + ove.StackTrace, LogType.Application);
			}
			catch (System.ArgumentException ae)
			{
				lastExceptionMessage = ae.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PrintDataViaQueue caught exception: " + ae.Message + " Stack" + ae.StackTrace, LogType.Application);
			}
			catch (System.FormatException fe)
			{
				lastExceptionMessage = fe.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PrintDataViaQueue caught exception: " + fe.Message + " Stack" + fe.StackTrace, LogType.Application);
			}
			return retval;
		}
		/// <summary>
		/// A null array throws NullReferenceException on data.Length, which none of the handlers
		/// catch.
		/// </summary>
		public PrintErrorType PrintDataViaQueue(string queueName, byte[] data)
		{
			object objError = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			try
			{
				Array bytes = data;
				object uiDataLen = data.Length;
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				pq.PrintDataViaQueue( queueName, ref bytes, ref uiDataLen, ref objError );
				long retValPrint = System.Convert.ToInt64(objError);
                retval = (PrintErrorType)Enum.Parse(retval.GetType(), retValPrint.ToString());
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PrintDataViaQueue(byte[]) caught COM exception: " + ce.Message + " Stack" + ce.StackTrace, LogType.Application);
			}
			catch (System.ArgumentException ae)
			{
				lastExceptionMessage = ae.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PrintDataViaQueue(byte[]) caught exception: " + ae.Message + " Stack" + ae.StackTrace, LogType.Application);
			}
			catch (System.OverflowException ove)
			{
				lastExceptionMessage = ove.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PrintDataViaQueue(byte[]) caught exception: " + ove.Message + " Stack" + ove.StackTrace, LogType.Application);
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PrintDataViaQueue(byte[]) caught exception: " + ice.Message + " Stack" + ice.StackTrace, LogType.Application);
			}
			catch (System.FormatException fe)
			{
				lastExceptionMessage = fe.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PrintDataViaQueue(byte[]) caught exception: " + fe.Message + " Stack" + fe.StackTrace, LogType.Application);
			}
			return retval;
		}
		public PrintErrorType PrintFileViaQueue(string queueName, string fileName)
		{
			object objError = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			try
			{
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				pq.PrintFileViaQueue(queueName, fileName, ref objError);
				long retValPrint = System.Convert.ToInt64(objError);
				retval = (PrintErrorType) Enum.Parse(retval.GetType(), retValPrint.ToString());
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PrintFileViaQueue caught COM exception: " + ce.Message + " Stack" + ce.StackTrace, LogType.Application);
			}
			catch (System.ArgumentException ae)
			{
				lastExceptionMessage = ae.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PrintFileViaQueue caught exception: " + ae.Message + " Stack" + ae.StackTrace, LogType.Application);
			}
			catch (System.FormatException fe)
			{
				lastExceptionMessage = fe.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PrintFileViaQueue caught exception: " + fe.Message + " Stack" + fe.StackTrace, LogType.Application);
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PrintFileViaQueue caught exception: " + ice.Message + " Stack" + ice.StackTrace, LogType.Application);
			}
			catch (System.OverflowException ove)
			{
				lastExceptionMessage = ove.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PrintFileViaQueue caught exception: " + ove.Message + " Stack" + ove.StackTrace, LogType.Application);
			}
			return retval;
		}

		public PrintErrorType DeleteCurrentPrintJob(string queueName)
		{
			object objError = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			try
			{
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				pq.DeleteCurrentPrintJob(queueName, ref objError);
				long retValPrint = System.Convert.ToInt64(objError);
				retval = (PrintErrorType) Enum.Parse(retval.GetType(), retValPrint.ToString());
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.DeleteCurrentPrintJob caught COM exception: " + ce.Message + " Stack" + ce.StackTrace, LogType.Application);
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.DeleteCurrentPrintJob caught exception: " + ice.Message + " Stack" + ice.StackTrace, LogType.Application);
			}
			catch (System.ArgumentException ae)
			{
				lastExceptionMessage = ae.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.DeleteCurrentPrintJob caught exception: " + ae.Message + " Stack" + ae.StackTrace, LogType.Application);
			}
			catch (System.OverflowException ove)
			{
				lastExceptionMessage = ove.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.DeleteCurrentPrintJob caught exception: " + ove.Message + " Stack" + ove.StackTrace, LogType.Application);
			}
			catch (System.FormatException fe)
			{
				lastExceptionMessage = fe.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.DeleteCurrentPrintJob caught exception: " + fe.Message + " Stack" + fe.StackTrace, LogType.Application);
			}
			return retval;
		}

		public PrintErrorType DeleteAllPrintJobs(string queueName)
		{
			object objError = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			try
			{
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				pq.DeleteAllPrintJobs(queueName, ref objError);
				long retValPrint = System.Convert.ToInt64(objError);
				retval = (PrintErrorType) Enum.Parse(retval.GetType(), retValPrint.ToString());
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.DeleteAllPrintJobs caught COM exception: " + ce.Message + " Stack" + ce.StackTrace, LogType.Application);
			}
			catch (System.FormatException fe)
			{
				lastExceptionMessage = fe.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.DeleteAllPrintJobs caught exception: " + fe.Message + " Stack" + fe.StackTrace, LogType.Application);
			}
			catch (System.OverflowException ove)
			{
				lastExceptionMessage = ove.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.DeleteAllPrintJobs caught exception: " + ove.Message + " Stack" + ove.StackTrace, LogType.Application);
			}
			catch (System.ArgumentException ae)
			{
				lastExceptionMessage = ae.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.DeleteAllPrintJobs caught exception: " + ae.Message + " Stack" + ae.StackTrace, LogType.Application);
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.DeleteAllPrintJobs caught exception: " + ice.Message + " Stack" + ice.StackTrace, LogType.Application);
			}
			return retval;
		}

		public PrintErrorType PausePrintQueue(string queueName)
		{
			object objError = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			try
			{
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				pq.PausePrintQueue(queueName, ref objError);
				long retValPrint = System.Convert.ToInt64(objError);
				retval = (PrintErrorType) Enum.Parse(retval.GetType(), retValPrint.ToString());
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PausePrintQueue caught COM exception: " + ce.Message + " Stack" + ce.StackTrace, LogType.Application);
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PausePrintQueue caught exception: " + ice.Message + " Stack" + ice.StackTrace, LogType.Application);
			}
			catch (System.OverflowException ove)
			{
				lastExceptionMessage = ove.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PausePrintQueue caught exception: " + ove.Message + " Stack" + ove.StackTrace, LogType.Application);
			}
			catch (System.ArgumentException ae)
			{
				lastExceptionMessage = ae.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PausePrintQueue caught exception: " + ae.Message + " Stack" + ae.StackTrace, LogType.Application);
			}
			return retval;
		}

		public PrintErrorType RestartPrintQueue(string queueName)
		{
			object objError = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			try
			{
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				pq.RestartPrintQueue(queueName, ref objError);
				long retValPrint = System.Convert.ToInt64(objError);
                retval = (PrintErrorType)Enum.Parse(retval.GetType(), retValPrint.ToString());
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.RestartPrintQueue caught COM exception: " + ce.Message + " Stack" + ce.StackTrace, LogType.Application);
			}
			catch (System.FormatException fe)
			{
				lastExceptionMessage = fe.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.RestartPrintQueue caught exception: " + fe.Message + " Stack" + fe.StackTrace, LogType.Application);
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.RestartPrintQueue caught exception: " + ice.Message + " Stack" + ice.StackTrace, LogType.Application);
			}
			catch (System.OverflowException ove)
			{
				lastExceptionMessage = ove.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.RestartPrintQueue caught exception: " + ove.Message + " Stack" + ove.StackTrace, LogType.Application);
			}
			catch (System.ArgumentException ae)
			{
				lastExceptionMessage = ae.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.RestartPrintQueue caught exception: " + ae.Message + " Stack" + ae.StackTrace, LogType.Application);
			}
			return retval;
		}

		public PrintErrorType PauseAllPrintQueues(string serverName)
		{
			object objError = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			try
			{
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				pq.PauseAllPrintQueues(serverName, ref objError);
				long retValPrint = System.Convert.ToInt64(objError);
				retval = (PrintErrorType) Enum.Parse(retval.GetType(), retValPrint.ToString());
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PauseAllPrintQueues caught COM exception: " + ce.Message + " Stack" + ce.StackTrace, LogType.Application);
			}
			catch (System.FormatException fe)
			{
				lastExceptionMessage = fe.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PauseAllPrintQueues caught exception: " + fe.Message + " Stack" + fe.StackTrace, LogType.Application);
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PauseAllPrintQueues caught exception: " + ice.Message + " Stack" + ice.StackTrace, LogType.Application);
			}
			catch (System.OverflowException ove)
			{
				lastExceptionMessage = ove.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PauseAllPrintQueues caught exception: " + ove.Message + " Stack" + ove.StackTrace, LogType.Application);
			}
			catch (System.ArgumentException ae)
			{
				lastExceptionMessage = ae.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.PauseAllPrintQueues caught exception: " + ae.Message + " Stack" + ae.StackTrace, LogType.Application);
			}
			return retval;
		}

		public PrintErrorType RestartAllPrintQueues(string serverName)
		{
			object objError = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			try
			{
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				pq.RestartAllPrintQueues(serverName, ref objError);
				long retValPrint = System.Convert.ToInt64(objError);
                retval = (PrintErrorType)Enum.Parse(retval.GetType(), retValPrint.ToString());
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.RestartAllPrintQueues caught COM exception: " + ce.Message + " Stack" + ce.StackTrace, LogType.Application);
			}
			catch (System.ArgumentException ae)
			{
				lastExceptionMessage = ae.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.RestartAllPrintQueues caught exception: " + ae.Message + " Stack" + ae.StackTrace, LogType.Application);
			}
			catch (System.OverflowException ove)
			{
				lastExceptionMessage = ove.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.RestartAllPrintQueues caught exception: " + ove.Message + " Stack" + ove.StackTrace, LogType.Application);
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.RestartAllPrintQueues caught exception: " + ice.Message + " Stack" + ice.StackTrace, LogType.Application);
			}
			catch (System.FormatException fe)
			{
				lastExceptionMessage = fe.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.RestartAllPrintQueues caught exception: " + fe.Message + " Stack" + fe.StackTrace, LogType.Application);
			}
			return retval;
		}

		public PrintErrorType RenamePrintQueue(string queueName, string newQueueName)
		{
			object objError = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			try
			{
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				pq.RenamePrintQueue(queueName, newQueueName, ref objError);
				long retValPrint = System.Convert.ToInt64(objError);
				retval = (PrintErrorType)Enum.Parse(retval.GetType(), retValPrint.ToString());
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.RenamePrintQueue caught COM exception: " + ce.Message + " Stack" + ce.StackTrace, LogType.Application);
			}
			catch (System.ArgumentException ae)
			{
				lastExceptionMessage = ae.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.RenamePrintQueue caught exception: " + ae.Message + " Stack" + ae.StackTrace, LogType.Application);
			}
			catch (System.OverflowException ove)
			{
				lastExceptionMessage = ove.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.RenamePrintQueue caught exception: " + ove.Message + " Stack" + ove.StackTrace, LogType.Application);
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.RenamePrintQueue caught exception: " + ice.Message + " Stack" + ice.StackTrace, LogType.Application);
			}
			catch (System.FormatException fe)
			{
				lastExceptionMessage = fe.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.RenamePrintQueue caught exception: " + fe.Message + " Stack" + fe.StackTrace, LogType.Application);
			}
			return retval;
		}

		public PrintErrorType DeletePrintQueue(string queueName)
		{
			object objError = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			try
			{
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				pq.DeletePrintQueue(queueName, ref objError);
				long retValPrint = System.Convert.ToInt64(objError);
                retval = (PrintErrorType)Enum.Parse(retval.GetType(), retValPrint.ToString());
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.DeletePrintQueue caught COM exception: " + ce.Message + " Stack" + ce.StackTrace, LogType.Application);
			}
			catch (System.FormatException fe)
			{
				lastExceptionMessage = fe.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.DeletePrintQueue caught exception: " + fe.Message + " Stack" + fe.StackTrace, LogType.Application);
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.DeletePrintQueue caught exception: " + ice.Message + " Stack" + ice.StackTrace, LogType.Application);
			}
			catch (System.OverflowException ove)
			{
				lastExceptionMessage = ove.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.DeletePrintQueue caught exception: " + ove.Message + " Stack" + ove.StackTrace, LogType.Application);
			}
			catch (System.ArgumentException ae)
			{
				lastExceptionMessage = ae.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.DeletePrintQueue caught exception: " + ae.Message + " Stack" + ae.StackTrace, LogType.Application);
			}
			return retval;
		}

		public PrintErrorType GetQueueDriverPreviousNames(string queueName, out string[] driverNames)
		{
			object objError = 0;
			object objDriverNames = 0;
			driverNames = null;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			try
			{
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				pq.GetQueueDriverPreviousNames(queueName, ref objDriverNames, ref objError );
				long retValPrint = System.Convert.ToInt64(objError);
                retval = (PrintErrorType)Enum.Parse(retval.GetType(), retValPrint.ToString());
				// A null list is returned as an empty array, so callers get an array whenever no
				// exception occurs.
				if (objDriverNames == null)
				{
					driverNames = new string[0];
				}
				else
				{
					Object[] tempDriverNames = (Object[]) objDriverNames;
					driverNames = new string[tempDriverNames.Length];
					// Each element must be a string, otherwise InvalidCastException is caught and
					// driverNames is left half filled.
					for (int i = 0; i != tempDriverNames.Length; i++)
					{
						driverNames[i] = (string)  tempDriverNames[i];
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.GetQueueDriverPreviousNames caught COM exception: " + ce.Message + " Stack" + ce.StackTrace, LogType.Application);
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.GetQueueDriverPreviousNames caught exception: " + ice.Message + " Stack" + ice.StackTrace, LogType.Application);
			}
			catch (System.OverflowException ove)
			{
				lastExceptionMessage = ove.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.GetQueueDriverPreviousNames caught exception: " + ove.Message + " Stack" + ove.StackTrace, LogType.Application);
			}
			catch (System.ArgumentException ae)
			{
				lastExceptionMessage = ae.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.GetQueueDriverPreviousNames caught exception: " + ae.Message + " Stack" + ae.StackTrace, LogType.Application);
			}
			catch (System.FormatException fe)
			{
				lastExceptionMessage = fe.Message;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.GetQueueDriverPreviousNames caught exception: " + fe.Message + " Stack" + fe.StackTrace, LogType.Application);
			}
			return retval;
		}

		/// <summary>
		/// This is the callback for an asynchronous IP lookup. It must call EndInvoke to collect
		/// the delegate's out values, and it signals the waiting event only after every field is
		/// written. If EndInvoke throws, the event is never set.
		/// </summary>
		[System.Runtime.Remoting.Messaging.OneWay]
		internal void ReceiveQueueIP(IAsyncResult ar)
		{
			System.Threading.ManualResetEvent receiveInIPResultsupdate = (System.Threading.ManualResetEvent) ar.AsyncState;
			string tempIPAddress = "";
			string tempNetworkAddress = "";
			PrintServer.GetIPDelegate aDelegate = (PrintServer.GetIPDelegate)((System.Runtime.Remoting.Messaging.AsyncResult) ar).AsyncDelegate;
			PrintErrorType ourError = aDelegate.EndInvoke( out tempIPAddress, out tempNetworkAddress, ar );
			Error = ourError;
			// An empty host name falls back to the IP, the same rule InitializeFromUNC uses.
			if (tempNetworkAddress.Length > 0)
				NetworkAddress = tempNetworkAddress;
			else
				NetworkAddress = tempIPAddress;
			// Assigned last because the setter may force PortType to TCPIP.
			IPAddress = tempIPAddress;
			receiveInIPResultsupdate.Set();
		}

		public PrintErrorType GetAllPrintJobs(string queueName, out PrintJob[] jobs)
		{
			object objError = 0;
			object objDocumentNames = 0;
            object odcStatuses = 0;
			object objOwners = 0;
			object osSizes = 0;
			object objSubmissionDates = 0;
			int numJobs = 0;
			PrintErrorType retval = PrintErrorType.E_DEFAULT_ERROR;
			jobs = new PrintJob[0];
			try
			{
				XRXCINSTALLPRINTERST3Lib.XrxcPrintQueue pq = new XRXCINSTALLPRINTERST3Lib.XrxcPrintQueueClass();
				pq.GetAllPrintJobsInfo(queueName, ref objDocumentNames, ref odcStatuses, ref objOwners, ref osSizes, ref objSubmissionDates, ref objError);
				long retValPrint = System.Convert.ToInt64(objError);
                retval = (PrintErrorType)Enum.Parse(retval.GetType(), retValPrint.ToString());
				// The job arrays are read only when the call succeeded. The arrays are assumed
				// parallel: each one is indexed up to the number of document names, so a shorter
				// array throws IndexOutOfRangeException, which none of the handlers catch.
				if (retval == PrintErrorType.NO_ERROR_RETURN)
				{
					if (objDocumentNames != null)
					{
						Object[] tempDocumentNames = (Object[]) objDocumentNames;
						Object[] tempStatuses = (Object[]) odcStatuses;
						Object[] tempOwners = (Object[]) objOwners;
						Object[] tempSizes = (Object[]) osSizes;
						Object[] tempSubmissionDates = (Object[]) objSubmissionDates;
						numJobs = tempDocumentNames.Length;
						jobs = new PrintJob[numJobs];
						for (int i = 0; i < numJobs; i++)
						{
							jobs[i] = new PrintJob();
							jobs[i].QueueName = queueName;
							jobs[i].DocumentName = (string) tempDocumentNames[i];
							// Status and size come back as variants and are parsed as text. A
							// value outside the int range throws OverflowException, which is
							// caught.
							jobs[i].Status = int.Parse(tempStatuses[i].ToString());
							jobs[i].Owner = (string) tempOwners[i];
							jobs[i].Size = int.Parse(tempSizes[i].ToString());
							// The date is parsed with the current culture's format.
							jobs[i].SubmissionDate = DateTime.Parse(tempSubmissionDates[i].ToString());
						}
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				lastExceptionMessage = ce.Message;
				// A failure after a successful call still reports an error. jobs may then hold
				// partly filled entries, while null entries remain for the slots not yet built.
				if (retval == PrintErrorType.NO_ERROR_RETURN)
					retval = PrintErrorType.E_DEFAULT_ERROR;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.GetAllPrintJobs caught COM exception: " + ce.Message + " Stack" + ce.StackTrace, LogType.Application);
			}
			catch (System.ArgumentException ae)
			{
				lastExceptionMessage = ae.Message;
				if (retval == PrintErrorType.NO_ERROR_RETURN)
					retval = PrintErrorType.E_DEFAULT_ERROR;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.GetAllPrintJobs caught exception: " + ae.Message + " Stack" + ae.StackTrace, LogType.Application);
			}
			catch (System.InvalidCastException ice)
			{
				lastExceptionMessage = ice.Message;
				if (retval == PrintErrorType.NO_ERROR_RETURN)
					retval = PrintErrorType.E_DEFAULT_ERROR;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.GetAllPrintJobs caught exception: " + ice.Message + " Stack" + ice.StackTrace, LogType.Application);
			}
			catch (System.OverflowException ove)
			{
				lastExceptionMessage = ove.Message;
				if (retval == PrintErrorType.NO_ERROR_RETURN)
					retval = PrintErrorType.E_DEFAULT_ERROR;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.GetAllPrintJobs caught exception: " + ove.Message + " Stack" + ove.StackTrace, LogType.Application);
			}
			catch (System.FormatException fe)
			{
				lastExceptionMessage = fe.Message;
				if (retval == PrintErrorType.NO_ERROR_RETURN)
					retval = PrintErrorType.E_DEFAULT_ERROR;
				CWWLog log = new CWWLog();
				log.logError("Obrefen.DotNetLib.Print.PrintQueue.GetAllPrintJobs caught exception: " + fe.Message + " Stack" + fe.StackTrace, LogType.Application);
			}
			return retval;
		}

		/// <summary>
		/// The port type is derived from the name alone: "DOT4_" ports count as USB. "LPT…:" or
		/// "COM…:" names count as LPTCOM, with the match required in the first 3 characters and the
		/// name ending in a colon, for example "LPT1:". Any other name containing "USB" counts as
		/// USB. Null or empty gives UnknownPort.
		/// </summary>
		public static PortType ParsePortType(string portName)
		{
			PortType retType = PortType.UnknownPort;

			if (portName == null || portName == "")
			{
				return PortType.UnknownPort;
			}
			else if (portName.ToUpper().StartsWith("DOT4_"))
			{
				return PortType.USB;
			}
			else if ((portName.Length >= 3)
				&& ((-1 != portName.IndexOf("LPT", 0, 3)) || (-1 != portName.IndexOf("COM", 0, 3))) && (portName.EndsWith(":")))
			{
				retType = PortType.LPTCOM;
			}
			else
			{
				if ((-1 != portName.IndexOf("USB")))
					retType = PortType.USB;
				else
					retType = PortType.Other;
			}
			return retType;
		}
	

		/// <summary>
		/// Unmanaged-code security checks are suppressed for this class, so the stack walk on each
		/// call is skipped.
		/// </summary>
		[SuppressUnmanagedCodeSecurity]
		internal static class SafeNativeMethods
		{
			[DllImport( @"XrxcInstallPrinterst3.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = true, EntryPoint = "GetQueueInfoC" )]
			internal static extern Int64 GetQueueInfoC( System.String queueName,
				ref System.Object objReturnedQueueName,
				ref System.Object objShareName,
				ref System.Object objBShared,
				ref System.Object objDriverName,
				ref System.Object objPortName,
				ref System.Object objPortMonitorName,
				ref System.Object objLocation,
				ref System.Object objComment,
				ref System.Object objBPublished,
				ref System.Object objError );
		}
	}
}
