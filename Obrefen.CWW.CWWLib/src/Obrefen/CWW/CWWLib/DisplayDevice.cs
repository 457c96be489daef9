using Microsoft.Win32;
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Web;
using Obrefen.CWW.Discovery;
using System.Net;
using System.Net.Sockets;
using Obrefen.CWW.DiscoveryDb.Services;
using MimeZo.Services.API.Client.DotNetServiced;
using Obrefen.CWW.Discovery.Http;
namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Queries one printer through the discovery layer and turns each answer into a named DataTable
	/// of display strings. Text comes from LangObject using the caller's LangID.
	/// </summary>
	public class DisplayDevice : Base
	{
		#region CONSTANTS

		/// <summary>
		/// These names become DataTable.TableName, so callers find the tables in the returned
		/// DataSet by these exact strings.
		/// </summary>
		public const string CONSOLE_TABLE = "consoleTable";
		public const string PAPERTRAY_TABLE = "paperTrayTable";
		public const string OUTPUTBIN_TABLE = "outputBinTable";
		public const string SERVICES_TABLE = "servicesTable";
		public const string INTERFACE_TABLE = "interfaceTable";
		public const string HARDWARE_PROTOCOL_TABLE = "hardwareProtocolTable";
		public const string PORTS_TABLE = "portsTable";
		public const string PROTOCOL_TABLE = "protocolTable";
		public const string AVAILABLE_PDL_TABLE = "availablePDLTable";
		public const string USAGE_TABLE = "usageTable";

		#endregion

		/// <summary>
		/// Starts at -2 until something assigns it. getPerpheralInfo fills a ref argument, not this
		/// field.
		/// </summary>
		public int PeripheralStatus = -2;

        #region Constructors and Destructors
        /// <summary>
        /// This constructor leaves GS unset. Methods that use GS or LangObject rely on the base
        /// being set up through the other constructor.
        /// </summary>
        [Obsolete("Don't use DisplayDevice(); use DisplayDevice( GlobalSettings GS ) instead")]
		public DisplayDevice()
		{

		}

        public DisplayDevice(IGlobalSettings GS)
            : base(GS)
		{
		}

		#endregion

        /// <summary>
        /// Fills dsPrinterDetails with one table per kind of answer that came back. The out values
        /// stay at the defaults set below when the printer gives no matching answer.
        /// </summary>
        public void getPrinterDetails ( int printerID, String LangID, string ipAddress, string ipxAddress, string macAddress, string sysObjectID, bool getInkStickUsage, out DataSet dsPrinterDetails, out int consoleDisplayLines, out int consoleDisplayChars,
                                        out bool consoleLocked, out string consoleLangAndCountry, out bool serviceStatusSupported, params bool[] useThreads )
		{
            dsPrinterDetails = new DataSet();
			consoleDisplayLines = consoleDisplayChars = 0;
			consoleLocked = false;
			serviceStatusSupported = false;
			consoleLangAndCountry = "";

			// The discovery call takes a table keyed by printer ID. Each value is a list that
			// starts with a DiscoveryInfo describing where to reach the device.
			Hashtable devices = new Hashtable();
			DiscoveryInfo DI = new DiscoveryInfo();
			DI.PrinterID = printerID;
			DI.IPAddress = ipAddress;
			DI.IPXAddress = ipxAddress;
			DI.MACAddr = macAddress;
			DI.SysObjID = sysObjectID;
			
			ArrayList deviceModels = new ArrayList();
			deviceModels.Add(DI);
			
			devices.Add(printerID,deviceModels);
			Int64 Reqinfo = 2164526848L;

			Obrefen.CWW.Discovery.CXrxDeviceInfo DIF = Common.getDeviceInfo(GS);
			// Reqinfo tells GetDeviceInfo which groups of data to collect. Each public method here
			// passes its own value.
			DIF.GetDeviceInfo(ref devices, Reqinfo ) ;
			DIF.Cleanup();

			// Read the list back from the table rather than reusing the local. GetDeviceInfo takes
			// the table by ref, and the entry for this ID may now be a different list, or missing.
			deviceModels = (ArrayList)devices[printerID];

			ArrayList displayData = new ArrayList();
			
			MarkersDisplay md = new MarkersDisplay(GS);
			md.LangID = LangID;

			FinisherDisplay fd = new FinisherDisplay(GS);
			fd.LangID = LangID;

			// md and fd are already built at this point. A missing entry still returns with an
			// empty DataSet and no markers table.
			if (deviceModels == null)
				return;
			
			for ( int i=0; i<deviceModels.Count; i++ )
			{
				// Dispatch is by simple class name string. Renaming a discovery class makes its
				// answers fall through silently, with no compile error.
				switch ( deviceModels[i].GetType().Name )
				{
					case "DiscoveryInfo":
						DiscoveryInfo DIM = (DiscoveryInfo)deviceModels[i];
						if ( (Obrefen.CWW.Discovery.CXrxDevStatus)DIM.Status == Obrefen.CWW.Discovery.CXrxDevStatus.OFFLINE )
						{
						}
						else if ( (Obrefen.CWW.Discovery.CXrxDevStatus)DIM.Status == Obrefen.CWW.Discovery.CXrxDevStatus.NON_OBREFEN )
						{
						}
						break;
					case "PrinterConsoleLocalizationAndLockConsole":
						PrinterConsoleLocalizationAndLockConsole PCL = (PrinterConsoleLocalizationAndLockConsole)deviceModels[i];
						// Only INITIAL_LOCKED counts as locked. Every other lock value reports the
						// console as unlocked.
						consoleLocked = (PCL.lckVal == lockConsole.INITIAL_LOCKED);
						
						consoleLangAndCountry = Common.getLanguageAndCountryForDevices( PCL.consoleLanguage, PCL.consoleCountry, LangObject, LangID );
						
						break;
					case "ConsoleDisplayBuffer":
						ConsoleDisplayBuffer CDB = (ConsoleDisplayBuffer)deviceModels[i];
						// The console table and the line and character counts are set only when
						// the device reports at least one display line. Otherwise the outs stay 0
						// and no console table is added.
						if ( CDB.prtConsoleNumberOfDisplayLines > 0 )
						{
							consoleDisplayLines = CDB.prtConsoleNumberOfDisplayLines;
							consoleDisplayChars = CDB.prtConsoleNumberOfDisplayChars;

							DataTable dt = createConsoleTable();
							String[] str = CDB.prtConsoleDisplayBuffer;
							// One row per buffer line, in the order the device returned them.
							for ( int j=0; j<str.Length; j++)
							{
								String x = (String)str[j];
								DataRow row = dt.NewRow();
								row["consoleLine"] = x;
								dt.Rows.Add(row);
							}
							dsPrinterDetails.Tables.Add(dt);
						}
						break;
					case "PrinterServiceTable":

						Obrefen.CWW.Discovery.PrinterServiceTable PST = (Obrefen.CWW.Discovery.PrinterServiceTable)deviceModels[i];
						DataTable dtServices = createServicesTable();
						// Entries with a null or empty service name are skipped. The table is
						// still added, even when it ends up with no rows.
						foreach (Obrefen.CWW.Discovery.PrinterServiceEntry psEntry in PST.ServiceEntries)
						{

							if (psEntry.xcmSvcMonServiceName != null && psEntry.xcmSvcMonServiceName.Length > 0)
							{
								DataRow dr1 = dtServices.NewRow();
								dr1["name"] = psEntry.xcmSvcMonServiceName;
				           
								// A status outside these three values leaves "configured" as
								// DBNull.
								if (psEntry.xcmSvcMonServiceStatus == Obrefen.CWW.Discovery.eServiceStatus.SERVICE_UNKNOWN)
									dr1["configured"] = LangObject.getString(LangID, "SDE_SERVICE_STATUS_UNKNOWN");
								else if (psEntry.xcmSvcMonServiceStatus == Obrefen.CWW.Discovery.eServiceStatus.SERVICE_CONFIGURED)
									dr1["configured"] = LangObject.getString(LangID, "SDE_CONFIGURED");
								else if (psEntry.xcmSvcMonServiceStatus == Obrefen.CWW.Discovery.eServiceStatus.SERVICE_NOT_CONFIGURED)
									dr1["configured"] = LangObject.getString(LangID, "SDE_NOT_CONFIGURED");

								// STATUS_SERVICE_NOT_SUPPORTED_1 is compared for equality. Every
								// other value is treated as a bit set and tested flag by flag
								// below.
								if (psEntry.xcmSvcMonServiceStatusNew == Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_SERVICE_NOT_SUPPORTED_1)
								{
									dr1["status"] = LangObject.getString(LangID, "SDE_NOT_SUPPORTED1");
								}
								else
								{
									// Becomes true as soon as one service reports detailed status.
									// It never goes back to false within the call.
									serviceStatusSupported = true;
									// Each set flag appends its text plus ", ". Several flags
									// share SDE_COMMUNICATION_FAULT_DETECTED, so that text can
									// appear more than once.
									string strBits = "";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_COMMUNICATION_FAULT_DETECTED1) > 0)
										strBits += LangObject.getString(LangID, "SDE_COMMUNICATION_FAULT_DETECTED") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_COMMUNICATION_MANUALLY_DISABLED) > 0)
										strBits += LangObject.getString(LangID, "SDE_COMMUNICATION_MANUALLY_DISABLED") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_CRITICAL_FAULT_IMPACTING_SERVICE) > 0)
										strBits += LangObject.getString(LangID, "SDE_CRITICAL_FAULT_IMPACTING") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_COMMUNICATION_FAULT_DETECTED) > 0)
										strBits += LangObject.getString(LangID, "SDE_COMMUNICATION_FAULT_DETECTED") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_REQUIRED_HARDWARE_NOT1) > 0)
										strBits += LangObject.getString(LangID, "SDE_REQUIRED_HARDWARE_NOT1") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_READY) > 0)
										strBits += LangObject.getString(LangID, "SDE_READY") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_NONCRITICAL_FAULT_MAY_IMPACT_SERVICE) > 0)
										strBits += LangObject.getString(LangID, "SDE_NONCRITICAL_FAULT_MAY") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_SERVICE_NOT_REGISTERED) > 0)
										strBits += LangObject.getString(LangID, "SDE_NOT_REGISTERED") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_PROXY_ONLY) > 0)
										strBits += LangObject.getString(LangID, "SDE_PROXY_MODE_ONLY") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_REBOOT_REQUIRED_DISABLE) > 0)
										strBits += LangObject.getString(LangID, "SDE_REBOOT_REQUIRED_DISABLE") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_REBOOT_REQUIRED_ENABLE) > 0)
										strBits += LangObject.getString(LangID, "SDE_REBOOT_REQUIRED_ENABLE") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_REGISTERED_BUT_NOT) > 0)
										strBits += LangObject.getString(LangID, "SDE_REGISTERED_BUT_NOT") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_REGISTRATION_COMMUNICATION_FAULT) > 0)
										strBits += LangObject.getString(LangID, "SDE_COMMUNICATION_FAULT_DETECTED") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_REGISTRATION_REJECTED_ALREADY) > 0)
										strBits += LangObject.getString(LangID, "SDE_REGISTRATION_REJECTED_ALREADY") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_REGISTRATION_REJECTED_INVALID) > 0)
										strBits += LangObject.getString(LangID, "SDE_REGISTRATION_REJECTED_INVALID") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_REQUIRED_HARDWARE_NOT) > 0)
										strBits += LangObject.getString(LangID, "SDE_REQUIRED_HARDWARE_NOT") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_REQUIRED_SOFTWARE_NOT) > 0)
										strBits += LangObject.getString(LangID, "SDE_REQUIRED_SOFTWARE_NOT") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_SERVICE_NOT_PROPERLY) > 0)
										strBits += LangObject.getString(LangID, "SDE_SERVICE_NOT_PROPERLY") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_SERVICE_NOT_STARTED) > 0)
										strBits += LangObject.getString(LangID, "SDE_SERVICE_NOT_STARTED") + ", ";
									if ((psEntry.xcmSvcMonServiceStatusNew & Obrefen.CWW.Discovery.eServiceDetailStatus.STATUS_SERVICE_NOT_ENABLED) > 0)
										strBits += LangObject.getString(LangID, "SDE_SERVICE_NOT_ENABLED") + ", ";

									// Removes the final ", ". For example, "Ready, Proxy mode
									// only, " becomes "Ready, Proxy mode only".
									dr1["status"] = strBits.Substring(0, strBits.Length - 2);
								}
								dtServices.Rows.Add(dr1);
							}
						}


						dsPrinterDetails.Tables.Add(dtServices);
						break;
					case "PrinterInputTable":
						Obrefen.CWW.Discovery.PrinterInputTable PIT = (Obrefen.CWW.Discovery.PrinterInputTable)deviceModels[i];
						DataTable dtTrays = createPaperTrayTable();
						// The outer test admits any non-empty name. The inner test also rejects
						// names that are only whitespace, so a name of blanks shows the
						// description instead.
						foreach (Obrefen.CWW.Discovery.PrinterInputEntry pInEntry in PIT.InputEntries)
						{
							if (pInEntry.prtInputName != null && pInEntry.prtInputName.Length > 0)
							{
								DataRow dr = dtTrays.NewRow();
								if (pInEntry.prtInputName != null && pInEntry.prtInputName.Trim().Length > 0)
								{
									dr["tray"] = pInEntry.prtInputName;
								}
								else
								{
									dr["tray"] = pInEntry.prtInputDescription;
								}
								// A known paper type wins. Custom dimensions are used only when
								// the type is unknown and both sides are positive.
								if (pInEntry.PaperTypeLoaded != Obrefen.CWW.Discovery.ePaperTypes.PT_UNKNOWN)
									dr["size"] = getSizeString(LangID, pInEntry.PaperTypeLoaded);
								else if (pInEntry.customPaperLoaded != null)
								{
									if (pInEntry.customPaperLoaded[0] > 0 && pInEntry.customPaperLoaded[1] > 0)
									{
										// Shown as the custom label plus the dimensions and unit.
										// For example, with width 210, height 297 and millimetres,
										// the result is "<Custom> (210 x 297<mm>)".
										dr["size"] = LangObject.getString(LangID, "SDE_CUSTOM") + " (" + pInEntry.customPaperLoaded[0] + " x " + pInEntry.customPaperLoaded[1] + getMediaUnitString(LangID, pInEntry.prtMediaUnit) + ")";
									}
									else
									{
										dr["size"] = getSizeString(LangID, pInEntry.PaperTypeLoaded);
									}
								}
								else
									dr["size"] = getSizeString(LangID, pInEntry.PaperTypeLoaded);
								dr["media"] = pInEntry.prtInputMediaType;
								string icon, sLevel;
								// The icon and level text come from one lookup, so they always
								// describe the same level.
								getTrayLevelIconAndString(LangID, pInEntry.PaperLevel, out icon, out sLevel);
								dr["capacity"] = sLevel;

								// A positive value is a count with its unit, and -1 means "none".
								// Zero and any other negative value both show "unknown".
								if (pInEntry.prtInputMaxCapacity > 0)
								{
									dr["maxCapacity"] = pInEntry.prtInputMaxCapacity + " " + Common.getMarkerUnitString(LangObject, LangID, pInEntry.prtInputCapacityUnit);
								}
								else if (pInEntry.prtInputMaxCapacity == -1)
								{
									dr["maxCapacity"] = LangObject.getString(LangID, "SDE_NONE");
								}
								else
								{
									dr["maxCapacity"] = LangObject.getString(LangID, "SDE_UNKNOWN");
								}
								dr["icon"] = icon;
								dtTrays.Rows.Add(dr);
							}
						}
						dsPrinterDetails.Tables.Add(dtTrays);
						break;

					case "PrinterOutputTable":
						
						Obrefen.CWW.Discovery.PrinterOutputTable POT = (Obrefen.CWW.Discovery.PrinterOutputTable)deviceModels[i];
						DataTable dtOutputBin = createOutputBinTable();
						foreach (Obrefen.CWW.Discovery.PrinterOutputEntry pOutEntry in POT.OutputEntries)
						{
							// Bins with a blank or whitespace-only description are left out of the
							// table.
							if ( pOutEntry.prtOutputDescription != null && pOutEntry.prtOutputDescription.Trim().Length > 0 )
							{
								DataRow dr = dtOutputBin.NewRow();
                                dr["bin"] = pOutEntry.prtOutputDescription;

								string icon, sLevel;
								getOutputBinIconAndString(LangID, pOutEntry.PaperLevel, out icon, out sLevel);
								dr["level"] = sLevel;

								// Unlike trays, the bin maximum is printed as it comes. For
								// example, -1 shows as "-1 <unit>".
								dr["maxCapacity"] = pOutEntry.prtOutputMaxCapacity + " " + Common.getMarkerUnitString(LangObject, LangID, pOutEntry.prtOutputCapacityUnit);
								dr["icon"] = icon;
								dtOutputBin.Rows.Add(dr);
							}
						}
						dsPrinterDetails.Tables.Add(dtOutputBin);
						break;
					case "MarkerSuppliesTable":
                        
						// Supply and hr tables are only collected here. They are all rendered
						// together after the loop by MarkersDisplay.
						displayData.Add((Obrefen.CWW.Discovery.MarkerSuppliesTable)deviceModels[i]);
						break;
					case "XcmHrDetailTable":
						displayData.Add((Obrefen.CWW.Discovery.XcmHrDetailTable)deviceModels[i]);
						break;
					case "XcmHrDevDetailTable":
						displayData.Add((Obrefen.CWW.Discovery.XcmHrDevDetailTable)deviceModels[i]);
						break;
                    case "FinisherSuppliesTable":

						Obrefen.CWW.Discovery.FinisherSuppliesTable FinST = (Obrefen.CWW.Discovery.FinisherSuppliesTable)deviceModels[i];
						// Each finisher answer adds its own table, so several finisher answers add
						// several tables.
						dsPrinterDetails.Tables.Add(fd.PrepareFinishersForDisplay(FinST.finSuppliesTable));
						break;
				}
			}
			
			// Runs after the loop so that every supply and hr answer is included. The markers
			// table is added even when displayData is empty.
			dsPrinterDetails.Tables.Add(md.PrepareMarkersForDisplay(displayData, getInkStickUsage));
		}

		/// <summary>
		/// Uses the IPX address when the IP address is null or empty. When both are empty,
		/// peripheralstatus is left as the caller passed it.
		/// </summary>
		public void getPerpheralInfo(int printerID, string ipaddress, string ipXAddress, ref int peripheralstatus)
        {
            DiscoveryDataService discoveryDataService = new DiscoveryDataService();
            string ipAddress = ipaddress;
            bool IsSecureHttp = true;
            if (String.IsNullOrEmpty(ipaddress))
            {
                ipAddress = ipXAddress;
            }
            if (!String.IsNullOrEmpty(ipAddress))
            {
                // The HTTPS check decides which scheme CardReaderInfo uses to reach the device.
                if (discoveryDataService.IsHttpsEnabled(ipAddress, true))
                {
                    IsSecureHttp = true;
                }
                else
                {
                    IsSecureHttp = false;
                }
                Device Device = new Device();
                Device.CardReaderInfo(printerID, ipAddress, IsSecureHttp, ref peripheralstatus);
            }
        }
        #region Create Device Tables Supporting Different Models

        /// <summary>
        /// A single string column, one row per console display line.
        /// </summary>
        private DataTable createConsoleTable()
		{
			DataTable dt = new DataTable(CONSOLE_TABLE);
			
			DataColumn dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "consoleLine";
			dt.Columns.Add(dc);
			
			return dt;
		}
		
		/// <summary>
		/// Six string columns, in the order getPrinterDetails fills them. The loop index picks the
		/// name.
		/// </summary>
		private DataTable createPaperTrayTable()
		{
			DataTable dt = new DataTable(PAPERTRAY_TABLE);
			for (int i=0; i<6; i++)
			{
				DataColumn dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				switch (i)
				{
					case 0:
						dc.ColumnName="tray"; break;
					case 1:
						dc.ColumnName="size"; break;
					case 2:
						dc.ColumnName="media"; break;
					case 3:
						dc.ColumnName="capacity"; break;
					case 4:
						dc.ColumnName="maxCapacity"; break;
					case 5:
						dc.ColumnName="icon"; break;
				}
				dt.Columns.Add(dc);
			}
			
			return dt;
		}
		
		/// <summary>
		/// Paper types not listed fall back to the SDE_UNKNOWN1 text.
		/// </summary>
		public string getSizeString(String LangID, ePaperTypes paperType)
		{
			String temp = LangObject.getString( LangID, "SDE_UNKNOWN1" );
			switch (paperType)
			{
				case ePaperTypes.A3:  
					temp = LangObject.getString( LangID, "SDE_A3" );
					break;
				case ePaperTypes.A4: 
					temp = LangObject.getString( LangID, "SDE_A4" );
					break;
				case ePaperTypes.A5: 
					temp = LangObject.getString( LangID, "SDE_A5" );
					break;
				case ePaperTypes.A6: 
					temp = LangObject.getString( LangID, "SDE_A6" );
					break;
				case ePaperTypes.B4_JIS_B4: 
					temp = LangObject.getString( LangID, "SDE_B4_JIS" );
					break;
				case ePaperTypes.B5_ISO_B5: 
					temp = LangObject.getString( LangID, "SDE_B5_ISO" );
					break;
				case ePaperTypes.B5_JIS_B5: 
					temp = LangObject.getString( LangID, "SDE_B5_JIS" );
					break;
				case ePaperTypes.B6_JIS_B6: 
					temp = LangObject.getString( LangID, "SDE_B6_JIS" );
					break;
				case ePaperTypes.C5: 
					temp = LangObject.getString( LangID, "SDE_C5" );
					break;
				case ePaperTypes.COM_10: 
					temp = LangObject.getString( LangID, "SDE_COM_10" );
					break;
				case ePaperTypes.DL: 
					temp = LangObject.getString( LangID, "SDE_DL" );
					break;
				case ePaperTypes.EXECUTIVE: 
					temp = LangObject.getString( LangID, "SDE_EXECUTIVE" );
					break;
				case ePaperTypes.FOLIO: 
					temp = LangObject.getString( LangID, "SDE_FOLIO" );
					break;
				case ePaperTypes.LEDGER_11: 
					temp = LangObject.getString( LangID, "SDE_LEDGER_11_X" );
					break;
				case ePaperTypes.LEGAL_85_x_14: 
					temp = LangObject.getString( LangID, "SDE_LEGAL_85_X" );
					break;
				case ePaperTypes.LETTER_85_x_11: 
					temp = LangObject.getString( LangID, "SDE_LETTER_85_X" );
					break;
				case ePaperTypes.MONARCH: 
					temp = LangObject.getString( LangID, "SDE_MONARCH" );
					break;
				case ePaperTypes.STATEMENT: 
					temp = LangObject.getString( LangID, "SDE_STATEMENT" );
					break;
				case ePaperTypes.PT_UNKNOWN: 
					temp = LangObject.getString( LangID, "SDE_UNKNOWN1" );
					break;
			}
			return temp;
		}
		/// <summary>
		/// Only inches and millimetres have a suffix. Any other unit yields "", so custom sizes
		/// print without a unit.
		/// </summary>
		public string getMediaUnitString(String LangID, eMediaUnit mediaUnit)
		{
			String temp = "";
			switch (mediaUnit)
			{
				case eMediaUnit.INCH:
					temp = LangObject.getString(LangID, "SDE_DQUOT");
					break;
				case eMediaUnit.MILLIMETER:
					temp = LangObject.getString(LangID, "SDE_MM");
					break;
			}
			return temp;
		}

		/// <summary>
		/// Unlisted levels keep the transparent "pixel_t" icon and the unknown text. SEVEN_TENTH is
		/// shown as half full.
		/// </summary>
		public void getTrayLevelIconAndString(String LangID, ePaperLevel paperLevel, out String icon, out String sLevel)
		{
			icon = "pixel_t";
			sLevel = LangObject.getString( LangID, "SDE_UNKNOWN1" );

			switch (paperLevel)
			{
				case ePaperLevel.FULL:
					icon = "gas_in_full";
					sLevel = LangObject.getString( LangID, "SDE_FULL2" );
					break;
				case ePaperLevel.THREE_QUARTER:
					icon = "gas_in_75p";
					sLevel = LangObject.getString( LangID, "SDE_75PCT_FULL" );
					break;
				case ePaperLevel.SEVEN_TENTH:
				case ePaperLevel.HALF:
					icon = "gas_in_50p";
					sLevel = LangObject.getString( LangID, "SDE_HALF_FULL" );
					break;
				case ePaperLevel.LOW:
					icon = "gas_in_25p";
					sLevel = LangObject.getString( LangID, "SDE_LOW" );
					break;
				case ePaperLevel.EMPTY:
					icon = "gas_in_empty";
					sLevel = LangObject.getString( LangID, "SDE_EMPTY" );
					break;
				// A missing tray combines the unknown text and the missing-tray text, as in
				// "<Unknown> / <Tray missing>".
				case ePaperLevel.MISSING:
					icon = "gas_unknown";
					sLevel = String.Format("{0} / {1}",LangObject.getString( LangID, "SDE_UNKNOWN1" ),LangObject.getString( LangID, "SDE_INPUT_TRAY_MISSING" ));
					break;
			}
		}
		
		/// <summary>
		/// Four string columns, in the order the output-bin rows are filled.
		/// </summary>
		private DataTable createOutputBinTable()
		{
			DataTable dt = new DataTable(OUTPUTBIN_TABLE);
			for (int i=0; i<4; i++)
			{
				DataColumn dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				switch ( i )
				{
					case 0:
						dc.ColumnName="bin"; break;
					case 1:
						dc.ColumnName="level"; break;
					case 2:
						dc.ColumnName="maxCapacity"; break;
					case 3:
						dc.ColumnName="icon"; break;
				}
				dt.Columns.Add(dc);
			}
			
			return dt;
		}
		
		/// <summary>
		/// Same mapping as trays, but with "gas_out" icons, SDE_FULL for full, and plain unknown
		/// text for a missing bin.
		/// </summary>
		private void getOutputBinIconAndString(String LangID, ePaperLevel paperLevel, out String icon, out String sLevel)
		{
			icon = "pixel_t";
			sLevel = LangObject.getString( LangID, "SDE_UNKNOWN1" );
			switch (paperLevel)
			{
				case ePaperLevel.FULL:
					icon = "gas_out_full";
					sLevel = LangObject.getString( LangID, "SDE_FULL" );
					break;
				case ePaperLevel.THREE_QUARTER:
					icon = "gas_out_75p";
					sLevel = LangObject.getString( LangID, "SDE_75PCT_FULL" );
					break;
				case ePaperLevel.SEVEN_TENTH:
				case ePaperLevel.HALF:
					icon = "gas_out_50p";
					sLevel = LangObject.getString( LangID, "SDE_HALF_FULL" );
					break;
				case ePaperLevel.LOW:
					icon = "gas_out_25p";
					sLevel = LangObject.getString( LangID, "SDE_LOW" );
					break;
				case ePaperLevel.EMPTY:
					icon = "gas_out_empty";
					sLevel = LangObject.getString( LangID, "SDE_EMPTY" );
					break;
				case ePaperLevel.MISSING:
					icon = "gas_unknown";
					sLevel = LangObject.getString( LangID, "SDE_UNKNOWN1" );
					break;
			}
		}

        /// <summary>
        /// Returns an empty HttpHttpsPorts, without querying the device, when neither address is
        /// given.
        /// </summary>
        public HttpHttpsPorts getHttpHttpsPortInfo(int printerID, String LangID, string ipAddress, string ipxAddress, string macAddress, string sysObjectID)
		{
			HttpHttpsPorts httpPorts = new HttpHttpsPorts();

			if ((ipAddress == null || ipAddress.Length == 0) &&
                (ipxAddress == null || ipxAddress.Length == 0))
                return httpPorts;

			Hashtable devices = new Hashtable();
			DiscoveryInfo DI = new DiscoveryInfo();
			DI.PrinterID = printerID;
			DI.IPAddress = ipAddress;
			DI.IPXAddress = ipxAddress;
			DI.MACAddr = macAddress;
			DI.SysObjID = sysObjectID;
			
			ArrayList deviceModels = new ArrayList();
			deviceModels.Add(DI);
			
			devices.Add(printerID,deviceModels);
            Int64 Reqinfo = 2199023255552L;

			Obrefen.CWW.Discovery.CXrxDeviceInfo DIF = Common.getDeviceInfo(GS);
			DIF.GetDeviceInfo(ref devices, Reqinfo ) ;
			// Called before Cleanup so the port answers are finished before the discovery object
			// is released.
			DIF.VerifyHttpHttpsIsComplete();
			DIF.Cleanup();

			deviceModels = (ArrayList)devices[printerID];

		    if (deviceModels == null)
		    {
		        return httpPorts;
		    }
            
            // If several HttpHttpsPorts answers come back, the last one wins. If none come back,
            // the empty default is returned.
            for ( int i=0; i<deviceModels.Count; i++ )
			{
				switch ( deviceModels[i].GetType().Name )
				{
					case "HttpHttpsPorts":
						httpPorts = (HttpHttpsPorts)deviceModels[i];
						break;
				}
			}

			return httpPorts;
		}
    
        /// <summary>
        /// Fills dsPrinterInfo with an interface table and a hardware protocol table when the
        /// device answers with them.
        /// </summary>
        public void getPrinterInfo(int printerID, String LangID, string ipAddress, string ipxAddress, string macAddress, string sysObjectID, out DataSet dsPrinterInfo, params bool[] useThreads )
		{
			dsPrinterInfo = new DataSet();

			Hashtable devices = new Hashtable();
			DiscoveryInfo DI = new DiscoveryInfo();
			DI.PrinterID = printerID;
			DI.IPAddress = ipAddress;
			DI.IPXAddress = ipxAddress;
			DI.MACAddr = macAddress;
			DI.SysObjID = sysObjectID;
			
			ArrayList deviceModels = new ArrayList();
			deviceModels.Add(DI);
			
			devices.Add(printerID,deviceModels);

			Int64 Reqinfo = 4198400L;

			Obrefen.CWW.Discovery.CXrxDeviceInfo DIF = Common.getDeviceInfo(GS);
			DIF.GetDeviceInfo(ref devices, Reqinfo);
			DIF.Cleanup();

			deviceModels = (ArrayList)devices[printerID];

			for ( int i=0; i<deviceModels.Count; i++ )
			{
				switch ( deviceModels[i].GetType().Name )
				{
					case "DiscoveryInfo":
						DiscoveryInfo DIM = (DiscoveryInfo)deviceModels[i];
						if ( (Obrefen.CWW.Discovery.CXrxDevStatus)DIM.Status == Obrefen.CWW.Discovery.CXrxDevStatus.OFFLINE )
						{
							// Both branches only leave the switch. An offline device simply yields
							// no further answers to render.
							break;
						}
						else
						{
						}
						break;

					case "NetworkInterfaceTable":
						Obrefen.CWW.Discovery.NetworkInterfaceTable NT = (Obrefen.CWW.Discovery.NetworkInterfaceTable)deviceModels[i];
						DataTable dtInterface = createInterfaceTable();
						foreach ( Obrefen.CWW.Discovery.NetworkInterfaceEntries intEntry in NT.NetworkInterfaces )
						{
							// Interfaces without a description are skipped.
							if ( intEntry.ifDescription != null && intEntry.ifDescription.Length > 0 )
							{
								DataRow dr = dtInterface.NewRow();
							
								dr["description"] = intEntry.ifDescription;
								// Speed is printed as stored, followed by the localized Mb/sec
								// unit.
								dr["speed"] = string.Format("{0} {1}", intEntry.ifSpeed.ToString(), LangObject.getString( LangID, "SDE_MBSEC" ));
								dtInterface.Rows.Add(dr);
							}
						}
						dsPrinterInfo.Tables.Add(dtInterface);
						break;

					case "PrinterChannelTable":

						Obrefen.CWW.Discovery.PrinterChannelTable PCN = (Obrefen.CWW.Discovery.PrinterChannelTable)deviceModels[i];
						DataTable dtHardwareProtocol = createHardwareProtocolTable();
						foreach ( Obrefen.CWW.Discovery.PrinterChannelEntry HWprint in PCN.ChannelEntriesHW )
						{
							DataRow dr = dtHardwareProtocol.NewRow();

							// OTHER channels show the device's own protocol version string instead
							// of a localized type name.
							if ( HWprint.prtChannelType == Obrefen.CWW.Discovery.eChannelType.OTHER )
							{
								dr["protocol"] = HWprint.prtChannelProtocolVersion;
							}
							else
							{
								dr["protocol"] = getProtocolString(LangID, HWprint.prtChannelType);
							}
							if ( HWprint.prtChannelState == Obrefen.CWW.Discovery.eChannelState.ENABLED )
								dr["enabled"] = LangObject.getString( LangID, "SDE_YES" );
							else
								dr["enabled"] = LangObject.getString( LangID, "SDE_NO" );

							dr["description"] = HWprint.prtChannelProtocolVersion;
							// Parameters are used only when both the information and the version
							// strings are non-empty. Otherwise the row shows the literal "[1]".
							if ( HWprint.prtChannelInformation != null && HWprint.prtChannelInformation.Length > 0 &&  !string.IsNullOrEmpty(HWprint.prtChannelProtocolVersion) )
								dr["parameters"] = HWprint.prtChannelInformation;
							else
								dr["parameters"] = "[" + 1 + "]";

							dtHardwareProtocol.Rows.Add(dr);
						}
						dsPrinterInfo.Tables.Add(dtHardwareProtocol);
						break;
				}
			}
		}

		/// <summary>
		/// Unlisted families, including any that reach default, return the "unidentified
		/// interpreter" text. XPCCL_PDL and PCL share one label.
		/// </summary>
		private string getLangFamilyString(String LangID, ePrtInterpreterLangFamily langFamily)
		{
			String temp = LangObject.getString( LangID, "SDE_UNIDENTIFIED_PDL_INTERPRETER" );
			switch(langFamily)
			{
				case ePrtInterpreterLangFamily.UNDEFINED:
					temp = LangObject.getString( LangID, "SDE_UNDEFINED_PDL_INTERPRETER" );
					break;
				case ePrtInterpreterLangFamily.UNIDENTIFIED:
					temp = LangObject.getString( LangID, "SDE_UNIDENTIFIED_PDL_INTERPRETER" );
					break;
				case ePrtInterpreterLangFamily.XPCCL_PDL:
					temp = LangObject.getString( LangID, "SDE_PRINTER_CONTROL_LANGUAGE" );
					break;
				case ePrtInterpreterLangFamily.AUTO:
					temp = LangObject.getString( LangID, "SDE_AUTOMATIC_PDL_SENSING" );
					break;
				case ePrtInterpreterLangFamily.DOD_C4:
					temp = LangObject.getString( LangID, "SDE_US_DOD_C4" );
					break;
				case ePrtInterpreterLangFamily.DOD_CALS1:
					temp = LangObject.getString( LangID, "SDE_US_DOD_CALS1" );
					break;
				case ePrtInterpreterLangFamily.DOD_CALS2:
					temp = LangObject.getString( LangID, "SDE_US_DOD_CALS2" );
					break;
				case ePrtInterpreterLangFamily.CPS:
					temp = LangObject.getString( LangID, "SDE_CANON_PRINT_SYSTEMS" );
					break;
				case ePrtInterpreterLangFamily.CCITTI:
					temp = LangObject.getString( LangID, "SDE_CCITT_INTERPRETER" );
					break;
				case ePrtInterpreterLangFamily.CGM:
					temp = LangObject.getString( LangID, "SDE_COMPUTER_GRAPHICS_METAFILE" );
					break;
				case ePrtInterpreterLangFamily.CODEV_IMAGE:
					temp = LangObject.getString( LangID, "SDE_MAGNUM_CODEV_IMAGE" );
					break;
				case ePrtInterpreterLangFamily.PCL_PJL:
					temp = LangObject.getString( LangID, "SDE_COMMON_PRINTER_ACCESS" );
					break;
				case ePrtInterpreterLangFamily.DDIS:
					temp = LangObject.getString( LangID, "SDE_DIGITAL_DOCUMENT_INTERCHANGE" );
					break;
				case ePrtInterpreterLangFamily.DIPL:
					temp = LangObject.getString( LangID, "SDE_DIGITAL_ANSICOMPLIANT_PRINTING" );
					break;
				case ePrtInterpreterLangFamily.HEX_DUMP:
					temp = LangObject.getString( LangID, "SDE_DIAGNOSTIC_HEX_DUMP" );
					break;
				case ePrtInterpreterLangFamily.DOC_OPTION:
					temp = LangObject.getString( LangID, "SDE_DOCUMENT_OPTION_COMMANDS" );
					break;
				case ePrtInterpreterLangFamily.IBM_DSCOMPATIBLE:
					temp = LangObject.getString( LangID, "SDE_DATA_STREAM_COMPATIBLE" );
					break;
				case ePrtInterpreterLangFamily.EPPLI:
					temp = LangObject.getString( LangID, "SDE_EPSON_INTERPRETER" );
					break;
				case ePrtInterpreterLangFamily.EPSON_PDL:
					temp = LangObject.getString( LangID, "SDE_EPSONS_ESCAPEP_PDL" );
					break;
				case ePrtInterpreterLangFamily.XPCGL_PDL:
					temp = LangObject.getString( LangID, "SDE_EXTENDED_COMMAND_LANGUAGE" );
					break;
				case ePrtInterpreterLangFamily.FUJITSU_PL:
					temp = LangObject.getString( LangID, "SDE_FUJITSU_PRINTER_LANGUAGE" );
					break;
				case ePrtInterpreterLangFamily.HPGL:
					temp = LangObject.getString( LangID, "SDE_HEWLETTPACKARD_GRAPHICS_LANGUAGE" );
					break;
				case ePrtInterpreterLangFamily.IDP:
					temp = LangObject.getString( LangID, "SDE_IMAGING_DEVICE_PROTOCOL" );
					break;
				case ePrtInterpreterLangFamily.IMAGECX:
					temp = LangObject.getString( LangID, "SDE_PRINTRONIX_CORP_INTERPRETER" );
					break;
				case ePrtInterpreterLangFamily.IPD:
					temp = LangObject.getString( LangID, "SDE_IMPRESS_PAGE_DESCRIPTION" );
					break;
				case ePrtInterpreterLangFamily.IPL:
					temp = LangObject.getString( LangID, "SDE_INTERMEC_PRINTER_LANGUAGE" );
					break;
				case ePrtInterpreterLangFamily.XIP:
					temp = LangObject.getString( LangID, "SDE_OBREFEN_INTERPRESS_INTERPRETER" );
					break;
				case ePrtInterpreterLangFamily.IPDS:
					temp = LangObject.getString( LangID, "SDE_INTELLIGENT_PRINTER_DATA" );
					break;
				case ePrtInterpreterLangFamily.ISO6429I:
					temp = LangObject.getString( LangID, "SDE_ISO_6429COMPLIANT_INTERPRETER" );
					break;
				case ePrtInterpreterLangFamily.JPEG:
					temp = LangObject.getString( LangID, "SDE_JOINT_PHOTOGRAPHIC_EXPERTS" );
					break;
				case ePrtInterpreterLangFamily.MLD:
					temp = LangObject.getString( LangID, "SDE_LINE_CONDITIONED_DATA" );
					break;
				case ePrtInterpreterLangFamily.LJ4I:
					temp = LangObject.getString( LangID, "SDE_TRADITIONAL_LINE_PRINTER" );
					break;
				case ePrtInterpreterLangFamily.OL400A:
					temp = LangObject.getString( LangID, "SDE_LINEMATRIX_PRINTER_INTERPRETER" );
					break;
				case ePrtInterpreterLangFamily.LBP_IP:
					temp = LangObject.getString( LangID, "SDE_LBP_IMAGE_PROCESSING" );
					break;
				case ePrtInterpreterLangFamily.EDECPCLII:
					temp = LangObject.getString( LangID, "SDE_EARLY_DECPPL3_INTERPRETER" );
					break;
				case ePrtInterpreterLangFamily.MODCA:
					temp = LangObject.getString( LangID, "SDE_MIXED_OBJECT_DOCUMENT" );
					break;
				case ePrtInterpreterLangFamily.NECSERPRT:
					temp = LangObject.getString( LangID, "SDE_NEC_SERIAL_PRINTER" );
					break;
				case ePrtInterpreterLangFamily.DOD_NIRS:
					temp = LangObject.getString( LangID, "SDE_US_DOD_NIRS" );
					break;
				case ePrtInterpreterLangFamily.NPA_STAT:
					temp = LangObject.getString( LangID, "SDE_NETWORK_PRINTER_ALLIANCE" );
					break;
				case ePrtInterpreterLangFamily.NECLPRT:
					temp = LangObject.getString( LangID, "SDE_NEC_PAGE_PRINTER" );
					break;
				case ePrtInterpreterLangFamily.PAGE_PRINTERADV:
					temp = LangObject.getString( LangID, "SDE_PAGE_PRINTER_ADVANCED" );
					break;
				case ePrtInterpreterLangFamily.PCL:
					temp = LangObject.getString( LangID, "SDE_PRINTER_CONTROL_LANGUAGE" );
					break;
				case ePrtInterpreterLangFamily.PCLXL:
					temp = LangObject.getString( LangID, "SDE_EXTENDED_PRINTER_CONTROL" );
					break;
				case ePrtInterpreterLangFamily.PDF:
					temp = LangObject.getString( LangID, "SDE_PORTABLE_DOCUMENT_FORMAT" );
					break;
				case ePrtInterpreterLangFamily.PDSI:
					temp = LangObject.getString( LangID, "SDE_PDS_INTERPRETER" );
					break;
				case ePrtInterpreterLangFamily.DOTMATR:
					temp = LangObject.getString( LangID, "SDE_DOT_MATRIX_PRINTER" );
					break;
				case ePrtInterpreterLangFamily.PJL:
					temp = LangObject.getString( LangID, "SDE_PERIPHERAL_JOB_LANGUAGE" );
					break;
				case ePrtInterpreterLangFamily.PDI:
					temp = LangObject.getString( LangID, "SDE_PERSONAL_PRINTER_DATA" );
					break;
				case ePrtInterpreterLangFamily.PRESCRIBE_PAGE_DESCRIPTION:
					temp = LangObject.getString( LangID, "SDE_PRESCRIBE_PAGE_DESCRIPTION" );
					break;
				case ePrtInterpreterLangFamily.PS:
					temp = LangObject.getString( LangID, "SDE_POSTSCRIPT_TM_LANGUAGE" );
					break;
				case ePrtInterpreterLangFamily.POSTSCRIPT_LANGUAGE_INTERPRETER:
					temp = LangObject.getString( LangID, "SDE_POSTSCRIPT_LANGUAGE_INTERPRETER" );
					break;
				case ePrtInterpreterLangFamily.PQIL:
					temp = LangObject.getString( LangID, "SDE_QUIC_QUALITY_INFORMATION" );
					break;
				case ePrtInterpreterLangFamily.REGIS:
					temp = LangObject.getString( LangID, "SDE_REMOTE_GRAPHICS_INSTRUCTION" );
					break;
				case ePrtInterpreterLangFamily.RICOH_PAGE_DESCRIPTION:
					temp = LangObject.getString( LangID, "SDE_RICOH_PAGE_DESCRIPTION" );
					break;
				case ePrtInterpreterLangFamily.SCS:
					temp = LangObject.getString( LangID, "SDE_SNA_CHARACTER_STRING" );
					break;
				case ePrtInterpreterLangFamily.SIMPLE_TEXT:
					temp = LangObject.getString( LangID, "SDE_SIMPLE_TEXT_INTERPRETER" );
					break;
				case ePrtInterpreterLangFamily.SJIS:
					temp = LangObject.getString( LangID, "SDE_ISO_10180COMPLIANT_STANDARD" );
					break;
				case ePrtInterpreterLangFamily.TEKTI:
					temp = LangObject.getString( LangID, "SDE_TEKTRONIX_CORP_INTERPRETER" );
					break;
				case ePrtInterpreterLangFamily.TIFF:
					temp = LangObject.getString( LangID, "SDE_TAGGED_IMAGE_FILE" );
					break;
				case ePrtInterpreterLangFamily.TIPSI:
					temp = LangObject.getString( LangID, "SDE_TRANSPORT_INDEPENDENT_PRINTER" );
					break;
				case ePrtInterpreterLangFamily.UBII_X_IV:
					temp = LangObject.getString( LangID, "SDE_UNITED_BARCODE_INDUSTRIES1" );
					break;
				case ePrtInterpreterLangFamily.UBII:
					temp = LangObject.getString( LangID, "SDE_UNITED_BARCODE_INDUSTRIES" );
					break;
				case ePrtInterpreterLangFamily.WPS:
					temp = LangObject.getString( LangID, "SDE_WINDOWS_PRINTING_SYSTEM" );
					break;
				case ePrtInterpreterLangFamily.XES:
					temp = LangObject.getString( LangID, "SDE_OBREFEN_ESCAPE_SEQUENCES" );
					break;
				case ePrtInterpreterLangFamily.XJCL:
					temp = LangObject.getString( LangID, "SDE_OBREFEN_JOB_CONTROL" );
					break;
				default:
					return temp;
			}
			return temp;
		}
		
		/// <summary>
		/// Unlisted channel types fall back to SDE_UNKNOWN. SMTP is a fixed literal and is not
		/// localized.
		/// </summary>
		private string getProtocolString(String LangID, eChannelType channelType)
		{
			String temp = LangObject.getString( LangID, "SDE_UNKNOWN" );
			switch (channelType)
			{
				case eChannelType.OTHER:
					temp = LangObject.getString(LangID, "SDE_OTHER1"); break;
				case eChannelType.SERIALPORT:
					temp = LangObject.getString(LangID, "SDE_SERIAL_PORT");	break;
				case eChannelType.PARALLELPORT:
					temp = LangObject.getString(LangID, "SDE_PARALLEL_PORT"); break;
				case eChannelType.IEEE1284:
					temp = LangObject.getString(LangID, "SDE_IEEE_1284_PARALLEL"); break;
				case eChannelType.SCSIPORT:
					temp = LangObject.getString(LangID, "SDE_SCSI_PORT"); break;
				case eChannelType.APPLETALK:
					temp = LangObject.getString(LangID, "SDE_APPLETALK_PRINTER_ACCESS"); break;
				case eChannelType.LPD:
					temp = LangObject.getString(LangID, "SDE_LPD_SERVER"); break;
				case eChannelType.NETWORK_PROTOCOL:
					temp = LangObject.getString(LangID, "SDE_NETWARE_REMOTE_PRINTER"); break;
				case eChannelType.NETWORK_PRINTSERVER_PROTOCOL:
					temp = LangObject.getString(LangID, "SDE_NETWARE_PRINT_SERVER"); break;
				case eChannelType.PORT9100:
					temp = LangObject.getString(LangID, "SDE_PORT_9100"); break;
				case eChannelType.APP_SOCKET:
					temp = LangObject.getString(LangID, "SDE_APP_SOCKET"); break;
				case eChannelType.FTP:
					temp = LangObject.getString(LangID, "SDE_FTP"); break;
				case eChannelType.TFTP:
					temp = LangObject.getString(LangID, "SDE_TFTP"); break;
				case eChannelType.DLCLLCPORT:
					temp = LangObject.getString(LangID, "SDE_DLCLLC_PORT"); break;
				case eChannelType.IBM3270:
					temp = LangObject.getString(LangID, "SDE_IBM_3270"); break;
				case eChannelType.IBM5520:
					temp = LangObject.getString(LangID, "SDE_IBM_5250"); break;
				case eChannelType.FAX:
					temp = LangObject.getString(LangID, "SDE_FAX"); break;
				case eChannelType.IEEE1394:
					temp = LangObject.getString(LangID, "SDE_IEEE_1394"); break;
				case eChannelType.TCP:
					temp = LangObject.getString(LangID, "SDE_TCP_TRANSPORT"); break;
				case eChannelType.TCPPORT:
					temp = LangObject.getString(LangID, "SDE_TCP_PORT_170"); break;
				case eChannelType.DCERPC:
					temp = LangObject.getString(LangID, "SDE_DCE_REMOTE_PROC"); break;
				case eChannelType.ONCRPC:
					temp = LangObject.getString(LangID, "SDE_ONC_REMOTE_PROC"); break;
				case eChannelType.MICROSFT:
					temp = LangObject.getString(LangID, "SDE_MICROSOFT_OLE"); break;
				case eChannelType.NAMEDPIPE:
					temp = LangObject.getString(LangID, "SDE_NAMED_PIPE"); break;
				case eChannelType.PCPRINT:
					temp = LangObject.getString(LangID, "SDE_PC_PRINT"); break;
				case eChannelType.SERVER:
					temp = LangObject.getString(LangID, "SDE_SERVER_MESSAGE_BLOCK"); break;
				case eChannelType.PSM:
					temp = LangObject.getString(LangID, "SDE_PRINTING_SYSTEMS_MANAGER"); break;
				case eChannelType.MSDLL:
					temp = LangObject.getString(LangID, "SDE_MICROSOFT_DLL_API"); break;
				case eChannelType.MSVXD:
					temp = LangObject.getString(LangID, "SDE_MICROSOFT_VXD_API"); break;
				case eChannelType.SOM:
					temp = LangObject.getString(LangID, "SDE_SYSTEM_OBJECT_MANAGER"); break;
				case eChannelType.DEC_LAT:
					temp = LangObject.getString(LangID, "SDE_DEC_LAT"); break;
				case eChannelType.NPAP:
					temp = LangObject.getString(LangID, "SDE_NPAP"); break;
				case eChannelType.USB:
					temp = LangObject.getString(LangID, "SDE_UNIVERSAL_SERIAL_BUS"); break;
				case eChannelType.IRDA:
					temp = LangObject.getString(LangID, "SDE_INFRARED_DATA_ASSOC"); break;
				case eChannelType.INTERNET_PRINTING:
					temp = LangObject.getString(LangID, "SDE_PRINTXCHANGE"); break;
				case eChannelType.RAW_TCPIP:
					temp = LangObject.getString(LangID, "SDE_RAW_TCP_PORT"); break;
				case eChannelType.BIDIRECTION_TCPIP:
					temp = LangObject.getString(LangID, "SDE_BIDIRECTIONAL_TCP_PORT"); break;
				case eChannelType.UNIVERSAL_NETWORK_PRINTING:
					temp = LangObject.getString(LangID, "SDE_UNIVERSAL_NETWORK_PRINTING"); break;
				case eChannelType.APPLETALK_DATASTREAM:
					temp = LangObject.getString(LangID, "SDE_APPLETALK_DATA_STREAM"); break;
				case eChannelType.SPX:
					temp = LangObject.getString(LangID, "SDE_SEQUENCED_PACKET_EXCHANGE"); break;
				case eChannelType.SOAP:
					temp = LangObject.getString(LangID, "SDE_HTTP_PORT"); break;
				case eChannelType.NDPS:
					temp = LangObject.getString(LangID, "SDE_NDPS"); break;
				case eChannelType.IPP:
					temp = LangObject.getString(LangID, "SDE_INTERNET_PRINTING_PROTOCOL"); break;
				case eChannelType.SMTP:
					temp = "SMTP"; break;
				case eChannelType.WSPRINT:
					temp = LangObject.getString(LangID, "SDE_WSPRINT_SERVICE"); break;

			}
			
			return temp;
		}
	
		/// <summary>
		/// Same columns as the hardware protocol table. Only the table name differs.
		/// </summary>
		private DataTable createProtocolTable()
		{
			DataTable dt = new DataTable(PROTOCOL_TABLE);

			for (int i=0; i<5; i++)
			{
				DataColumn dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				switch ( i )
				{
					case 0:
						dc.ColumnName="protocol"; break;
					case 1:
						dc.ColumnName="desc"; break;
					case 2:
						dc.ColumnName="description"; break;
					case 3:
						dc.ColumnName="parameters"; break;
					case 4:
						dc.ColumnName="enabled"; break;
				}
				dt.Columns.Add(dc);
			}
			return dt;
		}

		/// <summary>
		/// getPrinterInfo fills protocol, enabled, description and parameters. "desc" stays DBNull.
		/// </summary>
		private DataTable createHardwareProtocolTable()
		{
			DataTable dt = new DataTable(HARDWARE_PROTOCOL_TABLE);

			for (int i=0; i<5; i++)
			{
				DataColumn dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				switch ( i )
				{
					case 0:
						dc.ColumnName="protocol"; break;
					case 1:
						dc.ColumnName="desc"; break;
					case 2:
						dc.ColumnName="description"; break;
					case 3:
						dc.ColumnName="parameters"; break;
					case 4:
						dc.ColumnName="enabled"; break;
				}
				dt.Columns.Add(dc);
			}
			return dt;
		}
		
		/// <summary>
		/// Four string columns for interpreter rows.
		/// </summary>
		private DataTable createPrinterInterpreterTable()
		{
			DataTable dt = new DataTable(AVAILABLE_PDL_TABLE);

			for (int i=0; i<4; i++)
			{
				DataColumn dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				switch ( i )
				{
					case 0:
						dc.ColumnName="description"; break;
					case 1:
						dc.ColumnName="level"; break;
					case 2:
						dc.ColumnName="version"; break;
					case 3:
						dc.ColumnName="interpreterversion"; break;
				}
				dt.Columns.Add(dc);
			}
			return dt;
		}
		
		private DataTable createInterfaceTable()
		{
			DataTable dt = new DataTable(INTERFACE_TABLE);

			for (int i=0; i<2; i++)
			{
				DataColumn dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				switch ( i )
				{
					case 0:
						dc.ColumnName="description"; break;
					case 1:
						dc.ColumnName="speed"; break;
				}
				dt.Columns.Add(dc);
			}
			
			return dt;
		}
	
		/// <summary>
		/// Three string columns: number, type and name.
		/// </summary>
		private DataTable createPortsTable()
		{
			DataTable dt = new DataTable(PORTS_TABLE);
			
			for ( int i=0; i<3; i++ )
			{
				DataColumn dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				switch ( i )
				{
					case 0:
						dc.ColumnName="number"; break;
					case 1:
						dc.ColumnName="type"; break;
					case 2:
						dc.ColumnName="name"; break;
				}
				dt.Columns.Add(dc);
			}
			
			return dt;
		}
		
		/// <summary>
		/// Fills dsPrinterUsage with one usage table for each DetailedVolumeAndUsageTable answer.
		/// </summary>
		public void getPrinterUsage(int printerID, String LangID, string ipAddress, string ipxAddress, string macAddress, string sysObjectID, out DataSet dsPrinterUsage )
		{
			dsPrinterUsage = new DataSet();

			Hashtable devices = new Hashtable();
			DiscoveryInfo DI = new DiscoveryInfo();
			DI.PrinterID = printerID;
			DI.IPAddress = ipAddress;
			DI.IPXAddress = ipxAddress;
			DI.MACAddr = macAddress;
			DI.SysObjID = sysObjectID;
			
			ArrayList deviceModels = new ArrayList();
			deviceModels.Add(DI);
			
			devices.Add(printerID,deviceModels);

			Int64 Reqinfo = 16L;

			Obrefen.CWW.Discovery.CXrxDeviceInfo DIF = Common.getDeviceInfo(GS);
			DIF.GetDeviceInfo(ref devices, Reqinfo ) ;
			DIF.Cleanup();

			deviceModels = (ArrayList)devices[printerID];
			
			for ( int i=0; i<deviceModels.Count; i++ )
			{
				switch ( deviceModels[i].GetType().Name )
				{
					case "DiscoveryInfo":
						DiscoveryInfo DIM = (DiscoveryInfo)deviceModels[i];
						if ( (Obrefen.CWW.Discovery.CXrxDevStatus)DIM.Status == Obrefen.CWW.Discovery.CXrxDevStatus.OFFLINE )
						{
						}
						else
						{
						}
						break;
					case "DetailedVolumeAndUsageTable":
						Obrefen.CWW.Discovery.DetailedVolumeAndUsageTable DVU = (Obrefen.CWW.Discovery.DetailedVolumeAndUsageTable)deviceModels[i];
						DataTable dtUsage = createUsageTable();
						foreach( Obrefen.CWW.Discovery.DetailedUsagecounterEntry dvuEntry in DVU.dvtEntries )
						{
							// Counters without a key are dropped.
							if( dvuEntry.key != null && dvuEntry.key.Length > 0 )
							{
								DataRow dr = dtUsage.NewRow();
								dr["desc"] = dvuEntry.key;
								dr["count"] = dvuEntry.val;
								// The unit enum is passed as its int value to the unit-text
								// lookup.
								dr["unit"] = getMarkerUnitString(LangID, (int)dvuEntry.unit); 
								dtUsage.Rows.Add(dr);
							}
						}
						dsPrinterUsage.Tables.Add(dtUsage);
						break;
					default:
						break;
				}
			}
		}
	
		private DataTable createServicesTable()
		{
			DataTable dt = new DataTable(SERVICES_TABLE);

			for (int i=0; i<3; i++)
			{
				DataColumn dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				switch ( i )
				{
					case 0:
						dc.ColumnName="name"; break;
					case 1:
						dc.ColumnName="configured"; break;
					case 2:
						dc.ColumnName="status"; break;
				}
				dt.Columns.Add(dc);
			}
			
			return dt;
		}

		/// <summary>
		/// "count" is Int64 so counter values sort and sum as numbers. The other two columns are
		/// strings.
		/// </summary>
		private DataTable createUsageTable()
		{
			DataTable dt = new DataTable(USAGE_TABLE);

			for (int i=0; i<3; i++)
			{
				DataColumn dc = new DataColumn();
				dc.DataType = System.Type.GetType("System.String");
				switch ( i )
				{
					case 0:
						dc.ColumnName="desc"; break;
					case 1:
						// Replaces the String type set above before the column is added.
						dc.DataType = System.Type.GetType("System.Int64");
						dc.ColumnName="count"; break;
					case 2:
						dc.ColumnName="unit"; break;
				}
				dt.Columns.Add(dc);
			}
			
			return dt;
		}
		
		public string getPrinterURL(int printerID)
		{
			bool bHttps;
			string ipAddress = determineHttpHostnameAndPort(printerID, out bHttps);
			if (ipAddress.Length > 0)
			{
				if (bHttps)
					ipAddress = "https://" + ipAddress;
				else
					ipAddress = "http://" + ipAddress;
			}

			return ipAddress;
		}
		/// <summary>
		/// Only text that parses as an IPv6 address gets brackets, for example "fe80::1" becomes
		/// "[fe80::1]". Host names and IPv4 text come back unchanged.
		/// </summary>
		public string formatIPV6Address( string strIPAddress )
		{
			IPAddress ipAddress;
			IPAddress.TryParse( strIPAddress, out ipAddress );
			if( ipAddress != null && ipAddress.AddressFamily == AddressFamily.InterNetworkV6 )
			{
				strIPAddress = "[" + strIPAddress +"]"; 
				return strIPAddress;
			} 
			return strIPAddress;
		}
		/// <summary>
		/// Picks the host, either the DNS name or the IP, and a port. HTTPS is preferred, and
		/// bHttps is set to match the port returned.
		/// </summary>
		public string determineHttpHostnameAndPort(int printerID, out bool bHttps)
		{
			bHttps = false;
			DeviceDB deviceDB = new DeviceDB(GS.Dsn);
			Device D = new Device(GS);

			// Get the print engine IP address
			string ipAddress = deviceDB.getDeviceIPAddressByPrinterID( printerID );
			// Keeps the raw IP for the configuration lookup even if hostname later becomes a DNS
			// name.
			string reqIPForContents = ipAddress;

			// Get the print engine hostname
			string hostname = ipAddress;
			// The DNS name replaces the IP only when gs_useDNS is on and the name resolves to at
			// least one address.
			if (GS.gs_useDNS)
			{
				// Get the print engine hostname from the database
				string dnsName = D.getDeviceDNSName(printerID);
				if (dnsName != null && dnsName.Length > 0)
				{
					try
					{
						IPHostEntry ihost = Dns.GetHostEntry(dnsName);
						if (ihost.AddressList.Length > 0 && ihost.AddressList[0] != null)
						{
							hostname = dnsName;
						}
					}
					catch (ArgumentException ex)
					{
						ErrorLog.getInstance().logInfo(ex.Message);
					}
					catch (SocketException ex)
					{
						ErrorLog.getInstance().logInfo(ex.Message);
					}
				}
			}

			if (hostname == null || hostname.Length == 0)
			{
				if (ipAddress != null && ipAddress.Length > 0)
					hostname = ipAddress;
				else
					return "";
			}
            // From here on, a Device built without GS is used for the configuration and port
            // lookups.
            D = new Device();

            HttpConfiguration httpConfig = D.GetHttpConfiguration(reqIPForContents);

			bool httpsPing = false;
			// HTTPS is probed first, with a 2000 ms timeout, and only when it is enabled with a
			// positive port. Any status other than 3640 counts as answering.
			if (httpConfig.HttpsEnabled && httpConfig.httpsPort > 0)
			{
				int httpStatus = PingClient.pingSSLWebserver(ipAddress, 2000,httpConfig.httpsPort);
				if (httpStatus != 3640)
				{
					httpsPing = true;
				}
			}

			bool httpPing = false;
			// HTTP is probed only when HTTPS did not answer.
			if (!httpsPing)
			{
				if (httpConfig.HttpEnabled && httpConfig.httpPort > 0)
				{
					int httpStatus = PingClient.pingWebserver(ipAddress, 2000,httpConfig.httpPort);
					if (httpStatus != 3640)
					{
						httpPing = true;
					}
				}
			}
			// When neither probe answered, the ports are asked from the device again, replacing
			// the stored configuration.
			if (!httpsPing && !httpPing)
			{
				httpConfig = D.GetHttpPortFromDevice(ipAddress);
			}
			// Add IPv6 brackets to the host name
			hostname = formatIPV6Address(hostname);
			// Any positive HTTPS port in the final configuration is chosen, even if that port did
			// not answer the probe.
			if (httpConfig.httpsPort > 0)
			{
				bHttps = true;
				return string.Format("{0}:{1}", hostname, httpConfig.httpsPort); 
			}
			else if (httpConfig.httpPort > 0)
				return hostname + ":" + httpConfig.httpPort;
			else
				return "";
		}

		/// <summary>
		/// Returns an empty string when the lookup throws InvalidOperationException. Other
		/// exceptions reach the caller.
		/// </summary>
		public string GetDeviceImageURL(string sysObjectID)
		{
			try
			{
				DeviceDB DB = new DeviceDB(GS.DiscoDsn);
				return DB.GetDeviceImageURL(sysObjectID);
			}
			catch (InvalidOperationException ex)
			{
				ErrorLog.getInstance().logError("Error in CWWLib.DisplayDevice.GetDeviceImageURL", ex);
				return string.Empty;
			}
		}

		#endregion
	}
}
