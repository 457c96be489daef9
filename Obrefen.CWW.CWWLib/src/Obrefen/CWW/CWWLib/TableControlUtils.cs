/*
 * Turns raw database column values into localized display text for table filter choices, turns a
 * chosen display text back into the stored value, and maps report, status and rule codes to
 * language string ids. ConvertFilterValuesToDisplayValues reads the first column of each row from
 * a reader and normalizes it per column. It then translates it through LanguageDictionary and the
 * Common, Finishing and task helpers, and collects display-to-raw pairs in a SortedList keyed by
 * display text. ConvertDisplayValueToFilterValue reverses this for one display string, mapping
 * yes/no/unknown, registration status, device type and language names back to stored codes.
 * RuleBehaviorConvert is shared: the filter conversion calls it to turn a combined behavior and
 * match value into a string id, which it then localizes. Every conversion is static and keeps no
 * state between calls; the language dictionary and language id are passed in on each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using System.Resources;
using System.Web;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.Net.Mdt;
using MethodSettingsService = Obrefen.CWW.DiscoveryDb.Services.MethodSettingsService;
using Obrefen.CWW.CWWLib.AndroidUpgrade;
using Obrefen.CWW.CWWLib.PrinterClone;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// The constructors are the only instance members; every conversion below is static and cannot
	/// reach instance state inherited from Base.
	/// </summary>
	public class TableControlUtils:Base
	{
		#region constructors

		/// <summary>
		/// Marked obsolete so callers get a compiler warning steering them to the overload that
		/// passes GlobalSettings on to Base.
		/// </summary>
		[Obsolete("Don't use TableControlUtils(); use TableControlUtils( GlobalSettings GS ) instead")]
		public TableControlUtils()
		{
		}

		/// <summary>
		/// Hands GlobalSettings straight to the Base constructor; this class adds no fields of its
		/// own.
		/// </summary>
		public TableControlUtils( GlobalSettings GS ) : base(GS)
		{
		}

		#endregion

		/// <summary>
		/// Converts the values from a DataReader into display values and 
		/// and puts the values in a SortedList where the display value is the key
		/// and the actual value is the value
		/// </summary>
		/// <param name="column">Column name</param>
		/// <param name="myReader">DataReader</param>
		/// <returns>SortedList of filter remove choices</returns>
		public static SortedList ConvertFilterValuesToDisplayValues( string column, IDataReader myReader, LanguageDictionary LangObject, string LangID )
		{
			// make a filter remove choice sorted list
			SortedList retSL = new SortedList();
			// Set once the first empty value has been handled, so a column with many empty rows
			// yields at most one placeholder entry rather than one per row.
			bool noneFound = false;  // variable to track if the entire column is empty

			// Raw value for the current row after per-column normalization; it becomes the
			// SortedList value and can differ from what the reader returned, for example with
			// single quotes doubled.
			string _Value = "";
			// Declared outside the loop, so it keeps the previous row's text whenever a switch
			// case below leaves it unassigned, such as when a parse failure is only logged.
			string _DisplayValue = "";
			// A null reader yields an empty list. Only column 0 of each row is read, except in the
			// cases that fetch a column by name.
			while (myReader != null && myReader.Read())
			{
				// For these flag columns a null becomes empty, which sends the row to the
				// empty-value branch. Any other value is forced through Convert.ToInt32, so a
				// boolean true is stored as "1" and false as "0".
				if (column == "p_ipAddressChanged"  || column == "q_shared" || column == "q_published" || column == "q_accounting" || column == "c_XrxAcctAgent" || column == "ps_InGroup")
				{
					if (myReader.IsDBNull(0))
					{
						_Value = "";
					}
					else
					{
						_Value = Convert.ToInt32( myReader.GetValue( 0 )).ToString();
					}
				}
				else if (column == CUE_PROP.DevCapHttpsConfigured)
				{
					if (myReader.IsDBNull(0))
					{
						_Value = "0";
					}
					else
					{
						_Value = Convert.ToInt32( myReader.GetValue( 0 ) ).ToString();
					}
				}
				else if (column == CUE_PROP.Dev802Dot1xConfigured)
				{
					if (myReader.IsDBNull(0))
					{
						_Value = "0";
					}
					else
					{
						_Value = Convert.ToInt32(myReader.GetValue(0)).ToString();
					}
				}
				else if (column == CUE_PROP.DevCapLastCertificateOperationId)
				{
					if (myReader.IsDBNull(0))
					{
						_Value = "0";
					}
					else
					{
						_Value = Convert.ToInt32(myReader.GetValue(0)).ToString();
					}
				}
				else if (column == CUE_PROP.DevCapLast802Dot1xCertificateOperationId)
				{
					if (myReader.IsDBNull(0))
					{
						_Value = "0";
					}
					else
					{
						_Value = Convert.ToInt32(myReader.GetValue(0)).ToString();
					}
				}
				//do not convert to display values, these values were already converted to display values before into
				//db
				else if (column == CUE_PROP.DevCapSerialNumber || column == CUE_PROP.DevInfoIpGateway || column == CUE_PROP.DevInfoFaxDescr || column == CUE_PROP.DevInfoScannerDescr
					|| column == CUE_PROP.DevInfoCustomerAssetNumber || column == CUE_PROP.DevInfoObrefenAssetNumber)
				{
					// A null is replaced by the localized unknown text, which is not empty, so
					// missing values are listed under that text. These columns are not in the
					// switch, so the default case shows the text as is.
					if (myReader.IsDBNull(0))
					{
						_Value = LangObject.getString(LangID, "SDE_UNKNOWN");
					}
					else
					{
						// Single quotes are doubled, so a stored O'Neil becomes O''Neil in both
						// the value and, through the default case, the display key.
						_Value = myReader.GetValue(0).ToString().Replace("'", "''");
					}
				}
				else
				{
					// A DBNull reads as an empty string here, which sends the row to the
					// empty-value branch; quotes are doubled as above.
					_Value = myReader.GetValue(0).ToString().Replace("'", "''");
				}

				// do not include empty fields
				if (_Value == "" || _Value.StartsWith("\0"))
				{
					// For this column an empty value is not a placeholder; it is shown as the
					// localized false text, with the empty string as its value.
					if (column == CUE_PROP.BniId)
					{
						_DisplayValue = Common.getStringForBool(LangObject, LangID, false);
						retSL.Add(_DisplayValue, _Value);
					}
					else
					{
						if (noneFound == false)
						{
							string item = "";
							// The listed rule, color and polling columns get an empty-string
							// placeholder key; every other column, the low toner column included,
							// gets a dash.
							if ((column != CUE_PROP.ColorMode && column != CUE_PROP.OneSidedSelected && column != CUE_PROP.AllowSpecifiedSubmissionTimes && column != CUE_PROP.AllowSpecifiedDocumentTypes && column != CUE_PROP.AllowSpecifiedCustomerGroups && column != CUE_PROP.PollingServicePop3Host && column != CUE_PROP.PollingServicePop3Enabled && column != CUE_PROP.PollingServiceHttpStatus && column != CUE_PROP.PollingServiceHttpsStatus && column != CUE_PROP.PollingServiceImageOverwriteFull && column != CUE_PROP.PollingServiceImageOverwriteImmediate && column != CUE_PROP.PollingServiceImageOverwriteStandard && column != CUE_PROP.PollingServiceAuthentication)
									|| column == CUE_PROP.DevDisplayLowTonerWarningMessages)
							{
								item = "-";
							}
							// The guard keeps Add from throwing when an earlier row already
							// produced the same key.
							if (retSL.IndexOfKey(item) == -1)
								retSL.Add(item, _Value);
							noneFound = true;
						}
					}
				}
				else
				{
					// Non-empty values are translated per column. The numeric parses below throw
					// out of the whole method on text that is not a number, unless the case has
					// its own catch.
					switch (column)
					{
						case CUE_PROP.PollingServiceHttpStatus:
						case CUE_PROP.PollingServiceHttpsStatus:
						{
							// Both port status columns are parsed as integers and turned into
							// localized availability text by Common.
							int port_status = Convert.ToInt32( _Value);
							_DisplayValue = Common.GetPortAvailabilityString(LangObject, LangID, port_status);
							break;
						}

						// The three image overwrite columns share one helper and differ only in
						// which column supplied the value.
						case CUE_PROP.PollingServiceImageOverwriteFull:
						{
							int overwrite_status = Convert.ToInt32(_Value);
							_DisplayValue = Common.GetImageOverwriteString(LangObject, LangID, overwrite_status);
							break;
						}

						case CUE_PROP.PollingServiceImageOverwriteImmediate:
						{
							int overwrite_status = Convert.ToInt32(_Value);
							_DisplayValue = Common.GetImageOverwriteString(LangObject, LangID, overwrite_status);
							break;
						}

						case CUE_PROP.PollingServiceImageOverwriteStandard:
						{
							int overwrite_status = Convert.ToInt32(_Value);
							_DisplayValue = Common.GetImageOverwriteString(LangObject, LangID, overwrite_status);
							break;
						}

						case CUE_PROP.PollingServicePop3Enabled:
						{
							// The value must read as a boolean, such as True or False. It is
							// turned into 1 or 0 before the helper builds the text.
							int enabled = Convert.ToInt32(Convert.ToBoolean(_Value));
							_DisplayValue = Common.GetBoolBinder(LangObject, LangID, enabled, "-");
							break;
						}

						case CUE_PROP.AmrlogSeverity:
						{
							// Severity and category codes are parsed as integers and looked up
							// through Common's AMR helpers.
							int severity = Convert.ToInt32(_Value);
							_DisplayValue = Common.getAMRStringForSeverity(LangObject, LangID, severity);
							break;
						}

						case CUE_PROP.AmrlogCategory:
						{
							int category = Convert.ToInt32(_Value);
							_DisplayValue = Common.getAMRStringForCategory(LangObject, LangID, category);
							break;
						}

						case CUE_PROP.DevCapCpuProcessors:
						case CUE_PROP.DevCapCpuSpeedMhz:
						case CUE_PROP.DevCapCpuLoadPercent:
						case CUE_PROP.DevCapPhyMemTotalMb:
						{
							// Negative numbers are shown blank, so a raw -1 lists under an empty
							// key while its value stays -1. Convert.ToInt64 also accepts values
							// beyond the Int32 range.
							if (_Value.Length == 0 || Convert.ToInt64(_Value) < 0)
							{
								_DisplayValue = "";
							}
							else
							{
								_DisplayValue = _Value;
							}
							break;
						}

						case CUE_PROP.DevStatusMachineStatus:
						case CUE_PROP.DevStatusMachineStatusFax:
						case CUE_PROP.DevStatusMachineStatusScanner:
						case "q_statusStringID":
						case "c_OSTypeEXStringID":
						case CUE_PROP.DevStatusCombinedStatus:
						case CUE_PROP.DevInfoOsType:
							// These columns hold a language string id. A 0 or empty value means no
							// status and gives a blank entry; otherwise the id is parsed and the
							// text stored under it is used, so 42 becomes the text for id 42.
							if (_Value.Length == 0 || _Value.Equals("0"))
							{
								_DisplayValue = "";
							}
							else
							{
								_DisplayValue = LangObject.getString(LangID, Int32.Parse(_Value));
							}
							break;

						case CUE_PROP.DevCapSharedSupport:
						case CUE_PROP.DevCapIpChangeSupport:
						case CUE_PROP.DevCapPublishingSupport:
						case CUE_PROP.DevCapAccountingCapable:
						case CUE_PROP.PollingServiceInGroup:
						case CUE_PROP.PollingServiceAgentPropertiesModified:
							// Reads column 0 as a boolean directly instead of parsing _Value, so
							// the column must hold a real boolean type; it maps to the localized
							// yes or no text.
							_DisplayValue = LangObject.getString( LangID, ( myReader.GetBoolean( 0 ) ? "SDE_YES" : "SDE_NO" ) );
							break;

						case CUE_PROP.PollingServiceAddressRegistrationStatus:
							// The integer code is cast to the registration status enum without a
							// range check and passed to Common for the text.
							_DisplayValue = Common.getStringForAMRRegistrationStatus(LangObject, LangID, (enumAMRDeviceRegistrationStatus)Convert.ToInt32(_Value));
							break;

						case CUE_PROP.BniId:
							// Any positive number counts as true; zero and negative numbers give
							// the false text.
							_DisplayValue = Common.getStringForBool(LangObject, LangID, (Int32.Parse(_Value) > 0) ? true : false);
							break;

						case CUE_PROP.DevCapXdccXrxAccountingAgent:
						case CUE_PROP.DevCapMachineColorCapabilities:
							// These capability columns hold tri-state codes, which are parsed as
							// integers and rendered by Common.getStringForTriState.
							_DisplayValue = Common.getStringForTriState(Int32.Parse(_Value), LangObject, LangID);
							break;
						
						case CUE_PROP.DevCapMachineDuplexCapable:
							_DisplayValue = Common.getStringForTriState( Int32.Parse( _Value ), LangObject, LangID );
							break;

						case CUE_PROP.DevCapWebServer:
							_DisplayValue = Common.getStringForWebServer(LangObject, LangID, Int32.Parse(_Value), true);
							break;

						case CUE_PROP.DevCapMachineScanCapabilities:
						case CUE_PROP.DevCapAdvancedFinishingInstalled:
						case CUE_PROP.DevCapFaxInstalled:
						case CUE_PROP.DevCapFaxCapable:
						case CUE_PROP.DevCapSupportedMib:
						case CUE_PROP.DevCapHardDisk:
						case CUE_PROP.DevCapPsCapable:
						case CUE_PROP.DevCapMachineDestinationEmail:
						case CUE_PROP.DevCapMachineDestinationLanFax:
						case CUE_PROP.DevCapMachineDestinationIFax:
							_DisplayValue = Common.getStringForTriState(Int32.Parse(_Value), LangObject, LangID);
							break;

						case CUE_PROP.DevCapLastCertificateOperationId:
							// The HTTPS and 802.1x certificate operation ids share one helper, as
							// do their configured flags below. The null-to-"0" rule earlier
							// ensures these parses see digits.
							_DisplayValue = Common.getStringForLastCertificateOperation(Int32.Parse(_Value), LangObject, LangID);
							break;

						case CUE_PROP.DevCapHttpsConfigured:
							_DisplayValue = Common.getStringForHttpsConfigured(Int32.Parse(_Value), LangObject, LangID);
							break;

						case CUE_PROP.DevCapTrapSupport:
							_DisplayValue = Common.getStringForTrapsEnabled(Int32.Parse(_Value), LangObject, LangID);
							break;

						case CUE_PROP.DevCapLast802Dot1xCertificateOperationId:
							_DisplayValue = Common.getStringForLastCertificateOperation(Int32.Parse(_Value), LangObject, LangID);
							break;

						case CUE_PROP.Dev802Dot1xConfigured:
							_DisplayValue = Common.getStringForHttpsConfigured(Int32.Parse(_Value), LangObject, LangID);
							break;

						case CUE_PROP.Finishing:
							// Stored finishing flags are parsed as an integer and expanded into
							// text by Finishing. ConvertDisplayValueToFilterValue reverses this
							// with ConvertStringToFinishingOptions.
							_DisplayValue = Finishing.ConvertFinishingOptionsToString(Int32.Parse(_Value), LangObject, LangID);
							break;

						case CUE_PROP.DevCapChassisType:
							// Enum.Parse accepts either the member name or its number as text, and
							// throws on anything else.
							_DisplayValue = Common.getChassisString((ChassisType)(Enum.Parse(typeof(ChassisType), _Value)), LangObject, LangID);
							break;

						case CUE_PROP.DevInfoDeviceType:
							_DisplayValue = Common.getDeviceType(Int32.Parse(_Value), LangObject, LangID);
							break;

						case CUE_PROP.DevSoftwareDiscoveryMethodPK:
							// The discovery method text is looked up using the settings held by
							// the language object.
							_DisplayValue = Common.getDiscoveryMethod(Int32.Parse(_Value), LangObject.GS, LangObject, LangID);
							break;

						case CUE_PROP.DevSoftwareDiscoveryType:
							// Same Enum.Parse rule: a name or a number as text is accepted,
							// anything else throws.
							_DisplayValue = Common.getDiscoveryMethodType((XrxDiscoveryConst.E_DiscoveryType)(Enum.Parse(typeof(XrxDiscoveryConst.E_DiscoveryType), _Value)), LangObject, LangID);
							break;

						case CUE_PROP.DevCapDiscoveryProtocol:
							_DisplayValue = Common.getDiscoveryProtocolString(Int32.Parse(_Value), LangObject, LangID);
							break;

						case CUE_PROP.DevCapIpSourceId:
							_DisplayValue = Common.getIPSourceString(Int32.Parse(_Value), LangObject, LangID);
							break;

						case "r_type":
							// The report type is cast from its integer code to ReportType before
							// Reports builds the name.
							_DisplayValue = Reports.getReportTypeString((ReportType)(Int32.Parse(_Value)), LangObject, LangID);
							break;

						case CUE_PROP.QueuePortType:
							// The port type text goes through Enum.Parse, so names and numeric
							// text both work.
							_DisplayValue = Common.GetPortTypeNames(
								(Obrefen.DotNetLib.Print.PortType)Enum.Parse(typeof(Obrefen.DotNetLib.Print.PortType), _Value),
								LangObject, LangID);
							break;

						case CUE_PROP.DevMibCountryCodeLangCountry_Console:
						case CUE_PROP.DevMibCountryCodeLangCountry_Mib:
							// The country comes from a second column of the same row, read by
							// name, so the query must return the matching country code column
							// alongside column 0.
							string _Country;
							if( column.Equals(CUE_PROP.DevMibCountryCodeLangCountry_Mib))
								_Country = myReader[ CUE_PROP.DevMibCountryCode_Mib ].ToString();
							else
								_Country = myReader[ CUE_PROP.DevMibCountryCode_Console ].ToString();
							_DisplayValue = Common.getLanguageAndCountryForDevices(_Value, _Country , LangObject, LangID);
							// The list value becomes language and country joined by a comma, so en
							// and US give en,US. ConvertDisplayValueToFilterValue returns a
							// matched culture in the same comma form.
							_Value = _Value + "," + _Country;
							break;

						case CUE_PROP.DevCapSolutionsUtilizationRate:
						case CUE_PROP.DevCapSolutionsDuplexPct:
							// Negative rates are shown as not available; otherwise a percent sign
							// is appended, so 35 shows as 35%.
							if((int.Parse(_Value)) < 0)
								_DisplayValue = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
							else
								_DisplayValue = _Value + "%";
							break;

						case CUE_PROP.DevCapSoMarkMarkingTech:
							if (_Value.Length > 0)
								_DisplayValue = Common.getMarkingTechString(LangObject, LangID, Convert.ToInt32(_Value));
							break;

						case CUE_PROP.DevInfoIcon:
							// The icon value is passed to Common as text, not parsed.
							_DisplayValue = Common.getIconString( LangObject, LangID, _Value );
							break;

						case CUE_PROP.PUT_Status:
							// The printer upgrade task status is parsed and translated by
							// PrinterUpgradeTask.
							_DisplayValue = PrinterUpgradeTask.statusToString(Int32.Parse(_Value), LangObject, LangID);
							break;

						case CUE_PROP.PUV_Exact:
							// Reads column 0 as an Int32 directly: 0 shows no, 1 shows yes, and
							// any other number shows unknown.
							int exactForm = myReader.GetInt32(0);
							if (exactForm == 0)
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_NO");
							}
							else if (exactForm == 1)
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_YES");
							}
							else
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_UNKNOWN");
							}
							break;

						case CUE_PROP.DevProvManaged:
							// Reads the flag by column name rather than from _Value, so the row
							// must contain a column with exactly this name. True shows yes and
							// false shows no.
							bool isProvManaged = Convert.ToBoolean(myReader[CUE_PROP.DevProvManaged]);
							if (isProvManaged)
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_YES");
							}
							else
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_NO");
							}
							break;

						case CUE_PROP.DevCardReaderAttached:
							// Same by-name yes/no pattern: the card reader column must be present
							// in the row under this exact name.
							bool isCardReaderAttached = Convert.ToBoolean(myReader[CUE_PROP.DevCardReaderAttached]);
							if (isCardReaderAttached)
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_YES");
							}
							else
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_NO");
							}
							break;

						case CUE_PROP.DevAndroidDeviceConnected:
							bool iDeviceConnected = Convert.ToBoolean(myReader[CUE_PROP.DevAndroidDeviceConnected]);
							if (iDeviceConnected)
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_YES");
							}
							else
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_NO");
							}
							break;

						case CUE_PROP.ChargeBackEnabledFilter:
							// Same by-name yes/no pattern for the chargeback filter flag.
							bool isChargeBackFilterEnabled = Convert.ToBoolean(myReader[CUE_PROP.ChargeBackEnabledFilter]);
							if (isChargeBackFilterEnabled)
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_YES");
							}
							else
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_NO");
							}
							break;

						case CUE_PROP.AllowSpecifiedSubmissionTimes:
							// Each allow-specified flag is read by name, and PrintControlRule
							// chooses the text for true or false.
							bool submissionTime = Convert.ToBoolean(myReader[CUE_PROP.AllowSpecifiedSubmissionTimes]);
							_DisplayValue = PrintControlRule.GetSubmissionTimeDisplayString(submissionTime, LangObject, LangID);
							break;

						case CUE_PROP.AllowSpecifiedDocumentTypes:
							bool documentTypes = Convert.ToBoolean(myReader[CUE_PROP.AllowSpecifiedDocumentTypes]);
							_DisplayValue = PrintControlRule.GetDocumentTypesDisplayString(documentTypes, LangObject, LangID);
							break;

						case CUE_PROP.AllowSpecifiedCustomerGroups:
							bool customerGroup = Convert.ToBoolean(myReader[CUE_PROP.AllowSpecifiedCustomerGroups]);
							_DisplayValue = PrintControlRule.GetCustomerGroupDisplayString(customerGroup, LangObject, LangID);
							break;

						case "Action":
							// The action code is read through an ordinal lookup of the Action
							// column and cast to ActionTypes; underscores in the resulting text
							// are then shown as slashes.
							PrintControlActivityLogEntryData.ActionTypes actionTypeValue = (PrintControlActivityLogEntryData.ActionTypes)Convert.ToInt32(myReader.GetValue(myReader.GetOrdinal("Action")));
							_DisplayValue = PrintControlActivityLogEntry.GetDisplayString(actionTypeValue, LangObject, LangID);
							_DisplayValue = _DisplayValue.Replace('_', '/');
							break;

						case "ActionNew":
							// ActionNew holds an enum name, which is matched ignoring case. An
							// unknown name is only logged, and the display text is left as it was.
							string actionTypeValueNew = myReader.GetValue(myReader.GetOrdinal("ActionNew")).ToString();
							try
							{
								PrintControlActivityLogEntryData.ActionTypesNew actionTypeNew = (PrintControlActivityLogEntryData.ActionTypesNew)Enum.Parse(typeof(PrintControlActivityLogEntryData.ActionTypesNew), actionTypeValueNew, true);
								_DisplayValue = PrintControlActivityLogEntry.GetDisplayString(actionTypeNew, LangObject, LangID);
							}
							catch (ArgumentNullException ane)
							{
								ErrorLog.getInstance().logInfo(ane.Message);
							}
							catch (ArgumentOutOfRangeException oore)
							{
								ErrorLog.getInstance().logInfo(oore.Message);
							}
							catch (ArgumentException aie)
							{
								ErrorLog.getInstance().logInfo(aie.Message);
							}
							catch (OverflowException oe)
							{
								ErrorLog.getInstance().logInfo(oe.Message);
							}
							break;

						case CUE_PROP.BehaviorType:
							try
							{
								// The value holds behavior and match criteria joined by a comma.
								// RuleBehaviorConvert turns it into a string id, which is then
								// localized. Input with no comma makes RuleBehaviorConvert throw
								// IndexOutOfRangeException, which lands in a catch below.
								string behaviorValue = myReader.GetValue(myReader.GetOrdinal(CUE_PROP.BehaviorType)).ToString();
								_DisplayValue = RuleBehaviorConvert(behaviorValue);
								_DisplayValue = LangObject.getString(LangID, _DisplayValue);
							}
							catch (System.Data.SqlClient.SqlException se)
							{
								ErrorLog.getInstance().logInfo(se.Message);
							}
							catch (ArgumentNullException ane)
							{
								ErrorLog.getInstance().logInfo(ane.Message);
							}
							catch (ArgumentOutOfRangeException oore)
							{
								ErrorLog.getInstance().logInfo(oore.Message);
							}
							catch (ArgumentException aie)
							{
								ErrorLog.getInstance().logInfo(aie.Message);
							}
							catch (NotSupportedException nse)
							{
								ErrorLog.getInstance().logInfo(nse.Message);
							}
							catch( System.Reflection.TargetInvocationException tie )
							{
								ErrorLog.getInstance().logInfo( tie.Message );
							}
							catch( System.MethodAccessException ma )
							{
								ErrorLog.getInstance().logInfo( ma.Message );
							}
							catch( System.Runtime.InteropServices.InvalidComObjectException ico )
							{
								ErrorLog.getInstance().logInfo( ico.Message );
							}
							catch( System.MissingMethodException mm )
							{
								ErrorLog.getInstance().logInfo( mm.Message );
							}
							catch( System.Runtime.InteropServices.COMException com )
							{
								ErrorLog.getInstance().logInfo( com.Message );
							}
							catch( System.TypeLoadException tl )
							{
								ErrorLog.getInstance().logInfo( tl.Message );
							}
							catch( System.IndexOutOfRangeException io )
							{
								ErrorLog.getInstance().logInfo( io.Message );
							}
							catch( System.FormatException fe )
							{
								ErrorLog.getInstance().logInfo( fe.Message );
							}
							catch( System.OverflowException oe )
							{
								ErrorLog.getInstance().logInfo( oe.Message );
							}
							break;

						case CUE_PROP.MessageBehavior:
							// The behavior name is parsed into the rule behavior enum, ignoring
							// case. Failures are logged, and the row keeps the previous display
							// text.
							string messageBehaviorStringValue = myReader.GetValue(myReader.GetOrdinal(CUE_PROP.MessageBehavior)).ToString();
							try
							{
								PrintControlRuleData.PrintControlRuleBehaviorType messageBehaviourType = (PrintControlRuleData.PrintControlRuleBehaviorType)Enum.Parse(typeof(PrintControlRuleData.PrintControlRuleBehaviorType), messageBehaviorStringValue, true);
								_DisplayValue = PrintControlActivityLogEntry.GetDisplayString(messageBehaviourType, LangObject, LangID);
							}
							catch (ArgumentNullException ane)
							{
								ErrorLog.getInstance().logInfo(ane.Message);
							}
							catch (ArgumentOutOfRangeException oore)
							{
								ErrorLog.getInstance().logInfo(oore.Message);
							}
							catch (ArgumentException aie)
							{
								ErrorLog.getInstance().logInfo(aie.Message);
							}
							catch (OverflowException oe)
							{
								ErrorLog.getInstance().logInfo(oe.Message);
							}
							break;

						case CUE_PROP.ClientNotification:
							// The notification value is parsed by name, ignoring case, into
							// CustomerNotifiedTypes, with the same log-and-continue handling.
							string customerNotStringValue = myReader.GetValue(myReader.GetOrdinal(CUE_PROP.ClientNotification)).ToString();
							try
							{
								PrintControlActivityLogEntryData.CustomerNotifiedTypes customerNotifiedType = (PrintControlActivityLogEntryData.CustomerNotifiedTypes)Enum.Parse(typeof(PrintControlActivityLogEntryData.CustomerNotifiedTypes), customerNotStringValue, true);
								_DisplayValue = PrintControlActivityLogEntry.GetDisplayString(customerNotifiedType, LangObject, LangID);
							}
							catch (ArgumentNullException ane)
							{
								ErrorLog.getInstance().logInfo(ane.Message);
							}
							catch (ArgumentOutOfRangeException oore)
							{
								ErrorLog.getInstance().logInfo(oore.Message);
							}
							catch (ArgumentException aie)
							{
								ErrorLog.getInstance().logInfo(aie.Message);
							}
							catch (OverflowException oe)
							{
								ErrorLog.getInstance().logInfo(oe.Message);
							}
							break;

						case CUE_PROP.ColorMode:
							// The color mode is read by name as a number and cast to the color
							// mode enum before PrintControlRule builds the text.
							PrintControlRuleColorData.PrintControlRuleColorMode colorModeType = (PrintControlRuleColorData.PrintControlRuleColorMode)Convert.ToInt32(myReader.GetValue(myReader.GetOrdinal(CUE_PROP.ColorMode)));
							_DisplayValue = PrintControlRule.GetDisplayString(colorModeType, LangObject, LangID);
							break;

						case CUE_PROP.OneSided:
							// True shows the 1-sided text and false the 2-sided text;
							// OneSidedSelected below uses the same mapping.
							bool oneSidedResult = Convert.ToBoolean(myReader[CUE_PROP.OneSided]);
							if (oneSidedResult)
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_1_SIDED");
							}
							else
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_2_SIDED");
							}
							break;

						case CUE_PROP.OneSidedSelected:
							bool isOneSided = Convert.ToBoolean(myReader[CUE_PROP.OneSidedSelected]);
							if (isOneSided)
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_1_SIDED");
							}
							else
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_2_SIDED");
							}
							break;

						case CUE_PROP.PrintControlRuleEnabled:
							// Same by-name yes/no pattern for the rule enabled flag.
							bool isRuleEnabled = Convert.ToBoolean(myReader[CUE_PROP.PrintControlRuleEnabled]);
							if (isRuleEnabled)
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_YES");
							}
							else
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_NO");
							}
							break;
						case CUE_PROP.DevDataTags_SystemType:
							// System tags show the system text; all other tags show the custom
							// text.
							bool isSystemTag = Convert.ToBoolean(myReader[CUE_PROP.DevDataTags_SystemType]);
							if (isSystemTag)
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_SYSTEM");
							}
							else
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_CUSTOM");
							}
							break;
						case CUE_PROP.IsMobilePrintOn:
							// The mobile print, security event, mobile enabled, hold and
							// chargeback flags below all follow the same by-name yes/no pattern.
							bool isMobilePrintOn = Convert.ToBoolean(myReader[CUE_PROP.IsMobilePrintOn]);
							if (isMobilePrintOn)
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_YES");
							}
							else
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_NO");
							}
							break;

						case CUE_PROP.HasSecurityEvent:
							bool hasSecurityEvent = Convert.ToBoolean(myReader[CUE_PROP.HasSecurityEvent]);
							if (hasSecurityEvent)
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_YES");
							}
							else
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_NO");
							}
							break;

						case CUE_PROP.IsMobileEnabled:
							bool isMobileEnabled = Convert.ToBoolean(myReader[CUE_PROP.IsMobileEnabled]);
							if (isMobileEnabled)
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_YES");
							}
							else
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_NO");
							}
							break;

						case CUE_PROP.HoldStatus:
							bool isOnHold = Convert.ToBoolean(myReader[CUE_PROP.HoldStatus]);
							if (isOnHold)
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_YES");
							}
							else
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_NO");
							}
							break;

						case CUE_PROP.Chargeback_IsRestrictedUser:
							// Compared exactly and shown untranslated: only the value Restricted
							// keeps that label, and anything else shows Allow All.
							string userRestriction = Convert.ToString(myReader[CUE_PROP.Chargeback_IsRestrictedUser]);
							if (userRestriction == "Restricted")
							{
								_DisplayValue = "Restricted";
							}
							else
							{
								_DisplayValue = "Allow All";
							}
							break;

						case CUE_PROP.Chargeback_IsEnabled:
							bool isChargebackEnabled = Convert.ToBoolean(myReader[CUE_PROP.Chargeback_IsEnabled]);
							if (isChargebackEnabled)
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_YES");
							}
							else
							{
								_DisplayValue = LangObject.getString(LangID, "SDE_NO");
							}
							break;

						case CUE_PROP.Quota_IsDefaultUser:
							// Also shown untranslated: the exact value Default stays Default, and
							// anything else reads Specified.
							string quotaUserType = Convert.ToString(myReader[CUE_PROP.Quota_IsDefaultUser]);
							if (quotaUserType == "Default")
							{
								_DisplayValue = "Default";
							}
							else
							{
								_DisplayValue = "Specified";
							}
							break;

						case CUE_PROP.DevDisplayLowTonerWarningMessages:
							// Parse and lookup failures are logged and leave the display text
							// unchanged.
							try
							{
								_DisplayValue = Common.GetDisplayLowTonerWarningsMsgString(LangObject, LangID, int.Parse(_Value));
							}
							catch (ArgumentException ae)
							{
								ErrorLog.getInstance().logInfo(ae.Message);
							}
							catch (FormatException fe)
							{
								ErrorLog.getInstance().logInfo(fe.Message);
							}
							catch (OverflowException oe)
							{
								ErrorLog.getInstance().logInfo(oe.Message);
							}

							break;

						case CUE_PROP.UpgradeAndroidTaskStatus:
							// Android upgrade and printer clone task statuses are parsed and
							// translated by their task classes.
							_DisplayValue = UpgradeAndroidTask.TaskStatusToString(int.Parse(_Value), LangObject, LangID);
							break;

						case CUE_PROP.PrinterCloneTaskStatus:
							_DisplayValue = PrinterCloneTask.TaskStatusToString(int.Parse(_Value), LangObject, LangID);
							break;

							default:
							// Columns not listed show the normalized raw value as their display
							// text.
							_DisplayValue = _Value;
							break;

					}// ~switch

					// change display on counts and totals
					if ((column.IndexOf("Count") >= 0 || column.IndexOf("Size") >= 0 ) && _Value.IndexOf( "-" ) >= 0 )
					{
						_DisplayValue = "";
					}

					// add row to return value
					try
					{
						// SortedList rejects a duplicate key. When two rows give the same display
						// text, the first row is kept and the ArgumentException is swallowed.
						retSL.Add(_DisplayValue,_Value);
					}
					catch( ArgumentException ae )
					{
						string myMessage = ae.ToString();
					}
					catch ( NotSupportedException nse )
					{
						string myMessage = nse.ToString();
					}
					catch ( OutOfMemoryException ome )
					{
						string myMessage = ome.ToString();
					}
					catch ( InvalidOperationException ioe )
					{
						string myMessage = ioe.ToString();
					}
				}
			}
			// return the result
			return retSL;
		}

		/// <summary>
		/// Converts display filter values into filter values
		/// </summary>
		/// <param name="column">Column name</param>
		/// <param name="displayValue">Display Value</param>
		/// <returns>Corresponding filter value</returns>
		public static string ConvertDisplayValueToFilterValue(string column, string displayValue, GlobalSettings GS, LanguageDictionary LangObject, string LangID)
		{
			// Each case sets the result; the default passes the display value through unchanged.
			string returnValue = "";

			// Built from the configured DSN on every call, but queried only in the language case.
			LanguageDB languageDB = new LanguageDB(GS.Dsn);
			switch (column)
			{
				case CUE_PROP.AmrlogCategory:
					returnValue = Common.getAMRCategoryForString(LangObject, LangID, displayValue).ToString();
					break;

				case CUE_PROP.AmrlogSeverity:
					returnValue = Common.getAMRSeverityForString(LangObject, LangID, displayValue).ToString();
					break;

				case CUE_PROP.DevCapSharedSupport:

				case CUE_PROP.DevCapIpChangeSupport:
				case CUE_PROP.DevCapPublishingSupport:
				case CUE_PROP.DevCapAccountingCapable:
				case CUE_PROP.DevCapWebServer:
				case CUE_PROP.DevCapMachineScanCapabilities:
				case CUE_PROP.DevCapFaxInstalled:
				case CUE_PROP.DevCapFaxCapable:
				case CUE_PROP.DevCapTrapSupport:
				case CUE_PROP.DevCapSupportedMib:
				case CUE_PROP.DevCapAdvancedFinishingInstalled:
				case CUE_PROP.DevCapHardDisk:
				case CUE_PROP.DevCapPsCapable:
				case CUE_PROP.DevCapMachineDestinationEmail:
				case CUE_PROP.DevCapMachineDestinationLanFax:
				case CUE_PROP.DevCapMachineDestinationIFax:
				case CUE_PROP.DevCapMachineColorCapabilities:
				case CUE_PROP.DevCapMachineDuplexCapable:
					// Comparisons ignore case: yes gives 1, no gives 0, unknown gives -1, and any
					// other text gives -2.
					if( string.Compare( displayValue, LangObject.getString( LangID, "SDE_YES" ), true ) == 0 )
						returnValue = 1.ToString();
					else if( string.Compare( displayValue, LangObject.getString( LangID, "SDE_NO" ), true ) == 0 )
						returnValue = 0.ToString();
					else if( string.Compare( displayValue, LangObject.getString( LangID, "SDE_UNKNOWN" ), true ) == 0 )
						returnValue = (-1).ToString();
					else
						returnValue = "-2";
					break;

				case CUE_PROP.PollingServiceAddressRegistrationStatus:
					// Starts as Unknown. The checks run in order without else, so if two localized
					// strings were equal, the later match would win.
					int ps_RegistrationStatus = (int)enumAMRDeviceRegistrationStatus.Unknown;
					if( string.Compare( displayValue, LangObject.getString( LangID, "SDE_REGISTERED_BILLING_SERVICE1" ), true ) == 0 )
						ps_RegistrationStatus = (int)enumAMRDeviceRegistrationStatus.DEV_REGISTERED_BILLSVC_ON;
					if( string.Compare( displayValue, LangObject.getString( LangID, "SDE_REGISTERED_BILLING_SERVICE" ), true ) == 0 )
						ps_RegistrationStatus = (int)enumAMRDeviceRegistrationStatus.DEV_REGISTERED_BILLSVC_OFF;
					if( string.Compare( displayValue, LangObject.getString( LangID, "SDE_REGISTRATION_NOT_REQUESTED" ), true ) == 0 )
						ps_RegistrationStatus = (int)enumAMRDeviceRegistrationStatus.DEV_NOT_REGISTERED;
					if( string.Compare( displayValue, LangObject.getString( LangID, "SDE_ALREADY_REGISTERED_DIRECTLY" ), true ) == 0 )
						ps_RegistrationStatus = (int)enumAMRDeviceRegistrationStatus.DEV_ALREADY_REGISTERED_DIRECT_OR_OTHERCWW;
					if( string.Compare( displayValue, LangObject.getString( LangID, "SDE_REJECTED" ), true ) == 0 )
						ps_RegistrationStatus = (int)enumAMRDeviceRegistrationStatus.DEV_REJECTED;
					if( string.Compare( displayValue, LangObject.getString( LangID, "SDE_REGISTRATION_TRANSFERRED" ), true ) == 0 )
						ps_RegistrationStatus = (int)enumAMRDeviceRegistrationStatus.DEV_REGISTRATION_TRANSFERRED;
					returnValue = ps_RegistrationStatus.ToString();
					break;

				case CUE_PROP.Finishing:
					returnValue = Finishing.ConvertStringToFinishingOptions(displayValue, LangObject, LangID).ToString();
					break;

				case CUE_PROP.DevInfoDeviceType:
					// The device type defaults to 0 when no localized name matches; as above,
					// later matches override earlier ones.
					int devInfo_DeviceType = 0;
					if (string.Compare(displayValue, LangObject.getString(LangID, "SDE_ACCESS_SERVER_DENIED"), true) == 0)
						devInfo_DeviceType = (int)DeviceType.DT_ACCESSSERVER;
					if (string.Compare(displayValue, LangObject.getString(LangID, "SDE_DIRECT_PRINTER"), true) == 0)
						devInfo_DeviceType = (int)DeviceType.DT_DIRECT;
					if (string.Compare(displayValue, LangObject.getString(LangID, "SDE_NETWORK_PRINTER"), true) == 0)
						devInfo_DeviceType = (int)DeviceType.DT_NETWORK;
					if (string.Compare(displayValue, LangObject.getString(LangID, "SDE_NONNETWORKED"), true) == 0)
						devInfo_DeviceType = (int)DeviceType.DT_NONNETWORK;
					if (string.Compare(displayValue, LangObject.getString(LangID, "SDE_NOT_FOUND"), true) == 0)
						devInfo_DeviceType = (int)DeviceType.DT_NOTFOUND;
					if (string.Compare(displayValue, LangObject.getString(LangID, "SDE_PENDING_DISCOVERY"), true) == 0)
						devInfo_DeviceType = (int)DeviceType.DT_PENDINGDISCOVERY;
					if (string.Compare(displayValue, LangObject.getString(LangID, "SDE_UNKNOWN"), true) == 0)
						devInfo_DeviceType = (int)DeviceType.DT_UNKNOWN;
					if (string.Compare(displayValue, LangObject.getString(LangID, "SDE_UNSUPPORTED"), true) == 0)
						devInfo_DeviceType = (int)DeviceType.DT_UNSUPPORTED;
					if (string.Compare(displayValue, LangObject.getString(LangID, "SDE_OBREFEN_MOBILE_PRINTER"), true) == 0)
						devInfo_DeviceType = (int)DeviceType.DT_MOBILE_PRINTER;
					returnValue = devInfo_DeviceType.ToString();
					break;

				// A language name is mapped back to a culture code by searching the localized
				// string table and then the specific cultures known to .NET.
				case "p_prtMibLang":
				case "p_prtConsoleLang":
					CultureInfo[] objCultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);

					// If nothing matches, the original display text is returned as is, from before
					// the trimming below.
					returnValue = displayValue;
					// Only a dash after the first character triggers trimming. With a parenthesis
					// the text inside it is kept, so A - B (C) becomes C; without one the text
					// before the dash is kept, so A-B becomes A.
					if (displayValue.IndexOf("-") > 0)
					{
						if (displayValue.IndexOf("(") > 0)
						{
							displayValue = displayValue.Substring(displayValue.IndexOf("(") + 1, displayValue.Length - displayValue.IndexOf("(") - 1);
							displayValue = displayValue.Replace(")", "");
						}
						else
							displayValue = displayValue.Substring(0, displayValue.IndexOf("-"));
					}

					// Finds string rows for the trimmed text in this language; the using block
					// disposes the reader even on the early return inside the loop.
					using (IDataReader myReader = languageDB.findStringIdForString(LangID, displayValue))
					{
						while (myReader.Read())
						{
							// The upper-cased English form of each matched string is searched for
							// inside each culture's upper-cased English name, and the first
							// culture that contains it decides the result.
							string l_enString = myReader[CStringList.FLD_STRING_L_EN].ToString().ToUpper();

							for (int j = 0; j < objCultures.Length; j++)
							{

								if (objCultures[j].EnglishName.ToUpper().IndexOf(l_enString) >= 0)
								{
									// A match before the parenthesis gives the two-letter code. A
									// match after it, or an English name with no parenthesis,
									// gives the culture name with its dash turned into a comma. If
									// French (Canada) is the first culture found, FRENCH gives fr
									// and CANADA gives fr,CA.
									if (objCultures[j].EnglishName.ToUpper().IndexOf(l_enString) < objCultures[j].EnglishName.IndexOf("("))
										returnValue = objCultures[j].TwoLetterISOLanguageName;
									else
										returnValue = objCultures[j].Name.Replace("-", ",");
									return returnValue;
								}
							}
						}
					}
					break;

				default:
					returnValue = displayValue;
					break;
			}
			return returnValue;
		}

		#region conversions

		/// <summary>
		/// translates the id code of reportType into a readable format based on the user's language
		/// </summary>
		/// <param name="reportType"></param>
		/// <param name="LangObject"></param>
		/// <param name="LangID"></param>
		/// <returns></returns>
		public static string translateReportGraphType(int reportType, LanguageDictionary LangObject, string LangID)
		{
			// Codes 1 to 12 map to fixed string ids, and any other code returns an empty string.
			// The numbering differs from translateReportGraphName, where 3 is image sent usage and
			// 6 is function usage.
			switch (reportType)
			{
				case 1:
					return LangObject.getString(LangID, "SDE_COLOR_BY_FUNCTION3");
				case 2:
					return LangObject.getString(LangID, "SDE_COLOR_USAGE");
				case 3:
					return LangObject.getString(LangID, "SDE_FUNCTION_USAGE");
				case 4:
					return LangObject.getString(LangID, "SDE_IMAGE_SENT_USAGE2");
				case 5:
					return LangObject.getString(LangID, "SDE_LARGE_IMPRESSION_USAGE2");
				case 6:
					return LangObject.getString(LangID, "SDE_2_SIDED_USAGE2");
				case 7:
					return LangObject.getString(LangID, "SDE_FAULTS_BY_MANUFACTURER3");
				case 8:
					return LangObject.getString(LangID, "SDE_MANUFACTURER_DEVICE_COUNT1");
				case 9:
					return LangObject.getString(LangID, "SDE_PRINTER_MODEL_DEVICE2");
				case 10:
					return LangObject.getString(LangID, "SDE_PRINTER_STATUS_DEVICE1");
				case 11:
					return LangObject.getString(LangID, "SDE_PRINTER_TYPE_DEVICE2");
				case 12:
					return LangObject.getString(LangID, "SDE_SUMMARY_CONDITION_DEVICE1");
				default:
					return "";
			}
		}

		/// <summary>
		/// Converts a status string id into a token whose leading digit orders the results
		/// 0unknown, 1error, 2warning, 3okay when compared as text.
		/// </summary>
		public static string translateSubdeviceStatus(string subdeviceStatusStringID, LanguageDictionary LangObject, string LangID)
		{
			string retValue = "";
			// The input must be numeric text or Convert.ToInt32 throws; a null string converts to
			// 0.
			int cueStatus = Convert.ToInt32(subdeviceStatusStringID);
			// Each id is compared in turn with no else. Being tested and error both give 1error,
			// unknown and unspecified both give 0unknown, and an id that matches none leaves the
			// empty string.
			if (cueStatus == LangObject.getStringID(LangID, "SDE_UP_AND_RUNNING"))
				retValue = "3okay";
			if (cueStatus == LangObject.getStringID(LangID, "SDE_BEING_TESTED"))
				retValue = "1error";
			if (cueStatus == LangObject.getStringID(LangID, "SDE_ERROR"))
				retValue = "1error";
			if (cueStatus == LangObject.getStringID(LangID, "SDE_WARNING"))
				retValue = "2warning";
			if (cueStatus == LangObject.getStringID(LangID, "SDE_UNKNOWN"))
				retValue = "0unknown";
			if (cueStatus == LangObject.getStringID(LangID, "SDE_UNSPECIFIED"))
				retValue = "0unknown";
			return retValue;
		}

		/// <summary>
		/// Supplies a graph name for a report graph that is at the report graph level.
		/// The database does not content graph names because we do not need to check for language translation
		/// </summary>
		/// <param name="databaseString"></param>
		/// <param name="LangObject"></param>
		/// <param name="LangID"></param>
		/// <returns></returns>
		public static string translateReportGraphName(int reportID, string databaseString, LanguageDictionary LangObject, string LangID)
		{
			// Known report ids get a localized name; any other id falls back to the name passed in
			// from the database.
			switch (reportID)
			{
				case 1:
					return LangObject.getString(LangID, "SDE_COLOR_BY_FUNCTION");
				case 2:
					return LangObject.getString(LangID, "SDE_COLOR_USAGE_REPORT");
				case 3:
					return LangObject.getString(LangID, "SDE_IMAGE_SENT_USAGE");
				case 4:
					return LangObject.getString(LangID, "SDE_LARGE_IMPRESSION_USAGE1");
				case 5:
					return LangObject.getString(LangID, "SDE_2_SIDED_USAGE");
				case 6:
					return LangObject.getString(LangID, "SDE_FUNCTION_USAGE_REPORT");
				case 7:
					return LangObject.getString(LangID, "SDE_FAULTS_BY_MANUFACTURER");
				case 8:
					return LangObject.getString(LangID, "SDE_MANUFACTURER_DEVICE_COUNT");
				case 9:
					return LangObject.getString(LangID, "SDE_PRINTER_MODEL_DEVICE1");
				case 10:
					return LangObject.getString(LangID, "SDE_PRINTER_STATUS_DEVICE");
				case 11:
					return LangObject.getString(LangID, "SDE_PRINTER_TYPE_DEVICE");
				case 12:
					return LangObject.getString(LangID, "SDE_SUMMARY_CONDITION_DEVICE");
				default:
					return databaseString;
			}
		}

		public static string GetDiscoveryMethodNameDecoded(int methodSettingPK)
		{
			// A new service is created on each call and the record is fetched by primary key; a
			// missing record gives an empty string rather than null.
			MethodSettingsService methodSettingsService = new MethodSettingsService();
			MethodSettings methodSettings = methodSettingsService.GetByPrimKey(methodSettingPK);

			if (methodSettings == null)
			{
				return string.Empty;
			}
			else
			{
				return methodSettings.MethodName;
			}
		}

		/// <summary>
		/// translates reportStyle based on language
		/// </summary>
		/// <param name="reportStyle"></param>
		/// <param name="LangObject"></param>
		/// <param name="LangID"></param>
		/// <returns></returns>
		public static string translateReportStyle(string reportStyle, LanguageDictionary LangObject, string LangID)
		{
			// The style text itself is used as the key for the string lookup.
			return LangObject.getString(LangID, reportStyle);
		}

		/// <summary>
		/// Converts numeric ids for printControlRule.BehaviorType and printControlRule.MatchCriteria to the correct stringId
		/// </summary>
		/// <param name="behaviorTypeCombined">behaviorType corrresponding to ids for behaviorType and matchCriteria</param>
		/// <returns>string representation of ids</returns>
		public static string RuleBehaviorConvert(string behaviorTypeCombined)
		{
			// The dash is returned when the input cannot be parsed or the pair is not one of the
			// eight combinations below.
			String retValue = "-";
			try
			{
				// The input is behavior and match criteria joined by a comma. Parts after the
				// second are ignored, and fewer than two parts throws IndexOutOfRangeException,
				// which is not caught here.
				string[] values = behaviorTypeCombined.Split(',');
				string behaviorTypeValue;
				string matchCriteriaValue;

				behaviorTypeValue = values[0];
				matchCriteriaValue = values[1];

				// Each part must be an integer from 0 to 255 for Convert.ToByte. A non-number
				// throws FormatException and an out-of-range value such as -1 throws
				// OverflowException; both are logged below and the dash is returned.
				PrintControlRuleData.PrintControlRuleBehaviorType behaviorType = (PrintControlRuleData.PrintControlRuleBehaviorType)Convert.ToByte(behaviorTypeValue);
				PrintControlRuleData.PrintControlRuleMatchCriteriaType matchCriteriaType = (PrintControlRuleData.PrintControlRuleMatchCriteriaType)Convert.ToByte(matchCriteriaValue);

				// Each behavior pairs with MatchAll or MatchAnyOne to pick an _ALL or _ANY string
				// id; any other match criteria leaves the dash.
				if (behaviorType == PrintControlRuleData.PrintControlRuleBehaviorType.Reject)
				{
					if (matchCriteriaType == PrintControlRuleData.PrintControlRuleMatchCriteriaType.MatchAll)
					{
						retValue = "SDE_REJECT_ALL";
					}
					else if (matchCriteriaType == PrintControlRuleData.PrintControlRuleMatchCriteriaType.MatchAnyOne)
					{
						retValue = "SDE_REJECT_ANY";
					}
				}
				else if (behaviorType == PrintControlRuleData.PrintControlRuleBehaviorType.Confirm)
				{
					if (matchCriteriaType == PrintControlRuleData.PrintControlRuleMatchCriteriaType.MatchAll)
					{
						retValue = "SDE_CONFIRM_ALL";
					}
					else if (matchCriteriaType == PrintControlRuleData.PrintControlRuleMatchCriteriaType.MatchAnyOne)
					{
						retValue = "SDE_CONFIRM_ANY";
					}
				}
				else if (behaviorType == PrintControlRuleData.PrintControlRuleBehaviorType.Notify)
				{
					if (matchCriteriaType == PrintControlRuleData.PrintControlRuleMatchCriteriaType.MatchAll)
					{
						retValue = "SDE_NOTIFY_ALL";
					}
					else if (matchCriteriaType == PrintControlRuleData.PrintControlRuleMatchCriteriaType.MatchAnyOne)
					{
						retValue = "SDE_NOTIFY_ANY";
					}
				}
				else if (behaviorType == PrintControlRuleData.PrintControlRuleBehaviorType.LogOnly)
				{
					if (matchCriteriaType == PrintControlRuleData.PrintControlRuleMatchCriteriaType.MatchAll)
					{
						retValue = "SDE_LOG_ONLY_ALL";
					}
					else if (matchCriteriaType == PrintControlRuleData.PrintControlRuleMatchCriteriaType.MatchAnyOne)
					{
						retValue = "SDE_LOG_ONLY_ANY";
					}
				}
			}
			catch (FormatException fe)
			{
				// Parse failures are only logged, so well-formed comma input always yields a
				// string id or the dash.
				ErrorLog.getInstance().logInfo(fe.Message);
			}
			catch (OverflowException oe)
			{
				ErrorLog.getInstance().logInfo(oe.Message);
			}

			return retValue;
		}

        #endregion

    }
}
