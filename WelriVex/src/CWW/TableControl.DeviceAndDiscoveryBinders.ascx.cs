using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Caching;
using System.Web.Configuration;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Reflection;
using System.Runtime.InteropServices;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using MimeZo.SecurityProvider;
using Obrefen.Net.Address;
using Obrefen.DotNetLib.Print;
using System.Globalization;
using Common = Obrefen.CWW.CWWLib.Common;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
	/// <summary>
	/// TableControl is a User Control that is used display tables on this project.
	/// </summary>
	public partial class TableControl : CWWBaseControl
	{
		/// <summary>
		/// Delegate function called from the datagrid template to select the set the extended colors link image
		/// </summary>
		/// <param name="intPrinterID"> The ID of the printer in the table </param>
		/// <param name="strNormalIconURL"> URL of the image to show in the extened colors device row </param>
		/// <param name="strGreyIconURL"> URL of the image to show in the non-extended colors device row </param>
		/// <param name="optionalParams"> Boolean indicating if the offline feature is disabled for the device </param>
		protected String IconURLBinder(int intPrinterID, string strNormalIconURL, string strGreyIconURL, params object[] optionalParams)
		{
			// Icons turn grey only in these grid modes and only for the printer IDs listed below.
			// Every other mode or printer always gets the normal icon.
			if (Mode == GridModes.SUBDEVICES || Mode == GridModes.SUBDEVICES_PATCH || Mode == GridModes.SUBDEVICES_ORDERABLE || Mode == GridModes.DEVICGRID || Mode == GridModes.APPROVAL)
			{
				if (intPrinterID == (int)ReservedPrinterIDType.BADGE ||
					 intPrinterID == (int)ReservedPrinterIDType.IWS_BADGE ||
					 intPrinterID == (int)ReservedPrinterIDType.FIERY ||
					 intPrinterID == (int)ReservedPrinterIDType.HP_FIERY ||
					 intPrinterID == (int)ReservedPrinterIDType.FACITI ||
					 intPrinterID == (int)ReservedPrinterIDType.UNKNOWN)

				{
					// When the optional flag is given it must be a boxed bool, because the cast
					// throws otherwise. True (offline feature disabled) selects grey. When the
					// flag is absent, the listed printers default to grey.
					if (optionalParams.Length != 0)
					{
						if ((bool)optionalParams[0] == true)
						{
							return strGreyIconURL;
						}
						else
						{
							return strNormalIconURL;
						}
					}
					else
					{
						return strGreyIconURL;
					}
				}
				else
				{
					return strNormalIconURL;
				}
			}
			else
			{
				return strNormalIconURL;
			}
		}

		/// <summary>
		/// Delegate function called from the datagrid template to select the set the extended colors link image "enabled" state
		/// </summary>
		/// <param name="intPrinterID"> The ID of the printer in the table </param>
		/// <param name="optionalParams"> Boolean indicating if the offline feature is disabled for the device </param>
		/// <returns> Whether the link should be enabled </returns>
		protected bool IconEnabledBinder(int intPrinterID, params object[] optionalParams)
		{
			// The rules here mirror IconURLBinder, so a grey icon always pairs with a disabled
			// link and a normal icon with an enabled one. Keep the mode and printer lists in step
			// with that method.
			if (Mode == GridModes.SUBDEVICES || Mode == GridModes.SUBDEVICES_PATCH || Mode == GridModes.SUBDEVICES_ORDERABLE || Mode == GridModes.DEVICGRID || Mode == GridModes.APPROVAL)
			{
				if (intPrinterID == (int)ReservedPrinterIDType.BADGE ||
					 intPrinterID == (int)ReservedPrinterIDType.IWS_BADGE ||
					 intPrinterID == (int)ReservedPrinterIDType.FIERY ||
					 intPrinterID == (int)ReservedPrinterIDType.FACITI ||
					 intPrinterID == (int)ReservedPrinterIDType.HP_FIERY ||
					 intPrinterID == (int)ReservedPrinterIDType.UNKNOWN)
				{
					// A missing flag disables the link for the listed printers, matching the grey
					// icon chosen by IconURLBinder.
					if (optionalParams.Length != 0)
					{
						if ((bool)optionalParams[0] == true)
						{
							return false;
						}
						else
						{
							return true;
						}
					}
					else
					{
						return false;
					}
				}
				else
				{
					return true;
				}
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Function called from the datagrid to localize the values
		/// </summary>
		/// <param name="container"> Object container </param>
		/// <param name="key"> Object key </param>
		/// <returns> localized content </returns>
		protected string LangObjectBinder(object container, string key)
		{
			string tmpString = DataBinder.Eval(container, key).ToString();
			// An empty value or "0" means there is no string ID, so nothing is shown. Any other
			// value must be an integer string ID, or Int32.Parse throws.
			if (tmpString.Length.Equals(0) || tmpString.Equals("0"))
			{
				return string.Empty;
			}
			else
			{
				return SecurityCommon.HttpUtilityHtmlEncode(LangObject.getString(this.LangID, Int32.Parse(tmpString)));
			}
		}

		/// <summary>
		/// Function called from the datagrid to localize the operation type.
		/// </summary>
		/// <param name="container"> Object container </param>
		/// <param name="key"> Object key </param>
		/// <returns> localized content </returns>
		protected string OperationBinder(object container, string key)
		{
			string tmpString = DataBinder.Eval(container, key).ToString();
			if (tmpString.Length.Equals(0) || tmpString.Equals("0"))
			{
				return string.Empty;
			}
			else
			{
				// device status retrieval only
				if (LangObject.getStringID(this.LangID, "SDE_STATUS_RETRIEVAL").Equals(Int32.Parse(tmpString)))
				{
					// The status-retrieval operation is shown with the alternate key
					// SDE_STATUS_RETRIEVAL1 instead of its own string ID.
					return SecurityCommon.HttpUtilityHtmlEncode(LangObject.getString(this.LangID, "SDE_STATUS_RETRIEVAL1"));
				}
				return SecurityCommon.HttpUtilityHtmlEncode(LangObject.getString(this.LangID, Int32.Parse(tmpString)));
			}
		}

		/// <summary>
		/// Function called from the datagrid template to format date time values.
		/// </summary>
		/// <param name="container"> Object container </param>
		/// <param name="key"> Object key </param>
		/// <returns> localized content </returns>
		protected string DateTimeMinValueBinder(object container, string key)
		{
			DateTime result;
			string strReturn = "";
			try
			{
				object TestKey = DataBinder.Eval(container, key);
				// DBNull and any other non-DateTime value yield an empty cell rather than a cast
				// failure.
				if (!(TestKey is DateTime))
				{
					return "";
				}
				result = (DateTime)TestKey;
			}
			catch (ArgumentException)
			{
				return strReturn;
			}
			catch (FormatException)
			{
				return strReturn;
			}
			// if DateTime is min value show as empty string
			if (SqlDateTime.MinValue != result)
			{
				// output date format is based on .Net framework Data calling culture.
				strReturn = result.ToString("G");
			}
			// Only the SQL minimum date is suppressed here. Any other value is formatted with the
			// "G" pattern of the current culture.
			return strReturn;
		}

		/// <summary>
		/// Function called from the datagrid template to format date time values.
		/// </summary>
		/// <param name="container"> Object container </param>
		/// <param name="key"> Object key </param>
		/// <returns> localized content </returns>
		protected string DateTimeDBNULLBinder(object container, string key)
		{
			DateTime result;
			string strReturn = "";
			try
			{
				object TestKey = DataBinder.Eval(container, key);
				if (!(TestKey is DateTime))
				{
					return "";
				}
				result = (DateTime)TestKey;
			}
			catch (ArgumentException)
			{
				return strReturn;
			}
			catch (FormatException)
			{
				return strReturn;
			}
			// if DateTime is min value show as empty string
			if ((bool)(SqlDateTime.MinValue != result) && result.Year != 1900)
			{
				// output date format is based on .Net framework Data calling culture.
				strReturn = result.ToString("G");
			}
			// Unlike DateTimeMinValueBinder, any date in year 1900 is also treated as unset and
			// shown empty.
			return strReturn;
		}

		/// <summary>
		/// Function called from the datagrid template to format SNMP Last Communication Attempt by device type.
		/// </summary>
		/// <param name="container"> Object container </param>
		/// <param name="key"> Object key </param>
		/// <returns> localized content </returns>
		protected string LastCommAttemptBinder(object container, string key)
		{
			string strReturn = "";
			int type;

			// The row must have a p_type column. ETHERSCALE agents and rows whose type does not
			// parse get an empty cell instead of a date.
			if (Int32.TryParse(DataBinder.Eval(container, "p_type").ToString(), out type))
			{
				if (type != (int)Obrefen.CWW.CWWLib.PrintAgentType.ETHERSCALE)
				{
					strReturn = DateTimeMinValueBinder(container, key);
				}
			}

			return strReturn;
		}


		/// <summary>
		/// Function called from the datagrid to localize the values with Time
		/// </summary>
		/// <param name="container"> Object container </param>
		/// <param name="key"> Object key </param>
		/// <returns> localized content </returns>
		protected string TimeZoneBinder(object container, string key)
		{
			string tmpString = DataBinder.Eval(container, key).ToString();
			if (tmpString.Length.Equals(0) || tmpString.Equals("0"))
			{
				return string.Empty;
			}
			else
			{
				// For example, "+5" becomes "GMT+5". A value of "0" gives an empty cell, not
				// "GMT0".
				return SecurityCommon.HttpUtilityHtmlEncode("GMT" + tmpString);
			}
		}

		/// <summary>
		/// Function called from the datagrid to localize the value 
		/// </summary>
		/// <param name="container"> Object container </param>
		/// <param name="key"> Object key </param>
		/// <returns> localized content </returns>
		protected string FinishingBinder(object container, string key)
		{
			// The value must be an integer string, or Int32.Parse throws.
			return SecurityCommon.HttpUtilityHtmlEncode(getFinishingString(Int32.Parse(DataBinder.Eval(container, key).ToString())));
		}

		/// <summary>
		/// Function called from the datagrid to localize the value based on language
		/// </summary>
		/// <param name="container"> Object container </param>
		/// <param name="key"> Object key </param>
		/// <returns> localized content </returns>
		protected string HowFirstDiscoveredBinder(object container, string key)
		{
			return SecurityCommon.HttpUtilityHtmlEncode(Common.getHowComputerFirstDiscoveredString(Convert.ToInt32(DataBinder.Eval(container, key)), GS, LangObject, this.LangID));
		}

		/// <summary>
		/// Function called from the datagrid to localize the value based on language
		/// </summary>
		/// <param name="container"> Object container </param>
		/// <param name="key"> Object key </param>
		/// <returns> localized content </returns>
		protected string DiscoveryMethodBinder(object container, string key)
		{
			return SecurityCommon.HttpUtilityHtmlEncode(this.getDiscoveryMethod(Convert.ToInt32(DataBinder.Eval(container, key))));
		}

		/// <summary>
		/// Function called from the datagrid to localize the value based on language
		/// </summary>
		/// <param name="container"> Object container </param>
		/// <param name="key"> Object key </param>
		/// <returns> localized content </returns>
		protected string PrinterTypeBinder(object container, string key)
		{
			return SecurityCommon.HttpUtilityHtmlEncode(getDeviceType(Convert.ToInt32(DataBinder.Eval(container, key))));
		}

		/// <summary>
		/// Function based on language
		/// </summary>
		/// <param name="container"> Object container </param>
		/// <param name="key"> Object key </param>
		/// <returns> localized content </returns>
		protected string MarkingTechTypeBinder(object container, string key)
		{
			return SecurityCommon.HttpUtilityHtmlEncode(Common.getMarkingTechString(LangObject, LangID, Convert.ToInt32(DataBinder.Eval(container, key))));
		}

		protected string OSTypeBinder(object container, string key)
		{
			Computers computersDb = new Computers(GS);
			int osType = Convert.ToInt32(DataBinder.Eval(container, key));
			// An OS type of 0 means no string ID, so the cell stays empty.
			if (osType != 0)
			{
				return SecurityCommon.HttpUtilityHtmlEncode(LangObject.getString(LangID, osType));
			}
			return string.Empty;
		}

		/// <summary>
		/// Delegate function returning the domain name of a published entry
		/// </summary>
		/// <param name="container"> Object container </param>
		/// <param name="key"> Object key </param>
		/// <returns> localized content </returns>
		protected string DomainBinder(object container, string key)
		{
			string str = "";
			int domainID = 0;

			try
			{
				// Every listed exception is logged and swallowed, so a bad row shows an empty
				// domain instead of failing the whole grid bind. The domain lookup hits the
				// database only for published rows.
				domainID = Convert.ToInt32(DataBinder.Eval(container, key));
				bool published = Convert.ToBoolean(DataBinder.Eval(container, "q_published"));
				if (published)
				{
					DomainsDB theDomainDB = new DomainsDB(GS.Dsn);
					str = theDomainDB.getDomainNameByID(domainID);
				}
			}
			catch (SqlException err)
			{
				ErrorLog.getInstance().logInfo(err.Message);
			}
			catch (ArgumentNullException err)
			{
				ErrorLog.getInstance().logInfo(err.Message);
			}
			catch (ArgumentOutOfRangeException err)
			{
				ErrorLog.getInstance().logInfo(err.Message);
			}
			catch (ArgumentException err)
			{
				ErrorLog.getInstance().logInfo(err.Message);
			}
			catch (NotSupportedException err)
			{
				ErrorLog.getInstance().logInfo(err.Message);
			}
			catch (TargetInvocationException err)
			{
				ErrorLog.getInstance().logInfo(err.Message);
			}
			catch (MethodAccessException err)
			{
				ErrorLog.getInstance().logInfo(err.Message);
			}
			catch (InvalidComObjectException err)
			{
				ErrorLog.getInstance().logInfo(err.Message);
			}
			catch (MissingMethodException err)
			{
				ErrorLog.getInstance().logInfo(err.Message);
			}
			catch (COMException err)
			{
				ErrorLog.getInstance().logInfo(err.Message);
			}
			catch (TypeLoadException err)
			{
				ErrorLog.getInstance().logInfo(err.Message);
			}
			catch (FormatException err)
			{
				ErrorLog.getInstance().logInfo(err.Message);
			}
			catch (InvalidCastException err)
			{
				ErrorLog.getInstance().logInfo(err.Message);
			}
			catch (OverflowException err)
			{
				ErrorLog.getInstance().logInfo(err.Message);
			}
			return SecurityCommon.HttpUtilityHtmlEncode(str);
		}

		/// <summary>
		/// Delegate function localizing the firmware match type
		/// </summary>
		/// <param name="container"> Object container </param>
		/// <param name="key"> Object key </param>
		/// <returns> localized content </returns>
		protected string FirmwareMatchTypeBinder(object container, string key)
		{
			int matchType;
			object tmpKey = DataBinder.Eval(container, key);
			// A boxed Int32 is used directly. Anything else is parsed from its text, and unknown
			// match types give an empty string.
			if (tmpKey is Int32)
			{
				matchType = (Int32)tmpKey;
			}
			else
			{
				matchType = Int32.Parse(tmpKey.ToString());
			}
			switch (matchType)
			{
				case (int)Obrefen.CWW.CWWLib.Enums.FirmwareEnums.FirmwarePolicyMatchType.FirmwareLevelExact:
					return LangObject.getString(LangID, "SDE_EXACT_FIRMWARE_LEVEL");
				case (int)Obrefen.CWW.CWWLib.Enums.FirmwareEnums.FirmwarePolicyMatchType.SystemSoftwareExact:
					return LangObject.getString(LangID, "SDE_EXACT_SYSTEM_SOFTWARE");
				case (int)Obrefen.CWW.CWWLib.Enums.FirmwareEnums.FirmwarePolicyMatchType.FirmwareLevelContains:
					return LangObject.getString(LangID, "SDE_FULL_FIRMWARE_LEVEL");
				case (int)Obrefen.CWW.CWWLib.Enums.FirmwareEnums.FirmwarePolicyMatchType.SystemSoftwareContains:
					return LangObject.getString(LangID, "SDE_SYSTEM_SOFTWARE_CONTAINS");
			}
			return "";
		}

		/// <summary>
		/// Delegate function localizing the FIK indicator
		/// </summary>
		/// <param name="container"> Object container </param>
		/// <param name="key"> Object key </param>
		/// <returns> localized content </returns>	
		protected string FIKIndicatorBinder(object container, string key)
		{
			int fikIndicator;
			object tmpKey = DataBinder.Eval(container, key);
			if (tmpKey is Int32)
			{
				fikIndicator = (Int32)tmpKey;
			}
			else
			{
				fikIndicator = Int32.Parse(tmpKey.ToString());
			}
			// Any value of 1 or more shows "yes". Zero and negative values show nothing.
			if (fikIndicator >= 1)
			{
				return LangObject.getString(LangID, "SDE_YES");
			}
			return string.Empty;
		}

		protected string ChassisBinder(object container, string key)
		{
			return SecurityCommon.HttpUtilityHtmlEncode(getChassisString((ChassisType)Int32.Parse(DataBinder.Eval(container, key).ToString())));
		}

		/* strings.db sd_NotAvailable changed from "N/A" to "-" 
		* so the following binders should check for -1 instead of "N/A"
		*/

		protected string NumberBinder(object container, string key)
		{
			int result;
			if (!Int32.TryParse(DataBinder.Eval(container, key).ToString(), out result))
			{
				return "";
			}
			// Negative values such as -1 (not available) show empty. For example, 1234567 renders
			// as "1,234,567" under an en-US culture.
			if (result < 0)
			{
				return "";
			}
			return SecurityCommon.HttpUtilityHtmlEncode(string.Format("{0:N0}", result));
		}


		protected string NumberKBBinder(object container, string key)
		{
			int result;
			if (!Int32.TryParse(DataBinder.Eval(container, key).ToString(), out result))
			{
				return "";
			}
			if (result < 0)
			{
				return "";
			}
			// Integer division truncates, so 1536 shows "1" and 1023 shows "0".
			return SecurityCommon.HttpUtilityHtmlEncode(string.Format("{0:N0}", result/1024));
		}

		// enum Upgrade Type
		protected string EnumUpgradeTypeBinder(object container, string key)
		{
			int result = 0;
			if (!Int32.TryParse(DataBinder.Eval(container, key).ToString(), out result))
			{
				return string.Empty;
			}
			switch (result)
			{
				case (int)Obrefen.CWW.CWWLib.Entities.AndroidDeviceUpgradeType.Android:
					return LangObject.getString(LangID, "SDE_ANDROID");
				case (int)Obrefen.CWW.CWWLib.Entities.AndroidDeviceUpgradeType.Printer:
					return LangObject.getString(LangID, "SDE_PRINTER");
			}
			return string.Empty;
		} // end of EnumUpgradeTypeBinder

		protected string DefaultedNumberBinder(object container, string key)
		{
			int result;
			if (!Int32.TryParse(DataBinder.Eval(container, key).ToString(), out result))
			{
				return LangObject.getString(LangID, "SDE_UNKNOWN");
			}
			// Both an unparsable value and a negative value show the localized "unknown" text
			// instead of an empty cell.
			if (result < 0)
			{
				return LangObject.getString(LangID, "SDE_UNKNOWN");
			}
			return SecurityCommon.HttpUtilityHtmlEncode(string.Format("{0:N0}", result));
		}

		protected string PercentBinder(object container, string key)
		{
			int result;
			if (!Int32.TryParse(DataBinder.Eval(container, key).ToString(), out result))
			{
				return "";
			}
			if (result < 0)
			{
				return "";
			}
			// The percent sign is appended after encoding. For example, 85 shows "85%", and
			// negative values show empty.
			string tmpStr = SecurityCommon.HttpUtilityHtmlEncode(string.Format("{0:N0}", result)) + "%";
			return tmpStr;
		}


		protected string ChargebackPriceBinder(object container, string key)
		{
			string tmpStr = "-";
			if (!(DataBinder.Eval(container, key) is System.DBNull))
			{
				// DBNull shows "-". Other values get the currency prefix and always five decimals,
				// so 0.0125 shows the prefix followed by "0.01250", using the current culture's
				// decimal separator.
				tmpStr = Obrefen.CWW.CWWLib.PrintControlRule.CurrencyString + Convert.ToDouble(DataBinder.Eval(container, key)).ToString("0.00000");
			}
			return tmpStr;
		}

		protected string httpStatusBinder(object container, string key)
		{
			string tmpStr = "-";
			if (!(DataBinder.Eval(container, key) is System.DBNull))
			{
				// DBNull shows "-". Otherwise the numeric value is looked up as a
				// port-availability string.
				tmpStr = Convert.ToDouble(DataBinder.Eval(container, key)).ToString();
				tmpStr = Common.GetPortAvailabilityString(LangObject, LangID, Int32.Parse(tmpStr));
			}
			return tmpStr;
		} // end of httpStatusBinder

		protected string ImageOverwriteEnabled(object container, string key)
		{
			string tmpStr = "-";
			if (!(DataBinder.Eval(container, key) is System.DBNull))
			{
				tmpStr = Convert.ToDouble(DataBinder.Eval(container, key)).ToString();
				tmpStr = Common.GetImageOverwriteString(LangObject, LangID, Int32.Parse(tmpStr));
				if (String.IsNullOrEmpty(tmpStr))
				{
					// An empty lookup becomes "_", which keeps an unmapped value distinct from the
					// "-" used for DBNull.
					tmpStr = "_"; // Not valid display value
				}
			}
			return tmpStr;
		} // end of ImageOverwriteEnabled

		protected string DisplayLowTonerWarningsMsgBinder(object container, string key)
		{
			string tmpStr = "-";
			if (!(DataBinder.Eval(container, key) is System.DBNull))
			{
				tmpStr = Convert.ToInt32(DataBinder.Eval(container, key)).ToString();
				tmpStr = Common.GetDisplayLowTonerWarningsMsgString(LangObject, LangID, Int32.Parse(tmpStr));
			}
			return tmpStr;
		} // end of DisplayLowTonerWarningsMsgBinder

		protected string DoubleBinder(object container, string key)
		{
			double result;

			// Set the separator here to the format used to calculate
			//Common.getSavingsString and CHFolder.mLLength
			System.Globalization.NumberFormatInfo formatInfo =
				(System.Globalization.NumberFormatInfo)System.Globalization.CultureInfo.InstalledUICulture.NumberFormat.Clone();
			// The decimal separator is forced to "." so values stored with a dot parse the same
			// way whatever the installed UI culture is.
			formatInfo.NumberDecimalSeparator = ".";

			System.Globalization.NumberStyles numberStyle = System.Globalization.NumberStyles.Number;
			if (!Double.TryParse(DataBinder.Eval(container, key).ToString(), numberStyle, formatInfo, out result))
			{
				return "";
			}
			// -1 marks a value that is not available and is shown empty.
			if (-1 == result)
			{
				return "";
			}
			return SecurityCommon.HttpUtilityHtmlEncode(string.Format("{0:N0}", result.ToString()));
		}

		protected string PortTypeBinder(object container, string key)
		{
			int result = (int)Obrefen.DotNetLib.Print.PortType.UnknownPort;		// default

			// TryParse sets result to 0 on failure, so the default is assigned again here.
			if (!Int32.TryParse(DataBinder.Eval(container, key).ToString(), out result))
			{
				result = (int)Obrefen.DotNetLib.Print.PortType.UnknownPort;		// default
			}
			return SecurityCommon.HttpUtilityHtmlEncode(GetPortTypeNames((PortType)result));
		} // End of PortTypeBinder

		protected string AgeBinder(object container, string key)
		{
			string Age = "";
			int type;

			// Rows whose p_type does not parse, and ETHERSCALE agents, show no age.
			if (!Int32.TryParse(DataBinder.Eval(container, "p_type").ToString(), out type))
				return "";

			if (type == (int)Obrefen.CWW.CWWLib.PrintAgentType.ETHERSCALE)
				return "";

			DateTime tmpDate;
			if (!DateTime.TryParse(DataBinder.Eval(container, key).ToString(), out tmpDate))
				return "";

			Age = getStatusAge(tmpDate);

			// The localized not-available text is replaced with an empty cell.
			if (Age == LangObject.getString(LangID, "SDE_NOT_AVAILABLE1"))
				Age = "";

			return Age;
		}
		protected string CountUnitsBinder(object container, string keyCount, string keyUnit)
		{
			string NameWithUnit = NumberBinder(container, keyCount);
			// The unit is appended only when NumberBinder produced a count. For example, "1,200"
			// becomes "1,200 " followed by the unit name. An unparsable unit blanks the whole
			// cell.
			if (NameWithUnit != null && NameWithUnit.Length > 0)
			{
				int intUnit;
				if (!Int32.TryParse(DataBinder.Eval(container, keyUnit).ToString(), out intUnit))
				{
					return "";
				}
				NameWithUnit = NameWithUnit + " " + SecurityCommon.HttpUtilityHtmlEncode(getMarkerUnitString(intUnit));
			}

			return NameWithUnit;
		}
		protected string AMRTrxLogCategoryBinder(object container, string key)
		{
			int result;
			if (!Int32.TryParse(DataBinder.Eval(container, key).ToString(), out result))
			{
				// An unparsable category is passed on as -1 for the category lookup.
				result = -1;
			}

			return SecurityCommon.HttpUtilityHtmlEncode(Common.getAMRStringForCategory(LangObject, LangID, result));


		}
		protected string AMRIconBinder(object container, string key)
		{
			int result;
			if (!Int32.TryParse(DataBinder.Eval(container, key).ToString(), out result))
			{
				result = -1;
			}
			string imageSrc = Page.ResolveUrl("~/images/");
			// 0 maps to information, 1 to warning, 2 to error, and anything else, including an
			// unparsable value, to unknown. ".gif" is added after the switch.
			switch (result)
			{
				case 0:
					imageSrc += "status_information";
					break;
				case 1:
					imageSrc += "2warning";
					break;
				case 2:
					imageSrc += "1error";
					break;
				default:
					imageSrc += "0unknown";
					break;
			}
			imageSrc += ".gif";

			return imageSrc;
		}
		protected string AMRTrxLogDescriptionBinder(object container, string key)
		{
			return AMRTransaction.FormatParameterizedMessageHTMLEncoded(
				DataBinder.Eval(container, key).ToString(),
				DataBinder.Eval(container, "atl_parameters").ToString(),
				DataBinder.Eval(container, "atl_userInformation").ToString(),
				LangObject, LangID).Replace("\r\n\r\n", "<br>").Replace("\r\n", "<br>");
		}

		protected string NetworkOperationBinder(object container, string key)
		{
			int result;
			if (!Int32.TryParse(DataBinder.Eval(container, key).ToString(), out result))
			{
				// An unparsable value is cast to the discovery type enum as -1.
				result = -1;
			}
			return SecurityCommon.HttpUtilityHtmlEncode(Common.getDiscoveryMethodType((XrxDiscoveryConst.E_DiscoveryType)result, LangObject, LangID));
		}

		protected string LastCertificateOperationBinder(object container, string key)
		{
			int result;
			string str = string.Empty;
			DataBinder.Eval(container, key).ToString();
			if (!Int32.TryParse(DataBinder.Eval(container, key).ToString(), out result))
			{
				result = -1;
			}
			// An unknown or unparsable status (-1 after a failed parse) shows the localized "N/A".
			if (result == (int)LastCertificateOperationType.NA)
			{
				str = LangObject.getString(LangID, "SDE_NA");
			}
			else
			{
				str = CWWLib.Common.getStringForLastCertificateOperation(result, GS.LangObject, LangID);
			}
			return str;
		}
		protected string HttpsConfiguredBinder(object container, string key)
		{
			int result;
			string str = string.Empty;
			if (!Int32.TryParse(DataBinder.Eval(container, key).ToString(), out result))
			{
				result = -1;
			}
			// Values other than the three known statuses give an empty string.
			if (result == (int)HttpsConfiguredType.NA)
			{
				str = LangObject.getString(LangID, "SDE_NA");
			}
			else if (result == (int)HttpsConfiguredType.Yes)
			{
				str = LangObject.getString(LangID, "SDE_YES");
			}
			else if (result == (int)HttpsConfiguredType.No)
			{
				str = LangObject.getString(LangID, "SDE_NO");
			}
			return str;
		}
		protected string NetworkSummaryNameBinder(object container, string key)
		{
			string s = DataBinder.Eval(container, key).ToString();
			// Event rows get their display name from the scheduler. Other rows use the stored
			// name.
			if (DataBinder.Eval(container, "fromTable").ToString().ToLower() == "event")
			{
				s = SchedulerEvent.GetDisplayStringForEventName(s, GS, LangID);
			}
			string encodedString = SecurityCommon.HttpUtilityHtmlEncode(s);
			// When the translation comes back as the localized "unknown" text, the raw column
			// value is shown instead.
			if (encodedString.Equals(LangObject.getString(LangID, "SDE_UNKNOWN")))
			{
				encodedString = DataBinder.Eval(container, key).ToString();
			}
			return encodedString;
		}
		protected string DiscoveryURLBinder(object container, string discoveryTypeKey, string methodIDKey)
		{
			int dType;
			// An unparsable discovery type falls back to eBadge, and an unparsable method ID stays
			// 0.
			XrxDiscoveryConst.E_DiscoveryType xden = XrxDiscoveryConst.E_DiscoveryType.eBadge;

			if (Int32.TryParse(DataBinder.Eval(container, discoveryTypeKey).ToString(), out dType))
			{
				xden = (XrxDiscoveryConst.E_DiscoveryType)dType;
			}
			int methodID = 0;
			Int32.TryParse(DataBinder.Eval(container, methodIDKey).ToString(), out methodID);
			String discURLCustomParams = strReturnURL;
			String strRedirectPage = CWWBasePage.GetPageForDiscoveryType(xden);
			// strReturnURL is appended right after methodID, so it must begin with "&" to form
			// separate query parameters.
			strRedirectPage = String.Format("{0}?methodID={1}{2}", strRedirectPage, methodID, discURLCustomParams);
			return strRedirectPage;
		}
		protected string DiscoveryMethodNameBinder(object container, string methodIDKey)
		{
			return TableControlUtils.GetDiscoveryMethodNameDecoded((int)DataBinder.Eval(container, methodIDKey));
		}
		protected string DiscoveryProgressURLBinder(object container, string methodIDKey)
		{
			int methodID = 0;
			Int32.TryParse(DataBinder.Eval(container, methodIDKey).ToString(), out methodID);
			// The progress page gets the method ID and the current page name as its redirect
			// target.
			return Page.ResolveUrl(String.Format("findProgress.aspx?methodID={0}&redir={1}", methodID, PageName));
		}
		protected string ScheduledPeriodBinder(object container, string intervalTypeKey, string intervalKey)
		{
			int intervalType;
			if (!Int32.TryParse(DataBinder.Eval(container, intervalTypeKey).ToString(), out intervalType))
			{
				return "";
			}
			int interval;
			if (!Int32.TryParse(DataBinder.Eval(container, intervalKey).ToString(), out interval))
			{
				return "";
			}

			return Common.GetPeriodString((Obrefen.Scheduler.IntervalEnum)intervalType, interval, LangObject, LangID);
		}
		protected string StatusCodeBinder(object container, string key)
		{
			int result;
			if (!Int32.TryParse(DataBinder.Eval(container, key).ToString(), out result))
			{
				// An unparsable status shows "never".
				return LangObject.getString(LangID, "SDE_NEVER");
			}
			string tableName = "";
			// fromTable is read only in NETWORK_DETAIL mode. Every other mode always uses the
			// discovery status strings.
			if (Mode == GridModes.NETWORK_DETAIL)
			{
				tableName = DataBinder.Eval(container, "fromTable").ToString();
			}

			string statusString = "";
			if (tableName.ToLower() == "event")
			{
				statusString = SchedulerEvent.GetStringForStatus(result, GS, LangID);
			}
			else
			{
				statusString = DiscoveryUI.getStatusString((E_DiscoveryStatus)result, LangObject, LangID);
			}
			return SecurityCommon.HttpUtilityHtmlEncode(statusString);
		}
		protected bool DiscoveryIsRunningBinder(object container, string key)
		{
			int result;
			if (!Int32.TryParse(DataBinder.Eval(container, key).ToString(), out result))
			{
				return false;
			}
			return (result == (int)E_DiscoveryStatus.eRunning);
		}
		protected string DurationBinder(object container, string startKey, string endKey)
		{
			DateTime startTimeResult;
			if (!DateTime.TryParse(DataBinder.Eval(container, startKey).ToString(), out startTimeResult))
			{
				return "";
			}
			DateTime endTimeResult;
			if (!DateTime.TryParse(DataBinder.Eval(container, endKey).ToString(), out endTimeResult))
			{
				return "";
			}
			// A missing or unset start time gives an empty cell. A missing or unset end time means
			// the run has not finished, so "running" is shown.
			if (startTimeResult == SqlDateTime.MinValue || startTimeResult.Year == 1900)
			{
				return "";
			}
			if (endTimeResult == SqlDateTime.MinValue || endTimeResult.Year == 1900)
			{
				return LangObject.getString(LangID, "SDE_RUNNING");
			}
			// The duration is the end time minus the start time.
			return SecurityCommon.HttpUtilityHtmlEncode(Obrefen.CWW.CWWLib.DiscoveryUI.TimeSpanToString((endTimeResult - startTimeResult), LangObject, LangID));
		}

		protected string DurationSecondsBinder(object container, string key)
		{
			int seconds = -1;
			if (!Int32.TryParse(DataBinder.Eval(container, key).ToString(), out seconds))
			{
				return "";
			}
			// For example, 3725 seconds becomes a TimeSpan of 1 hour, 2 minutes and 5 seconds
			// before it is localized.
			return SecurityCommon.HttpUtilityHtmlEncode(Obrefen.CWW.CWWLib.DiscoveryUI.TimeSpanToString(new TimeSpan(0, 0, seconds), LangObject, LangID));
		}

		protected bool ConfigSetsRunningBinder(Object Container, String ConfigSetID)
		{
			bool status = false;
			int configSetId = 0;
			// An unparsable ID leaves configSetId at 0, and the task is still built for that ID.
			bool t = Int32.TryParse(DataBinder.Eval(Container, ConfigSetID).ToString(), out configSetId);

			Obrefen.CWW.CWWLib.ConfigurationSet.Task.ConfigSetTask configSetTask = new Obrefen.CWW.CWWLib.ConfigurationSet.Task.ConfigSetTask(configSetId, mCommunicationSystem);
			if (configSetTask != null)
			{
				// Only the RUNNING discovery status counts as running.
				if (configSetTask.Status == (int)E_DiscoveryStatus.eRunning)
				{
					status = true;
				}
			}
			return status;
		}

		protected bool ConfigSetResultsExist(Object container, String configSetId)
		{
			int intConfigSetId = 0;
			// An unparsable ID is checked as 0.
			bool t = Int32.TryParse(DataBinder.Eval(container, configSetId).ToString(), out intConfigSetId);
			Obrefen.CWW.CWWLib.ConfigSetTasksDB dbConfigSetTask = new Obrefen.CWW.CWWLib.ConfigSetTasksDB(Dsn);
			return dbConfigSetTask.DoesConfigSetExist(intConfigSetId) == true;
		}
		protected string ConfigSetsURLBinder(Object container, String configSetID)
		{
			configSetID = DataBinder.Eval(container, configSetID).ToString();

			string urlToSend = "~/AccessControl/ConfigSet/configset.aspx";
			// The ID is inserted as its raw column text.
			urlToSend = String.Format("{0}?ConfigSetID={1}", urlToSend, configSetID.ToString());
			return urlToSend;
		}
		protected string OwnerURLBinder(object container, string col_ownerURL)
		{
			string ownerURL = "";
			try
			{
				ownerURL = (string)DataBinder.Eval(container, col_ownerURL);
			}
			catch (ArgumentNullException error)
			{
				ErrorLog.getInstance().logInfo(error.Message);
			}

			// The encoded text is used for both the href and the visible link text.
			string newURL = SecurityCommon.HttpUtilityHtmlEncode(ownerURL);
			if ((ownerURL != null) && (ownerURL.Length > 0))
			{
				newURL = "<a href=\"" + newURL + "\" target=\"_configSetOwner\" rel=\"noopener noreferrer\">" + newURL + "</a>";
			}

			return newURL;
		}

		protected string OwnerEmailBinder(object container, string col_ownerEmail)
		{
			string ownerEmail = "";
			try
			{
				ownerEmail = (string)DataBinder.Eval(container, col_ownerEmail);
			}
			catch (ArgumentNullException error)
			{
				ErrorLog.getInstance().logInfo(error.Message);
			}

			string newEmailTO = "";
			if ((ownerEmail != null) && (ownerEmail.Length > 0))
			{
				// Any "mailto:" already in the value is removed and a single prefix is added back,
				// so stored values with or without it give the same link.
				ownerEmail = SecurityCommon.HttpUtilityHtmlEncode(ownerEmail.Replace("mailto:", ""));
				newEmailTO = "<a href=\"mailto:" + ownerEmail + "\" rel=\"noopener noreferrer\">" + ownerEmail + "</a>";
			}

			return newEmailTO;
		}

		protected string SubdeviceStatusBinder(object container, string key)
		{
			string eventStatus = DataBinder.Eval(container, key).ToString();

			string statusImage = "";
			string translatedStatus = translateSubdeviceStatus(eventStatus);
			if (translatedStatus.Length > 0)
			{
				// #1 and #2 are placeholders for the icon URL and the localized status. An empty
				// translation leaves the cell blank. The status text must be an integer string ID.
				statusImage = "<img src=\"#1\" height=\"16\" width=\"16\"> #2";
				statusImage = statusImage.Replace("#1", Page.ResolveUrl("~/images/" + translatedStatus) + ".gif");
				statusImage = statusImage.Replace("#2", LangObject.getString(LangID, Int32.Parse(eventStatus)));
			}
			return statusImage;
		}

		protected string JTAStatusBinder(object container, string key)
		{
			// The column must hold a boxed int, because the direct cast throws otherwise.
			int intID = (int)DataBinder.Eval(container, key);
			Computers dbComputers = new Computers(GS);
			CWWLib.PrintAgentProperties agentProperties = dbComputers.getComputerAgentProperties(intID);

			string statusImageURL = "";
			// Any status that is not good shows the error icon.
			if (PrintAgentProperties.IsStatusGood(agentProperties.CurrentStatus) == false)
			{
				statusImageURL = "~/images/error.gif";
			}
			else
			{
				statusImageURL = "~/images/okay.gif";
			}

			string statusHTML = "<img src=\"#1\" height=\"16\" width=\"16\">";
			statusHTML = statusHTML.Replace("#1", Page.ResolveUrl(statusImageURL));

			return statusHTML + "&nbsp;" + agentProperties.getStatusString(LangID);
		}

		protected string translateReportType(object container)
		{
			// reportIds[0] is the report ID and reportIds[1] is the category, matching their use
			// in translateReportSettingUrl. The container must be an IDataRecord with an r_type
			// column.
			string[] reportIds = reportIdColumnValues(container);
			IDataRecord dataRecord = (IDataRecord)container;
			int type = Convert.ToInt32(dataRecord.GetValue(dataRecord.GetOrdinal("r_type")));
			// REPORT_CATEGORY rows use report types. All other categories are treated as graphs.
			if (int.Parse(reportIds[1]) == (int)CWWLib.ReportCategory.REPORT_CATEGORY)
			{
				return Reports.getReportTypeString((ReportType)type, LangObject, LangID);
			}
			else
			{
				return TableControlUtils.translateReportGraphType(type, LangObject, LangID);
			}
		}

		protected string translateReportName(object container, string databaseString)
		{
			string[] reportIds = reportIdColumnValues(container);
			IDataRecord dataRecord = (IDataRecord)container;
			// A stored name always wins. Only an empty name falls back to the localized default
			// for the type.
			if (databaseString.Length > 0)
			{
				return databaseString;
			}
			else
			{
				int type = Convert.ToInt32(dataRecord.GetValue(dataRecord.GetOrdinal("r_type")));
				if (int.Parse(reportIds[1]) == (int)CWWLib.ReportCategory.REPORT_CATEGORY)
				{
					return Reports.getReportName(type, databaseString, LangObject, LangID);
				}
				else
				{
					return TableControlUtils.translateReportGraphName(type, databaseString, LangObject, LangID);
				}
			}
		}

		protected string translateReportStyle(object container, string key)
		{
			return TableControlUtils.translateReportStyle(DataBinder.Eval(container, key).ToString(), LangObject, LangID);
		}

		protected string translateReportSettingUrl(object container)
		{
			string[] reportIds = reportIdColumnValues(container);
			string str = "";
			// Reports and graphs have separate settings pages, and the graph page always receives
			// category=2.
			if (int.Parse(reportIds[1]) == (int)CWWLib.ReportCategory.REPORT_CATEGORY)
			{
				str = String.Format(@"~/AccessControl/Reports/reportsSettings.aspx?reportID={0}", reportIds[0]);
			}
			else
			{
				str = String.Format(@"~/AccessControl/Reports/ReportGraphs/reportGraphSettings.aspx?reportId={0}&category=2", reportIds[0]);
			}
			return str;
		}
	} // end of class
}
