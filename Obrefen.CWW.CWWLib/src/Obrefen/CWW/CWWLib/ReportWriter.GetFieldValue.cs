using System;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Management;
using System.Reflection;
using System.Text;

using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
using Obrefen.DotNetLib.Print;
using Obrefen.Net.Address;
using Obrefen.Net.Mdt.MdtClientInterfaces;
using Obrefen.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;

namespace Obrefen.CWW.CWWLib
{
	public partial class ReportWriter : Obrefen.CWW.CWWLib.Base
	{
		/// <summary>
		/// Handle/custom binding for specific database fields
		/// </summary>
		/// <param name="fieldName"></param>
		/// <param name="fieldData"></param>
		/// <param name="row"></param>
		/// <returns></returns>
		private string getFieldValue(string fieldName, object fieldData, DataRow row, Boolean IsCSV = false)
		{
			// For a database NULL (DBNull) this is an empty string, which is why most cases test
			// Length > 0 before parsing and the final check turns "" into nullString.
			string dataValue = fieldData.ToString();

			try
			{
				switch (fieldName)
				{
					case "p_statusStringID":
					case "p_scannerStatusStringID":
					case "p_faxStatusStringID":
					case "q_statusStringID":
						{
							//So, we point to which table that gets its data from ModelTypeDefinition.XML, which populates the model_g table
							if (dataValue.Length > 0)
							{
								//If it is a status code or an error code
								dataValue = _LangObject.getString(_LangID, int.Parse(dataValue));
							}

							break;
						}

					case "pss_imageOverwriteFull":// This is only supported by MFP
					case "pss_imageOverwriteStandard": // This is only supported by MFP
					case "pss_imageOverwriteImmediate":
						{
							if (dataValue.Length > 0)
							{
								dataValue = Common.GetImageOverwriteString(_LangObject, _LangID, int.Parse(dataValue));
							}
							break;
						}

					case "pss_imageOverwriteTime":
						{
							if (dataValue.Length > 0)
							{
								// Only non-empty values are cast. A NULL column never reaches the
								// DateTime cast.
								if ((DateTime)fieldData <= SqlDateTime.Null)
								{
									dataValue = "";
								}
								else
								{
									dataValue = Common.GetImageOverwriteTimeString(_LangObject, _LangID, (DateTime)fieldData);
								}
							}
							break;
						}

					case "p_macAddress":
						{
							// The MAC address is prefixed and suffixed with a single quote so it
							// reaches the report as one quoted text token.
							dataValue = "'" + dataValue + "'";
							break;
						}

					case "j_deviceMACAddress":
						{
							// Per bug 761090
							// No need to check for actual "unknown" since the UI does the same
							if (dataValue.Equals("*****unknown"))
							{
								dataValue = "";
							}
							else
							{
								dataValue = "'" + dataValue + "'";
							}

							break;
						}

					case "c_ADName":
					case "q_location":
					case "p_firmware":
					case "p_sysContact":
					case "pah_description":
					case "p_location":
					case "p_model":
					case "p_printerName":
					case "m_manufacturerName":
					case "pcc_Cust1":
					case "pcc_Cust2":
					case "pcc_Cust3":
					case "pcc_Cust4":
					case "pcc_Cust5":
					case "PluginName":
						{
							// Free-text fields are wrapped in double quotes so commas inside them
							// stay within one CSV field.
							dataValue = "\"" + dataValue + "\"";
							break;
						}

					case "p_serialNumber":
					case "p_customerAssetNumber":
					case "p_obrefenAssetNumber":
					case "p_faxDescr":
					case "p_scannerDescr":
					case "p_faxPhoneNumber":
						{
							// A whitespace-only value is treated as empty and replaced with the
							// quoted localized "unknown" text.
							if ((dataValue == null) || (dataValue.Trim().Length == 0))
							{
								dataValue = "\"" + _LangObject.getString(_LangID, "SDE_UNKNOWN") + "\""; //No info available
							}
							else
							{
								dataValue = "\"" + dataValue + "\"";
							}

							break;
						}
					case "q_comment":
						{
							// CR and LF each become a space so a multi-line comment stays on one
							// report row. For example, "a\r\nb" becomes "a  b".
							dataValue = dataValue.Replace("\r", " ");
							dataValue = dataValue.Replace("\n", " ");
							dataValue = "\"" + dataValue + "\"";
							break;
						}

					case "c_BasicFetchDate":
					case "c_BasicAttemptDate":
					case "c_DetailedFetchDate":
					case "c_DetailedAttemptDate":
						{
							if (dataValue.Length > 0)
							{
								// SqlDateTime.MinValue is stored as "never happened" and is
								// blanked, which the final check turns into nullString.
								if ((DateTime)fieldData == SqlDateTime.MinValue)
								{
									dataValue = "";
								}
							}
							break;
						}

					case "pah_alertDate":
						{
							if (dataValue.Length > 0)
							{
								if ((DateTime)fieldData == SqlDateTime.MinValue)
								{
									// Here the same minimum date is shown as "not available" text
									// instead of the generic placeholder.
									dataValue = _LangObject.getString(_LangID, "SDE_NOT_AVAILABLE");
								}
							}
							break;
						}

					case "pg_groupID":
					case "g_groupID":
					case "npg_groupID":
						{
							if (dataValue.Length > 0)
							{
								int groupID = int.Parse(dataValue);
								StringBuilder groupStr = new StringBuilder();

								// This produces a single quoted field such as "\"Sales: Floor 2\""
								// from the group name and comment.
								groupStr.AppendFormat("\"{0}: {1}\"", getGroupName(_LangID, groupID, true), getGroupComment(_LangID, groupID));

								dataValue = groupStr.ToString();
							}

							break;
						}

					case "p_finishingCap":
						{
							if (dataValue.Length > 0)
							{
								dataValue = Finishing.ConvertFinishingOptionsToString(int.Parse(dataValue), _LangObject, _LangID);
								// The localized option list is quoted only when it contains a
								// comma, so a single option stays unquoted.
								if (dataValue.IndexOf(",") >= 0)
								{
									dataValue = "\"" + dataValue + "\"";
								}

							}

							break;
						}

					case "pss_httpStatus":
					case "pss_httpsStatus":
						{
							if (dataValue.Length > 0)
							{
								dataValue = Common.GetPortAvailabilityString(_LangObject, _LangID, int.Parse(dataValue));
							}
							break;
						}

					case "pss_pop3Enabled":
						{
							if (dataValue.Length > 0)
							{
								dataValue = Common.GetBooleanLocalizedString(_LangObject, _LangID, bool.Parse(dataValue));
							}
							break;
						}

					case "pah_severityLevel":
						{
							if (dataValue.Length > 0)
							{
								dataValue = GetSeverityLevelString(_LangID, int.Parse(dataValue));
							}
							break;
						}

					case "pah_trainingLevel":
						{
							if (dataValue.Length > 0)
							{
								dataValue = errorCode.getTrainingString(int.Parse(dataValue), _LangObject, _LangID);
							}
							break;
						}

					case "q_shared":
					case "p_ipAddressChanged":
					case "q_published":
					case "j_colorPrint":
					case "j_duplexPrint":
					case "j_overflowOccured":
					case "q_accounting":
					case "ps_InGroup":
					//Start - This is for AccountingAgent - 08/10/2015
					case "PolicyDefaultPassword":
					case "OldCodeWord":
					//End - This is for AccountingAgent - 08/10/2015
						{
							// These literals match bool.ToString() output. Any other text, such as
							// a number, passes through unchanged.
							if (dataValue.Equals("True"))
							{
								dataValue = _LangObject.getString(_LangID, "SDE_YES");
							}
							else if (dataValue.Equals("False"))
							{
								// This uses the class field no, while IsAppAvail below looks up
								// SDE_NO directly.
								dataValue = no;
							}
							break;
						}
					//Start - This is for AccountingAgent - 08/10/2015
					case "IsAppAvail":
						{
							if (dataValue.Equals("True"))
							{
								dataValue = _LangObject.getString(_LangID, "SDE_YES");
							}
							else if (dataValue.Equals("False"))
							{
								dataValue = _LangObject.getString(_LangID, "SDE_NO");
							}
							break;
						}
					//End - This is for AccountingAgent - 08/10/2015
					case "j_jobType":
						{
							// A value that does not fit in a byte throws OverflowException and
							// yields the placeholder.
							dataValue = JobAccountingMgr.getJobTypeString(LangObject, LangID, (Job.JobTypes)byte.Parse(dataValue));
							break;
						}

					case "j_jobSubmissionTime":
					case "j_devJobCompletionTime":
						{
							if ((DateTime)fieldData <= SqlDateTime.Null)
							{
								dataValue = "";
							}

							break;
						}

					case "j_chargebackPrice":
					case "j_chargebackPriceBlack":
					case "j_chargebackPriceColor":
						{
							string formattedChargebackPrice = string.Format("{0} {1}", GS.gs_CurrencySymbol, dataValue);
							// This returns directly, so the price skips the Unit/Count handling
							// and the empty-to-placeholder step. A NULL price gives the currency
							// symbol followed by a space.
							return formattedChargebackPrice;
						}

					case "ps_RegistrationStatus":
						{
							dataValue = Common.getStringForAMRRegistrationStatus(_LangObject, _LangID, (enumAMRDeviceRegistrationStatus)int.Parse(dataValue));
							if (dataValue.IndexOf(",") >= 0)
							{
								dataValue = "\"" + dataValue + "\"";
							}
							break;
						}

					case "ps_AMRTotalMeterSentDate":
					case "ps_ASRLastPublishDate":
					case "ps_RMRDLastPublishDate":
						{
							if (dataValue.Length > 0)
							{
								if ((DateTime)fieldData == SqlDateTime.MinValue)
								{
									// For publish dates the minimum date reads as "not
									// applicable".
									dataValue = _LangObject.getString(_LangID, "SDE_NOT_APPLICABLE");
								}
							}

							break;
						}

					case "c_XrxAcctAgent":
						{
							// Any value other than Installed or NotInstalled, including undefined
							// numbers, shows as unknown.
							PrintAgentProperties.InstallType installType = (PrintAgentProperties.InstallType)int.Parse(dataValue);
							if (installType == PrintAgentProperties.InstallType.Installed)
							{
								dataValue = _LangObject.getString(_LangID, "SDE_YES");
							}
							else if (installType == PrintAgentProperties.InstallType.NotInstalled)
							{
								dataValue = _LangObject.getString(_LangID, "SDE_NO");
							}
							else
							{
								dataValue = _LangObject.getString(_LangID, "SDE_UNKNOWN");
							}
							break;
						}

					case "q_portType":
						{
							if (dataValue.Length > 0)
							{
								// Enum.Parse accepts either the member name or its number. Text
								// that matches neither throws ArgumentException and yields the
								// placeholder.
								PortType portType = (PortType)Enum.Parse(typeof(PortType), dataValue);
								dataValue = GetPortTypeNames(portType, _LangID);
							}
							break;
						}

					case "c_OSTypeEX":
						{
							Computers compDa = new Computers(GS);
							if (dataValue.Length > 0)
							{
								dataValue = _LangObject.getString(_LangID, compDa.getOSTypeEXStringID((OSTypeEX)Enum.Parse(typeof(OSTypeEX), dataValue)));
							}
							break;
						}

					case "p_utilizationRate":
					case "pmh_utilizationRate":
					case "p_duplexPct":
					case "pmh_duplexPct":
						{
							// Negative means not measured. For example, 40 becomes "40%" and -1
							// becomes the "not available" text.
							if (int.Parse(dataValue) >= 0)
							{
								dataValue += "%";
							}
							else
							{
								dataValue = _LangObject.getString(_LangID, "SDE_NOT_AVAILABLE");
							}
							break;
						}

					case "c_CPUProcessors":
					case "c_CPUSpeedMHz":
					case "c_CPULoadPercent":
					case "c_DevType":
					case "c_PhysMemTotalMB":
					case "c_PhysMemFreeMB":
					case "c_HDiskTotalMB":
					case "c_HDiskFreeMB":
					case "c_HDiskSpoolerFreeMB":
					case "p_hrMemorySize":
					case "p_fixedDiskSize":
						{
							// A negative hardware figure means it was not collected and is shown
							// as unknown. Zero and above pass through.
							if (int.Parse(dataValue) < 0)
							{
								dataValue = _LangObject.getString(_LangID, "SDE_UNKNOWN");
							}

							break;
						}
					case "p_prtLUIKeyboardLang": //Start - For PJL - 11/06/2015 - ALROTOR 10
						{

							dataValue = _LangObject.getString(_LangID, dataValue);
							break;
						}
					case "p_prtConsoleLang":
					case "p_prtMibLang":
						{
							dataValue = Common.getLanguageForDevices(dataValue, _LangObject, _LangID);
							break;
						}
					case "p_prtAllowFeatureInstallationFile":
						{
							// A NULL column or an empty string means the device does not report
							// this setting.
							if (string.IsNullOrEmpty(dataValue))
							{
								dataValue = _LangObject.getString(_LangID, "SDE_NOT_SUPPORTED");
							}
							else if (System.Convert.ToInt32(dataValue) == 1)
							{
								dataValue = _LangObject.getString(_LangID, "SDE_ENABLED");
							}
							else if (System.Convert.ToInt32(dataValue) == 2)
							{
								dataValue = _LangObject.getString(_LangID, "SDE_DISABLED");
							}
							else
							{
								dataValue = _LangObject.getString(_LangID, "SDE_NOT_SUPPORTED");
							}
							break;
						}
					// end for PJL - 10

					case "j_documentTypeID": //099363 
						{
							// "0" means no document type. The blank then becomes nullString.
							if (dataValue != "0")
							{
								dataValue = _LangObject.getString(_LangID, DocTypeObjectManager.getInstance().GetDocumentNameByTypeID(Convert.ToInt32(dataValue)));
							}
							else
							{
								dataValue = "";
							}
							break;
						}

					case "p_prtMarkerMarkTech":
						{
							dataValue = Common.getMarkingTechString(_LangObject, _LangID, int.Parse(dataValue));
							break;
						}

					case "p_webEnabled":
						{
							dataValue = Common.getStringForWebServer(_LangObject, _LangID, int.Parse(dataValue), true);
							break;
						}

					case "p_colorCapable":
					case "p_duplexCapable":
					case "p_scanInstalled":
					case "p_faxInstalled":
					case "p_faxCapable":
					case "p_trapsCapable":
					case "p_advFinisherInstalled":
					case "p_fixedDiskPresent":
					case "p_scanFileCapable":
					case "p_scanEmailCapable":
					case "p_scanLanFaxCapable":
					case "p_scanIFaxCapable":
					case "actingAsRouter":
						{
							// The inner catches set "" rather than nullString. The empty check
							// after the switch still turns it into the placeholder, so the result
							// is the same as the outer catch.
							try
							{
								dataValue = Common.getStringForTriState(int.Parse(dataValue), _LangObject, _LangID);
							}
							catch (ArgumentException)
							{
								// A non-numeric or out-of-range tri-state value ends as nullString
								// via the empty check below.
								dataValue = "";
							}
							catch (FormatException)
							{
								dataValue = "";
							}
							catch (OverflowException)
							{
								dataValue = "";
							}

							break;
						}

					case "p_trapsInstalled":
						{
							try
							{
								dataValue = Common.getStringForTrapsEnabled(int.Parse(dataValue), _LangObject, _LangID);
							}
							catch (ArgumentException)
							{
								dataValue = "";
							}
							catch (FormatException)
							{
								dataValue = "";
							}
							catch (OverflowException)
							{
								dataValue = "";
							}
							break;
						}

					case "p_sysUpTime":
						{
							// The stored value is parsed as a date, and the elapsed time since
							// then is shown.
							dataValue = Common.getStatusAge(DateTime.Parse(dataValue), _LangObject, _LangID);
							break;
						}

					//The IDs here SHOULD match the enum values in ErrorCode
					case "c_CombinedStatusCodeStringID":
						{
							dataValue = _LangObject.getString(_LangID, int.Parse(dataValue));
							break;
						}
					case "c_HowFirstDiscovered":
						{
							dataValue = Common.getHowComputerFirstDiscoveredString(int.Parse(dataValue), GS, LangObject, _LangID);
							break;
						}
					case "p_discoveryMethod":
						{
							dataValue = Common.getDiscoveryMethod(int.Parse(dataValue), GS, LangObject, _LangID);
							break;
						}
					case "p_discoveryType":
						{
							dataValue = Common.getDiscoveryMethodType((XrxDiscoveryConst.E_DiscoveryType)Enum.Parse(typeof(XrxDiscoveryConst.E_DiscoveryType), dataValue), LangObject, _LangID);
							break;
						}
					case "p2_discoveryProtocol":
						{
							dataValue = Common.getDiscoveryProtocolString(int.Parse(dataValue), LangObject, _LangID);
							break;
						}

					case "p2_IPAddressSource":
						{
							if (dataValue.Length > 0)
							{
								dataValue = Common.getIPSourceString(int.Parse(dataValue), LangObject, _LangID);
							}
							break;
						}
					case "p_type":
						{
							dataValue = Common.getDeviceType(int.Parse(dataValue), LangObject, _LangID);//get devicetype other -pc
							break;
						}

					case "p_pageCountUnit":
					case "p_totalImpressionscountUnit":
						{
							dataValue = Common.getMarkerUnitString(LangObject, _LangID, int.Parse(dataValue));
							break;
						}

					case "c_DevChassisType":
						{
							// Casting through uint lets a negative stored int become a large
							// ChassisType value instead of failing the cast.
							dataValue = Common.getChassisString((ChassisType)(uint)int.Parse(dataValue), LangObject, _LangID);
							if (dataValue.IndexOf(",") >= 0)
							{
								dataValue = "\"" + dataValue + "\"";
							}
							break;
						}

					case "da_state":
						{
							dataValue = ConfigurationSet.JobAccounting.DbaUtil.GetDisplayStringForAccountingState((eServiceDetailStatus)int.Parse(dataValue), LangObject, _LangID);
							break;
						}

					// This casts the raw field, so the column must hold a bool. A NULL value
					// throws InvalidCastException and yields the placeholder.
					case "p_managed":
						{
							// display YES or NO
							bool isManaged = (bool)fieldData;
							if (isManaged == true)
							{
								dataValue = LangObject.getString(LangID, "SDE_YES");
							}
							else
							{
								dataValue = LangObject.getString(LangID, "SDE_NO");
							}

							break;
						}
					case "ChangeSourceSectionEnum":
					case "ChangeSourceTypeEnum":
						{
							// The column holds an enum name, and all localized strings registered
							// for it are returned.
							dataValue = LangObject.getAllStringsByEnumName(LangID, dataValue);
							break;
						}
					case "pus_operationStatus":
					case "pur_operationStatus":
						{
							// Upload and update operation statuses share one converter.
							dataValue = operationStatusBinder(int.Parse(dataValue));
							break;
						}
					case "p_colorPPM":
						{
							// A negative pages-per-minute figure becomes the placeholder.
							if (int.Parse(dataValue) < 0)
							{
								dataValue = nullString;
							}
							break;
						}
					case "p2_ThreeTieredBlackPlusColorLevel1Meter":
					case "p2_ThreeTieredColorLevel2Meter":
					case "p2_ThreeTieredColorLevel3Meter":
					case "p2_ThreeTieredLevel1Meter":
					case "p2_ThreeTieredLevel2Meter":
					case "p2_ThreeTieredLevel3Meter":
						{
							// Negative tiered meter readings mean the device gave no value.
							if (int.Parse(dataValue) < 0)
							{
								dataValue = nullString;
							}
							break;
						}

					case "p2_displayLowTonerWarningsMsg":
						{
							// When Android support is off, the raw stored number is written
							// unchanged.
							if (GS.gs_IsAndroidEnabled)
							{
								dataValue = Common.GetDisplayLowTonerWarningsMsgString(_LangObject, _LangID, int.Parse(dataValue));
							}
							break;
						}

					case "p2_IsAndroidDeviceConnected":
						{
							// This requires fieldData to be a bool. Otherwise InvalidCastException
							// is caught by the outer handler.
							if (GS.gs_IsAndroidEnabled)
							{
								dataValue = Common.getStringForBool(_LangObject, _LangID, (bool)fieldData);
							}
							break;
						}

					//PM #35805, add printer certificate status to the Report Writer exported file.
					case "p_HttpsConfigured":
					case "p_802Dot1xConfigured":
						{
							// Values other than Unknown, Active and Inactive are written as the
							// raw number.
							if (int.Parse(dataValue) == (int)HttpsConfiguredType.NA)
							{
								dataValue = LangObject.getString(LangID, "SDE_NA");
							}
							else if (int.Parse(dataValue) == (int)HttpsConfiguredType.Yes)
							{
								dataValue = LangObject.getString(LangID, "SDE_YES");
							}
							else if (int.Parse(dataValue) == (int)HttpsConfiguredType.No)
							{
								dataValue = LangObject.getString(LangID, "SDE_NO");
							}
							break;
						}

					case "p_LastCertificateOperation":
						{
							// Zero means no certificate operation has been recorded. Other values
							// are resolved through the enum's field attribute text.
							if (int.Parse(dataValue) == 0)
							{
								dataValue = LangObject.getString(LangID, "SDE_NA");
							}
							else
							{								
							    dataValue = CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(CertificateDeploymentStatus).ToString(), dataValue, LangID, GS);
							}
							break;
						}

					case "p_Last802Dot1xCertificateOperation":
						{
							// Each deployment status maps to its own string. Any number not listed
							// falls back to "N/A".
							if (int.Parse(dataValue) == (int)CertificateDeploymentStatus.RequestSent) //Request Sent
							{
								dataValue = LangObject.getString(LangID, "SDE_REQUEST_SENT");
							}
							else if (int.Parse(dataValue) == (int)CertificateDeploymentStatus.Downloaded) //Downloaded Locally
							{
								dataValue = LangObject.getString(LangID, "SDE_SITE_DOWNLOADED_LOCALLY");
							}
							else if (int.Parse(dataValue) == (int)CertificateDeploymentStatus.Installed) //Install Attempt
							{
								dataValue = LangObject.getString(LangID, "SDE_INSTALL");
							}
							else if (int.Parse(dataValue) == (int)CertificateDeploymentStatus.RequestFailed) //Request Failed
							{
								dataValue = LangObject.getString(LangID, "SDE_REQUEST_FAILED");
							}
							else if (int.Parse(dataValue) == (int)CertificateDeploymentStatus.DownloadFailed) //Downloaded From Printer
							{
								dataValue = LangObject.getString(LangID, "SDE_DOWNLOAD_FAILED");
							}
							else if (int.Parse(dataValue) == (int)CertificateDeploymentStatus.InstallFailed) //Install Failed
							{
								dataValue = LangObject.getString(LangID, "SDE_INSTALL_FAILED");
							}
							else if (int.Parse(dataValue) == (int)CertificateDeploymentStatus.Authenticated) //Authenticate
							{
								dataValue = LangObject.getString(LangID, "SDE_AUTHENTICATED");
							}
							else if (int.Parse(dataValue) == (int)CertificateDeploymentStatus.AuthenticationFailed) //Authentication Failed
							{
								dataValue = LangObject.getString(LangID, "SDE_AUTHENTICATION_FAILED");
							}
							else if (int.Parse(dataValue) == (int)CertificateDeploymentStatus.Configured802Dot1x) //Configured
							{
								dataValue = LangObject.getString(LangID, "SDE_CONFIGURED");
							}
							else if (int.Parse(dataValue) == (int)CertificateDeploymentStatus.ConfigurationFailed802Dot1x) //Configuration Failed
							{
								dataValue = LangObject.getString(LangID, "SDE_CONFIGURATION_FAILED");
							}
							else
							{
								dataValue = LangObject.getString(LangID, "SDE_NA");
							}
							break;
						}
					#region Start - Discovery Plugin from Others

					case "PluginDisplayStatus":
						{
							// The stored status is itself a string key in the language table.
							dataValue = LangObject.getString(LangID, dataValue);
							break;
						}

						#endregion End - Discovery Plugin from Others


					// Fields not listed keep their ToString() text, subject to the Unit/Count and
					// empty handling below.
					default:
						{
							break;
						}
				}

				//Since we stow the actual units ID in the database, we need to find out which type the device returned, and put the
				//translated string on the report.
				if (fieldName.IndexOf("Unit") >= 0)
				{
					if (dataValue.Length > 0)
					{
						//This converts the legacy metered-billing unit values (0, 1, 2) and the newer
						//(SNMPDataConst.MarkerUnitsEnum(3, 5, 7, 11) prints for meter values from records in the database for output
						dataValue = getMarkerUnitString(_LangID, int.Parse(dataValue));
					}
				}
				else if (fieldName.IndexOf("Count") >= 0)
				{
					if (dataValue.Length > 0)
					{
						//Negative values in the database mean "Not available" for these values
						if (int.Parse(dataValue) < 0) // If this column contains "Not Available" count marker 
						{
							// For example, -1 becomes nullString, while 0 and above pass through
							// unchanged.
							dataValue = nullString;
						}
					}
				}

				//Handle NULL values
				if (dataValue.Length == 0)
				{
					dataValue = nullString;
				}
			}
			catch (ArgumentException argument_exception)
			{
				dataValue = nullString;
			}
			catch (FormatException format_exception)
			{
				dataValue = nullString;
			}
			catch (OverflowException overflow_exception)
			{
				dataValue = nullString;
			}
			catch (InvalidCastException invalid_cast_exception)
			{
				dataValue = nullString;
			}
			catch (ObjectDisposedException object_disposed_exception)
			{
				dataValue = nullString;
			}
			catch (IOException io_exception)
			{
				dataValue = nullString;
			}
			catch (InvalidOperationException io_exception)
			{
				dataValue = nullString;
			}
			catch (SqlException sql_exception)
			{
				dataValue = nullString;
			}
			catch (System.Configuration.ConfigurationErrorsException config_exception)
			{
				dataValue = nullString;
			}
			catch (System.MissingMethodException missing_method_exception)
			{
				dataValue = nullString;
			}
			catch (System.TypeLoadException type_load_exception)
			{
				dataValue = nullString;
			}
			catch (System.MemberAccessException member_access_exception)
			{
				dataValue = nullString;
			}
			catch (System.Reflection.TargetInvocationException target_invocation_exception)
			{
				dataValue = nullString;
			}
			catch (System.Runtime.InteropServices.InvalidComObjectException invalid_com_object_exception)
			{
				dataValue = nullString;
			}
			catch (System.NotSupportedException not_supported_exception)
			{
				dataValue = nullString;
			}
			catch (System.BadImageFormatException bad_image_format_exception)
			{
				dataValue = nullString;
			}

			return dataValue;
		}

	}
}
