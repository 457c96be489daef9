using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Reflection; //binding flags
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.Discovery.ConfigSet;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
	public class NotifyProfiles : Base
	{
		public const String DefaultXamIncludeCols = "";
		public const String DefaultIncludeFieldsWebPageInstalled = "ipAddress,printerModel,MACAddress,sysName,printerStatus,deviceAlerts,displayDevice" ;
		public const String DefaultIncludeFields = "MACAddress,sysName,printerStatus,deviceAlerts" ;

		/// <summary>
		/// This constructor leaves GS unset, so any method that reads GS.Dsn would fail.
		/// </summary>
		[Obsolete("Don't use NotifyProfiles(); use NotifyProfiles( GlobalSettings GS ) instead")]
		public NotifyProfiles()
		{
		}
		public NotifyProfiles( GlobalSettings GS ) : base( GS )
		{
		}
		public ListItemCollection getEmailAddresses( int intProfileID )
		{
			ListItemCollection lstItems = new ListItemCollection();
			NotifyProfilesDB npdb = new NotifyProfilesDB( GS.Dsn );
			using( IDataReader idr = npdb.getGroupNotifyProfilesByProfileID( intProfileID ) )
			{
				// Only the first row is used. An unknown profile ID gives an empty collection.
				if( idr.Read() )
				{
					// The cast assumes the column is non-null; DBNull would make the cast throw
					// InvalidCastException.
					String emails = ((String)idr["gnp_emailAddresses"]).Trim();
					if( emails != "" )
					{
						// The addresses are split on commas only, so an entry keeps any spaces
						// around it, and ",," yields an empty item. Each entry is HTML-encoded
						// before it reaches the web control.
						String [] allEmails = emails.Split(',');
						for( int i=0; i < allEmails.Length; i++ )
						{
							lstItems.Add( new ListItem(SecurityCommon.WebUtilityHtmlEncode(allEmails[i])) );
						}
					}
				}
			}
			return lstItems;
		}

		/// <summary>
		/// This splits every alertable status and supply flag into included and excluded lists,
		/// keyed by localized text. A flag is included when its bit is set in printerMaskStatus or
		/// in extMasks.SuppliesMask, so the two lists together always hold the same set of flags.
		/// </summary>
		public void getAlertFields(PrinterStatusIDType printerMaskStatus, ExtendedStatusMasks extMasks, string LangID, out SortedList includedList, out SortedList excludedList)
		{
			includedList = new System.Collections.SortedList();
			excludedList = new System.Collections.SortedList();
			FieldInfo fieldInfo;
			PrinterStatusIDType oneFlagStatus = PrinterStatusIDType.ServiceReq;
			// The loop walks the status flags one bit at a time, from ServiceReq up to
			// PrinterDown, in declaration-value order. Shifting a ulong left doubles the value
			// each pass, for example 1, 2, 4 and so on. Bit values with no named enum field are
			// skipped by the GetField null check.
			for( ; ! ( oneFlagStatus > PrinterStatusIDType.PrinterDown ); oneFlagStatus = (PrinterStatusIDType)((ulong)oneFlagStatus << 1) )
			{
				// GetField is looked up by the single flag's name, so only values that match
				// exactly one named enum member carry a CwwEnumFieldAttribute.
				fieldInfo = typeof(PrinterStatusIDType).GetField(oneFlagStatus.ToString());
				if (fieldInfo != null)
				{
					CwwEnumFieldAttribute[] cwwEnumAttrs=(CwwEnumFieldAttribute[])fieldInfo.GetCustomAttributes(typeof(CwwEnumFieldAttribute),false);
					if (cwwEnumAttrs.Length > 0)
					{
						CwwEnumFieldAttribute cwwEnumAttr = cwwEnumAttrs[0];
						string strChoice = LangObject.getString(LangID, cwwEnumAttr.LocalizationEnum);
						if (cwwEnumAttr.AddText != null)
						{
							strChoice += LangObject.getString(LangID, cwwEnumAttr.AddText);
						}
						// A flag is offered when it is alertable and either not Pro-only or the
						// Pro option is on. The right side reduces to !attr.CWWPro || CWWPro.
						if( ! cwwEnumAttr.NotAlertable && ( !cwwEnumAttr.CWWPro || CWWPro && cwwEnumAttr.CWWPro ) )
						{
							if ((printerMaskStatus & oneFlagStatus) != 0)
							{
								// The key is the localized text, and SortedList.Add throws
								// ArgumentException if two flags localize to the same text. Status
								// and supply flags share this list, so their texts must all be
								// distinct.
								includedList.Add(strChoice, oneFlagStatus.ToString());
							}
							else
							{
								excludedList.Add(strChoice, oneFlagStatus.ToString());
							}
						}
					}
				}
			}
			ExtendedSuppliesStatus oneFlagSupplies = ExtendedSuppliesStatus.CyanTonerOut;
			// The oneFlagSupplies > 0 check stops the loop if the shift pushes the bit past the
			// top of the enum's range and it becomes zero. Without it, zero is never greater than
			// DrumCleanerUsageLife80 and the loop would not end.
			for( ; oneFlagSupplies > 0 && ! ( oneFlagSupplies > ExtendedSuppliesStatus.DrumCleanerUsageLife80 ); oneFlagSupplies = (ExtendedSuppliesStatus)((ulong)oneFlagSupplies << 1) )
			{
				fieldInfo = typeof(ExtendedSuppliesStatus).GetField(oneFlagSupplies.ToString());
				if (fieldInfo != null)
				{
					CwwEnumFieldAttribute[] cwwEnumAttrs=(CwwEnumFieldAttribute[])fieldInfo.GetCustomAttributes(typeof(CwwEnumFieldAttribute),false);
					if (cwwEnumAttrs.Length > 0)
					{
						CwwEnumFieldAttribute cwwEnumAttr = cwwEnumAttrs[0];
						if( ! cwwEnumAttr.NotAlertable && ( !cwwEnumAttr.CWWPro || CWWPro && cwwEnumAttr.CWWPro ) )
						{
							// In this loop the text is localized only for offered flags, unlike
							// the status loop above; the resulting lists are the same.
							string strChoice = LangObject.getString(LangID, cwwEnumAttr.LocalizationEnum);
							if (cwwEnumAttr.AddText != null)
							{
								strChoice += LangObject.getString(LangID, cwwEnumAttr.AddText);
							}
							if ((extMasks.SuppliesMask & oneFlagSupplies) != 0)
							{
								includedList.Add(strChoice,oneFlagSupplies.ToString());
							}
							else
							{
								excludedList.Add(strChoice,oneFlagSupplies.ToString());
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// This is the same split as getAlertFields, but keyed by the localization key instead of
		/// localized text. Two flags sharing a LocalizationEnum would make Dictionary.Add throw.
		/// </summary>
		public void getAlertFieldLocalizationEnums(PrinterStatusIDType printerMaskStatus, ExtendedStatusMasks extMasks, out Dictionary<string, string> includedList, out Dictionary<string, string> excludedList)
		{
			includedList = new Dictionary<string, string>();
			excludedList = new Dictionary<string, string>();
			FieldInfo fieldInfo;
			PrinterStatusIDType oneFlagStatus = PrinterStatusIDType.ServiceReq;
			for( ; ! ( oneFlagStatus > PrinterStatusIDType.PrinterDown ); oneFlagStatus = (PrinterStatusIDType)((ulong)oneFlagStatus << 1) )
			{
				fieldInfo = typeof(PrinterStatusIDType).GetField(oneFlagStatus.ToString());
				if (fieldInfo != null)
				{
					CwwEnumFieldAttribute[] cwwEnumAttrs=(CwwEnumFieldAttribute[])fieldInfo.GetCustomAttributes(typeof(CwwEnumFieldAttribute),false);
					if (cwwEnumAttrs.Length > 0)
					{
						CwwEnumFieldAttribute cwwEnumAttr = cwwEnumAttrs[0];
						if( ! cwwEnumAttr.NotAlertable && ( !cwwEnumAttr.CWWPro || CWWPro && cwwEnumAttr.CWWPro ) )
						{
							if ((printerMaskStatus & oneFlagStatus) != 0)
							{
								includedList.Add(cwwEnumAttr.LocalizationEnum, oneFlagStatus.ToString());
							}
							else
							{
								excludedList.Add(cwwEnumAttr.LocalizationEnum, oneFlagStatus.ToString());
							}
						}
					}
				}
			}
			ExtendedSuppliesStatus oneFlagSupplies = ExtendedSuppliesStatus.CyanTonerOut;
			for( ; oneFlagSupplies > 0 && ! ( oneFlagSupplies > ExtendedSuppliesStatus.DrumCleanerUsageLife80 ); oneFlagSupplies = (ExtendedSuppliesStatus)((ulong)oneFlagSupplies << 1) )
			{
				fieldInfo = typeof(ExtendedSuppliesStatus).GetField(oneFlagSupplies.ToString());
				if (fieldInfo != null)
				{
					CwwEnumFieldAttribute[] cwwEnumAttrs=(CwwEnumFieldAttribute[])fieldInfo.GetCustomAttributes(typeof(CwwEnumFieldAttribute),false);
					if (cwwEnumAttrs.Length > 0)
					{
						CwwEnumFieldAttribute cwwEnumAttr = cwwEnumAttrs[0];
						if( ! cwwEnumAttr.NotAlertable && ( !cwwEnumAttr.CWWPro || CWWPro && cwwEnumAttr.CWWPro ) )
						{
							if ((extMasks.SuppliesMask & oneFlagSupplies) != 0)
							{
								includedList.Add(cwwEnumAttr.LocalizationEnum, oneFlagSupplies.ToString());
							}
							else
							{
								excludedList.Add(cwwEnumAttr.LocalizationEnum, oneFlagSupplies.ToString());
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// This lists every alertable flag without checking any mask, keyed by localized text;
		/// duplicate texts throw here as well.
		/// </summary>
		public SortedList getAllAlertFields(string LangID)
		{
			SortedList includedList = new System.Collections.SortedList();
			FieldInfo fieldInfo;
			PrinterStatusIDType oneFlagStatus = PrinterStatusIDType.ServiceReq;
			for( ; ! ( oneFlagStatus > PrinterStatusIDType.PrinterDown ); oneFlagStatus = (PrinterStatusIDType)((ulong)oneFlagStatus << 1) )
			{
				fieldInfo = typeof(PrinterStatusIDType).GetField(oneFlagStatus.ToString());
				if (fieldInfo != null)
				{
					CwwEnumFieldAttribute[] cwwEnumAttrs=(CwwEnumFieldAttribute[])fieldInfo.GetCustomAttributes(typeof(CwwEnumFieldAttribute),false);
					if (cwwEnumAttrs.Length > 0)
					{
						CwwEnumFieldAttribute cwwEnumAttr = cwwEnumAttrs[0];
						if( ! cwwEnumAttr.NotAlertable && ( !cwwEnumAttr.CWWPro || CWWPro && cwwEnumAttr.CWWPro ) )
						{
							string strChoice = LangObject.getString(LangID, cwwEnumAttr.LocalizationEnum);
							if (cwwEnumAttr.AddText != null)
							{
								strChoice += LangObject.getString(LangID, cwwEnumAttr.AddText);
							}
							includedList.Add(strChoice,oneFlagStatus.ToString());
						}
					}
				}
			}
			ExtendedSuppliesStatus oneFlagSupplies = ExtendedSuppliesStatus.CyanTonerOut;
			for( ; oneFlagSupplies > 0 && ! ( oneFlagSupplies > ExtendedSuppliesStatus.DrumCleanerUsageLife80 ); oneFlagSupplies = (ExtendedSuppliesStatus)((ulong)oneFlagSupplies << 1) )
			{
				fieldInfo = typeof(ExtendedSuppliesStatus).GetField(oneFlagSupplies.ToString());
				if (fieldInfo != null)
				{
					CwwEnumFieldAttribute[] cwwEnumAttrs=(CwwEnumFieldAttribute[])fieldInfo.GetCustomAttributes(typeof(CwwEnumFieldAttribute),false);
					if (cwwEnumAttrs.Length > 0)
					{
						CwwEnumFieldAttribute cwwEnumAttr = cwwEnumAttrs[0];
						if( ! cwwEnumAttr.NotAlertable && ( !cwwEnumAttr.CWWPro || CWWPro && cwwEnumAttr.CWWPro ) )
						{
							string strChoice = LangObject.getString(LangID, cwwEnumAttr.LocalizationEnum);
							if (cwwEnumAttr.AddText != null)
							{
								strChoice += LangObject.getString(LangID, cwwEnumAttr.AddText);
							}
							includedList.Add(strChoice,oneFlagSupplies.ToString());
						}
					}
				}
			}
			return includedList;
		}
		public void getIncludeExcludeFields(String strColumns, String LangID, out ListItemCollection includedItems, out ListItemCollection excludedItems)
		{
			includedItems = new ListItemCollection();
			excludedItems = new ListItemCollection();
			String[] includedCols = null;
			// A null or blank column string leaves includedCols null, so every known column ends
			// up in the excluded list.
			if (null != strColumns && strColumns.Trim().Length != 0)
				includedCols = strColumns.Split(',');
			SortedList allCols = Construct_AllDataFieldsSortedList(LangID);
			bool IsDisable = false;//added for #18299
			String disabledCols = getDisabledCustomColumns();
			// The disabled list is matched exactly, without trimming, against the saved column
			// names. Whitespace around a comma prevents a match.
			String[] sepDisabledCols = disabledCols.Split(',');
			if (includedCols != null)
			{
				foreach (String thisCol in includedCols)
				{
					// The loop step resets IsDisable to false after each mismatch. A match breaks
					// out before the step runs, so the flag stays true only when thisCol is one of
					// the disabled custom columns.
					for (int i = 0; i < sepDisabledCols.Length; i++, IsDisable = false)
					{
						if (sepDisabledCols[i].ToString() == thisCol)
						{
							IsDisable = true; break;
						}
					}
					// groupMembership is never listed as included, even when the saved column
					// string contains it.
					if (thisCol.Equals("groupMembership"))
						continue;
					if (!IsDisable)
					{
						if (!CWWPro)
						{
							// Without the Pro option these Pro-only columns are dropped from the
							// included list. Several of them are also absent from allCols then, so
							// looking them up would give a null display text.
							if (thisCol.Equals("targetVolume") || thisCol.Equals("utilPercentage") || thisCol.Equals("ipAddressChanged") || thisCol.Equals("jobTracking") || thisCol.Equals("obrefenAssetNumber"))
								continue;
							// allCols[thisCol] is null for a saved column that is not in the
							// current field set, for example a Pro column or an install-type
							// column. The item then has null text, and Remove on a missing key
							// does nothing.
							includedItems.Add(new ListItem(SecurityCommon.WebUtilityHtmlEncode((string)allCols[thisCol]), SecurityCommon.WebUtilityHtmlEncode(thisCol)));
							allCols.Remove(thisCol);
						}
						else
						{
							includedItems.Add(new ListItem(SecurityCommon.WebUtilityHtmlEncode((string)allCols[thisCol]), SecurityCommon.WebUtilityHtmlEncode(thisCol)));
							allCols.Remove(thisCol);

						}
					}
				}
			}
			IDictionaryEnumerator enumExcluded = allCols.GetEnumerator();
			while(enumExcluded.MoveNext())
			{
				excludedItems.Add(new ListItem((string)enumExcluded.Value, (string)enumExcluded.Key));
			}
			// This rebuilds the excluded list ordered by display text rather than by column key,
			// which is the order allCols had.
			SortedList psl = new SortedList();
			for (int i=0; i < excludedItems.Count ; i++)
			{
				// Two columns can localize to the same display text, and the text is the
				// SortedList key. Each repeat gets one more trailing space so Add does not throw.
				// For example, two "Date" labels become "Date" and "Date ".
				while (psl.Contains(excludedItems[i].Text))
					excludedItems[i].Text += " ";
				psl.Add(excludedItems[i].Text,excludedItems[i].Value);
			}
			excludedItems.Clear();
			foreach(DictionaryEntry de in psl)
				excludedItems.Add(new ListItem((string)de.Key,(string)de.Value));

		}
		//used by NotifyProfiles.aspx and NotifyProfiles_View.aspx
		public SortedList Construct_AllDataFieldsSortedList(string LangID)
		{
			Hashtable allCols = Construct_AllDataFields(LangID);
			SortedList allColsSorted = new SortedList();
			foreach ( DictionaryEntry de in allCols )
			{
				try
				{
					// The Hashtable is keyed by column name, so duplicate keys cannot reach here
					// from Construct_AllDataFields. The catch blocks only matter if the source
					// dictionary's keys change.
					allColsSorted.Add(de.Key, de.Value);
				}
				catch (System.ArgumentNullException)
				{
					// Duplicate keys are padded with trailing spaces until unique. The key becomes
					// a StringBuilder, not a string, so it compares by reference and Contains
					// never matches it; the first Add after the catch then succeeds.
					StringBuilder myKey = new StringBuilder(de.Key.ToString());
					while(allColsSorted.Contains(myKey)) myKey.Append(" ");
					allColsSorted.Add(myKey, de.Value);
				}
				catch (System.ArgumentException)
				{
					StringBuilder myKey = new StringBuilder(de.Key.ToString());
					while(allColsSorted.Contains(myKey)) myKey.Append(" ");
					allColsSorted.Add(myKey, de.Value);
				}
				catch (System.NotSupportedException)
				{
					StringBuilder myKey = new StringBuilder(de.Key.ToString());
					while(allColsSorted.Contains(myKey)) myKey.Append(" ");
					allColsSorted.Add(myKey, de.Value);
				}
				catch (System.OutOfMemoryException)
				{
					StringBuilder myKey = new StringBuilder(de.Key.ToString());
					while(allColsSorted.Contains(myKey)) myKey.Append(" ");
					allColsSorted.Add(myKey, de.Value);
				}
				catch (System.InvalidOperationException)
				{
					StringBuilder myKey = new StringBuilder(de.Key.ToString());
					while(allColsSorted.Contains(myKey)) myKey.Append(" ");
					allColsSorted.Add(myKey, de.Value);
				}
			}
			return allColsSorted;
		}
		private Hashtable Construct_AllDataFields(string LangID)
		{
			Hashtable allCols = Construct_AllDataFieldLocalizationEnums();
			ArrayList keyList = new ArrayList(allCols.Keys);
			foreach(String thisKey in keyList)
			{
				// The values are replaced in place while iterating a copied key list, because
				// changing a Hashtable during its own enumeration throws.
				allCols[thisKey] = LangObject.getString (LangID, allCols[thisKey].ToString());
			}
			return allCols;
		}

		public Hashtable Construct_AllDataFieldLocalizationEnums()
		{
			Hashtable allCols = new Hashtable();
			allCols.Add("ipAddress", "SDE_IP_ADDRESS");
			allCols.Add("printerModel", "SDE_PRINTER_MODEL");
			allCols.Add("printerStatus", "SDE_PRINTER_STATUS1");
			allCols.Add("DNSName", "SDE_DNS_NAME");
			allCols.Add("sysName", "SDE_SYSTEM_NAME");
			allCols.Add("MACAddress", "SDE_MAC_ADDRESS");
			allCols.Add("printerLocation", "SDE_PRINTER_LOCATION");
			allCols.Add("manufacturer", "SDE_MANUFACTURER");
			allCols.Add("pageCount", "SDE_PAGE_COUNT");
			allCols.Add("discoveryDate", "SDE_INITIAL_DISCOVERY_DATE");
			allCols.Add("statusDate", "SDE_STATUS_DATE");
			allCols.Add("lastStatusAttempt", "SDE_LAST_STATUS_ATTEMPT");
			allCols.Add("serialNumber", "SDE_SERIAL_NUMBER");
			allCols.Add("lastKnownIP", "SDE_LAST_KNOWN_IP");
			allCols.Add("queueInfo", "SDE_QUEUE_INFORMATION");
			// customColumn is not used in this method.
			String customColumn = "(SDE_CUSTOM)";
			String disabledCols = getDisabledCustomColumns();            
			String[] sepDisabledCols = disabledCols.Split(',');
			bool bCustProp1,bCustProp2,bCustProp3,bCustProp4,bCustProp5;
			bCustProp1=bCustProp2=bCustProp3=bCustProp4=bCustProp5=false;
			// A custom property listed as disabled (pcc_CustN) leaves its custN column out
			// entirely, so it shows in neither list.
			for (int i = 0; i < sepDisabledCols.Length; i++)
			{
				if (sepDisabledCols[i].ToString() == "pcc_Cust1") bCustProp1 = true;
				else if (sepDisabledCols[i].ToString() == "pcc_Cust2") bCustProp2 = true;
				else if (sepDisabledCols[i].ToString() == "pcc_Cust3") bCustProp3 = true;
				else if (sepDisabledCols[i].ToString() == "pcc_Cust4") bCustProp4 = true;
				else if (sepDisabledCols[i].ToString() == "pcc_Cust5") bCustProp5 = true;
			}
			if(!bCustProp1) allCols.Add("cust1", "SDE_CUSTPROP_1");
			if(!bCustProp2) allCols.Add("cust2", "SDE_CUSTPROP_2");
			if(!bCustProp3) allCols.Add("cust3", "SDE_CUSTPROP_3");
			if(!bCustProp4) allCols.Add("cust4", "SDE_CUSTPROP_4");
			if(!bCustProp5) allCols.Add("cust5", "SDE_CUSTPROP_5");

			allCols.Add("deviceAlerts", "SDE_DEVICE_ALERTS");
			allCols.Add("printWebServer", "SDE_PRINTER_WEB_PAGE1");
			// The device-page columns are offered only when gs_installType is greater than 1.
			if( GS.gs_installType > 1 )
			{
				allCols.Add("displayDevice", "SDE_DEVICE_PAGE");
				allCols.Add("displayDeviceDetails", "SDE_DETAILED_DEVICE_PAGE");
			}
			allCols.Add("ipXNetwork", "SDE_IPX_NETWORK");
			allCols.Add("ipXAddress", "SDE_IPX_ADDRESS");
			allCols.Add("siteName", "SDE_SITE_NAME");
			allCols.Add("colorCapable", "SDE_COLOR_CAPABLE1");
			allCols.Add("duplexCapable", "SDE_DUPLEX_CAPABLE");
			allCols.Add("ratedPPM", "SDE_BLACK_RATED_PPM");
			allCols.Add("firmwareLevel", "SDE_FIRMWARE_LEVEL");
			allCols.Add("finishing", "SDE_FINISHING_OPTIONS");
			allCols.Add("ipXServerName", "SDE_IPX_PRINT_SERVER");
			allCols.Add("colorPageCount", "SDE_COLOR_IMPRESSIONS");
			allCols.Add("monoPageCount", "SDE_BLACK_IMPRESSIONS");
			allCols.Add("duplexPageCount", "SDE_2_SIDED_SHEETS");
			allCols.Add("printCount", "SDE_PRINTED_IMPRESSIONS");
			allCols.Add("colorPrintCount", "SDE_COLOR_PRINTED_IMPRESSIONS");
			allCols.Add("monoPrintCount", "SDE_BLACK_PRINTED_IMPRESSIONS");
			allCols.Add("duplexPrintCount", "SDE_PRINTED_2_SIDED1");
			allCols.Add("copyCount", "SDE_COPIED_IMPRESSIONS");
			allCols.Add("colorCopyCount", "SDE_COLOR_COPIED_IMPRESSIONS");
			allCols.Add("monoCopyCount", "SDE_BLACK_COPIED_IMPRESSIONS");
			allCols.Add("duplexCopyCount", "SDE_COPIED_2_SIDED");
			allCols.Add("analogfaxCount", "SDE_FAX_IMPRESSIONS");
			allCols.Add("analogfaxSentCount", "SDE_EMBEDDED_FAX_IMAGES");
			allCols.Add("analogfaxReceivedCount", "SDE_EMBEDDED_FAX_IMPRESSIONS");
			allCols.Add("scanCount", "SDE_IMAGES_SENT");
			allCols.Add("scanToFileCount", "SDE_NETWORK_SCANNING_IMAGES");
			allCols.Add("scanToEmailCount", "SDE_EMAIL_IMAGES_SENT");
			allCols.Add("scanToServerFaxCount", "SDE_SERVER_FAX_IMAGES");
			allCols.Add("scanToInternetFaxCount", "SDE_INTERNET_FAX_IMAGES");
			allCols.Add("subnetAddress", "SDE_SUBNET_ADDRESS");
			allCols.Add("printerMibLang", "SDE_PRINTER_MIB_LANGUAGE");
			allCols.Add("consoleLang", "SDE_CONSOLE_LANGUAGE");
			allCols.Add("markingTech", "SDE_MARKING_TECHNOLOGY");
			allCols.Add("physicalMemory", "SDE_PHYSICAL_MEMORY_TOTAL1");
			allCols.Add("printerWebServerEnabled", "SDE_PRINTER_WEB_SERVER");
			allCols.Add("scannerInstalled", "SDE_SCANNER_INSTALLED");
			allCols.Add("analogFaxModem", "SDE_ANALOG_FAX_MODEM");
			allCols.Add("analogfaxCapable", "SDE_ANALOG_FAX_CAPABLE");
			allCols.Add("trapsEnabled", "SDE_TRAPS_ENABLED");
			allCols.Add("trapsSupported", "SDE_TRAPS_SUPPORTED");
			allCols.Add("sysContact", "SDE_SYSTEM_CONTACT");
			allCols.Add("pageCountPowerOn", "SDE_PAGE_COUNT_SINCE");
			allCols.Add("machineUpTime", "SDE_MACHINE_UP_TIME");
			allCols.Add("hardDiskPresent", "SDE_HARD_DISK_PRESENT");
			allCols.Add("hardDiskSize", "SDE_HARD_DISK_SIZE");
			allCols.Add("advFinishSupport", "SDE_ADVANCED_FINISHING_SUPPORTED");
			allCols.Add("scanFileCapable", "SDE_SCAN_FILE_CAPABLE");
			allCols.Add("scanEmailCapable", "SDE_SCAN_EMAIL_CAPABLE");
			allCols.Add("scanLanFaxCapable", "SDE_SCAN_LAN_FAX");
			allCols.Add("scanIFaxCapable", "SDE_SCAN_INTERNET_FAX2");
			allCols.Add("discoveryMethod", "SDE_LAST_DISCOVERY_METHOD");
			allCols.Add("faxPhoneNumber", "SDE_ANALOG_FAX_PHONE");
			allCols.Add("faxDescription", "SDE_ANALOG_FAX_DESCRIPTION");
			allCols.Add("scannerDescription", "SDE_SCANNER_DESCRIPTION");

			if(GS.ADR)
			{
				allCols.Add("MeterRegStatus", "SDE_METERING_REGISTRATION_STATUS");
				allCols.Add("MeterTotSentDate", "SDE_METER_SENT_DATE");
				allCols.Add("SuppliesSentDate", "SDE_PCT_SENT_DATE");
				if (GS.ServiceAssistant)
				{
					allCols.Add("RMRDSentDate", "SDE_PCT_SENT_DATE1");
				}
			}
			// These Pro-only keys must stay in step with the non-Pro skip list in
			// getIncludeExcludeFields.
			if (CWWPro)
			{
				allCols.Add("targetVolume", "SDE_TARGET_VOLUME");
				allCols.Add("utilPercentage", "SDE_UTILIZATION_PERCENTAGE");
				allCols.Add("ipAddressChanged", "SDE_IPIPV4_ADDRESS_CHANGED");
				allCols.Add("obrefenAssetNumber", "SDE_OBREFEN_ASSET_NUMBER");
				allCols.Add("duplexPct", "SDE_DUPLEX_PERCENTAGE");
			}
			allCols.Add("customerAssetNumber", "SDE_CUSTOMER_ASSET_NUMBER");
			allCols.Add("ipGateway", "SDE_DEFAULT_GATEWAY");
			allCols.Add("subnetMask", "SDE_SUBNET_MASK");
			allCols.Add("colorPPM", "SDE_COLOR_RATED_PPM");
			allCols.Add("discoveryType", "SDE_LAST_DISCOVERY_TYPE");
			allCols.Add("discoveryProtocol", "SDE_PROTOCOL_VERSION");
			allCols.Add("IPAddressSource", "SDE_IP_SOURCE");
			allCols.Add("largePageCount", "SDE_LARGE_IMPRESSIONS");
			allCols.Add("largePageCountColor", "SDE_COLOR_LARGE_IMPRESSIONS");
			allCols.Add("largePageCountMono", "SDE_BLACK_LARGE_IMPRESSIONS");
			allCols.Add("largePrintCountColor", "SDE_COLOR_PRINTED_LARGE");
			allCols.Add("largePrintCountMono", "SDE_BLACK_PRINTED_LARGE");
			allCols.Add("largeCopyCountColor", "SDE_COLOR_COPIED_LARGE");
			allCols.Add("largeCopyCountMono", "SDE_BLACK_COPIED_LARGE");
			allCols.Add("largeAnalogFaxCount", "SDE_EMBEDDED_FAX_LARGE");
			allCols.Add("totalImpressions", "SDE_TOTAL_IMPRESSIONS");
			allCols.Add("EipEnabled", "SDE_EIP_ENABLED");
			if (CWWPro)
			{
				allCols.Add("supplyLevels", "SDE_SUPPLY_LEVELS");
				allCols.Add("managed", "SDE_MANAGED");
			}
			return allCols;
		}

		/// <summary>
		/// This turns comma-separated flag names into a mask, ignoring case. A bad or empty name is
		/// logged and skipped, so unknown names never fail the whole parse. An empty input yields
		/// 0. A null alertItems throws before the loop.
		/// </summary>
		public PrinterStatusIDType getStatusMaskFromUIStrings(string alertItems)
		{
			string[] alerts = alertItems.Split(new Char[]{','});
			PrinterStatusIDType statusMask = (PrinterStatusIDType)0;
			for(int i=0;i<alerts.Length;i++)
			{
				try
				{
					// Enum.Parse also accepts a numeric string, which is ORed in as is.
					statusMask = statusMask | (PrinterStatusIDType)Enum.Parse(typeof(PrinterStatusIDType), alerts[i],true);
				}
				catch(OverflowException e)
				{
					ErrorLog.getInstance().logInfo(e.Message);
				}
				catch(ArgumentNullException e)
				{
					ErrorLog.getInstance().logInfo(e.Message);
				}
				catch(ArgumentException e)
				{
					ErrorLog.getInstance().logInfo(e.Message);
				}
			}
			return statusMask;
		}
		/// <summary>
		/// This returns true only when another profile in the group, with a different ID, has
		/// exactly the same display name, compared case-sensitively. A match on the profile's own
		/// row keeps scanning.
		/// </summary>
		public bool duplicateProfileName(int groupID, int profileID, string displayName)
		{
			bool dupName = false;
			NotifyProfilesDB npdb = new NotifyProfilesDB(GS.Dsn);
			using(IDataReader idr = npdb.getAllNotifyProfilesByGroupID(groupID))
			{
				while(idr.Read())
				{
					if(displayName == idr["gnp_displayName"].ToString())
					{
						if(profileID.ToString() == idr["gnp_profileID"].ToString())
						{
							dupName = false;
						}
						else
						{
							dupName = true;
							break;
						}
					}
				}
			}
			return dupName;
		}

		/// <summary>
		/// Determines if the alert table needs to be shown to the user.  The alert table is shown to the user if
		/// there are persisted notify profiles in the system that recieve storage alert, printer has been down alerts..
		/// if none are found the UI is hidden..
		/// </summary>
		/// <param name="groupID">The primary ID of the std_groups table in the discovery database</param>
		/// <returns>True if the folder should be shown to the user</returns>
		public bool AlertTableRequired(int groupID)
		{
			NotifyProfilesDB npdb = new NotifyProfilesDB(GS.Dsn);
			using(IDataReader idr = npdb.getAllNotifyProfilesByGroupID(groupID))
			{
				while(idr.Read())
				{
					// Disabled profiles never cause either table to be shown.
					if(!(bool)idr["gnp_disableProfile"])
					{	
						// Only the StorageFails bit is tested here; other status bits do not show
						// the table unless the profile has alert filters.
						if((Convert.ToInt64(idr["gnp_statusMask"]) & (long)PrinterStatusIDType.StorageFails) != 0)
						{
							return true; // status mask is storage failure, we need to the alert table
						}
						//check the filters for the profile...
						string alertfilterguid = null;
						// get for alertfilter guid 
						if (idr["gnp_alertFilterGuid"] != null && idr["gnp_alertFilterGuid"] != DBNull.Value)
						{
							alertfilterguid = (string) idr["gnp_alertFilterGuid"];
							AlertFilterDB afdb = new AlertFilterDB( GS.Dsn); 
							if (afdb.GetAlertFiltersByProfileID(alertfilterguid).Count > 0)
								return true;
						}
					}
				}  // foreach notifyprofile;
			}
			return false; // there is not any notify profile for this group, we don't need to show the alert table 
		}
		/// <summary>
		/// Determines if the marker supply table needs to be shown to the user.  The table is shown to the user if
		/// there are persisted notify profiles in the system that have any extended supplies status set.
		/// if none are found the UI is hidden..
		/// </summary>
		/// <param name="groupID">The primary ID of the std_groups table in the discovery database</param>
		/// <returns>True if the folder should be shown to the user</returns>
		public bool MarkerTableRequired(int groupID)
		{
			NotifyProfilesDB npdb = new NotifyProfilesDB(GS.Dsn);
			using(IDataReader idr = npdb.getAllNotifyProfilesByGroupID(groupID))
			{
				while(idr.Read())
				{
					if(!(bool)idr["gnp_disableProfile"])
					{	
						if(Convert.ToInt64(idr["gnp_suppliesStatusMask"]) != 0)
						{
							return true; 
						}
					}
				}  // foreach notifyprofile;
			}
			return false; // there is not any notify profile for this group, we don't need to show the marker supply table 
		}
		//
		// XAM specific methods
		//

		// Method used to get include fields for XAM data.
		public void getIncludeExcludeXAMFields(String strColumns, String LangID, out ListItemCollection includedItems, out ListItemCollection excludedItems)
		{
			includedItems = new ListItemCollection();
			excludedItems = new ListItemCollection();
			String[] includedCols = null;
			if(strColumns != null && strColumns.Trim().Length != 0)
				includedCols = strColumns.Split(',');
			SortedList allCols = Construct_AllXAMDataFieldsSortedList(LangID);
			if(includedCols != null)
			{
				foreach(String thisCol in includedCols)
				{
					// Unlike the non-XAM version, this applies no HTML encoding or disabled-column
					// filtering. A saved column missing from allCols gives an item with null text.
					includedItems.Add(new ListItem((string)allCols[thisCol],thisCol));
					allCols.Remove(thisCol);
				}
			}
			IDictionaryEnumerator enumExcluded = allCols.GetEnumerator();
			while(enumExcluded.MoveNext())
			{
				excludedItems.Add(new ListItem((string)enumExcluded.Value, (string)enumExcluded.Key));
			}
			SortedList psl = new SortedList();
			for(int i=0; i < excludedItems.Count ; i++)
			{
				// There is no duplicate-text padding here, so two XAM columns with the same
				// localized text make SortedList.Add throw ArgumentException.
				psl.Add(excludedItems[i].Text,excludedItems[i].Value);
			}
			excludedItems.Clear();
			foreach(DictionaryEntry de in psl)
				excludedItems.Add(new ListItem((string)de.Key,(string)de.Value));
		}
		//used by NotifyProfiles.aspx and NotifyProfiles_View.aspx
		public SortedList Construct_AllXAMDataFieldsSortedList(string LangID)
		{
			Hashtable allCols = Construct_AllXAMDataFields(LangID);
			SortedList allColsSorted = new SortedList();
			foreach(DictionaryEntry de in allCols)
			{
				try
				{
					allColsSorted.Add(de.Key, de.Value);
				}
				catch (System.ArgumentNullException)
				{
					StringBuilder myKey = new StringBuilder(de.Key.ToString());
					while(allColsSorted.Contains(myKey)) myKey.Append(" ");
					allColsSorted.Add(myKey, de.Value);
				}
				catch (System.ArgumentException)
				{
					StringBuilder myKey = new StringBuilder(de.Key.ToString());
					while(allColsSorted.Contains(myKey)) myKey.Append(" ");
					allColsSorted.Add(myKey, de.Value);
				}
				catch (System.NotSupportedException)
				{
					StringBuilder myKey = new StringBuilder(de.Key.ToString());
					while(allColsSorted.Contains(myKey)) myKey.Append(" ");
					allColsSorted.Add(myKey, de.Value);
				}
				catch (System.OutOfMemoryException)
				{
					StringBuilder myKey = new StringBuilder(de.Key.ToString());
					while(allColsSorted.Contains(myKey)) myKey.Append(" ");
					allColsSorted.Add(myKey, de.Value);
				}
				catch (System.InvalidOperationException)
				{
					StringBuilder myKey = new StringBuilder(de.Key.ToString());
					while(allColsSorted.Contains(myKey)) myKey.Append(" ");
					allColsSorted.Add(myKey, de.Value);
				}
			}
			return allColsSorted;
		}
		public Hashtable Construct_AllXAMDataFields(string LangID)
		{
			Hashtable allCols = new Hashtable();
			allCols.Add("COUNTRY_NV", LangObject.getString(LangID, "SDE_COUNTRY"));
			allCols.Add("ORGANIZATION_NV", LangObject.getString(LangID, "SDE_ORGANIZATION"));
			allCols.Add("CITY_NV", LangObject.getString(LangID, "SDE_CITY"));
			allCols.Add("BUILDING_NV",LangObject.getString(LangID, "SDE_BUILDING"));
			allCols.Add("FLOOR_NV", LangObject.getString(LangID, "SDE_FLOOR"));
			allCols.Add("ROOM_NV", LangObject.getString(LangID, "SDE_ROOM"));
			allCols.Add("COLUMN_NV", LangObject.getString(LangID, "SDE_COLUMN"));
			allCols.Add("COST_CENTER_NV", LangObject.getString(LangID, "SDE_COST_CENTER"));
			allCols.Add("INSTALL_DATE_DT", LangObject.getString(LangID, "SDE_INSTALLATION_DATE"));
			allCols.Add("DEVICE_FOOTPRINT_NV", LangObject.getString(LangID, "SDE_FOOTPRINT"));
			allCols.Add("WARRANTY_DATE_DT", LangObject.getString(LangID, "SDE_WARRANTY_END_DATE"));
			allCols.Add("SERVICE_CONTRACT_NUMBER_NV",LangObject.getString(LangID, "SDE_SERVICE_CONTRACT_NUMBER"));
			allCols.Add("COMMENT_NV", LangObject.getString(LangID, "SDE_COMMENT"));
			allCols.Add("LAST_UPDATED_DT", LangObject.getString(LangID, "SDE_LAST_UPDATED"));
			
			allCols.Add("BUILDING_CZAR_NV", LangObject.getString(LangID, "SDE_BUILDING_SUPERVISOR"));
			allCols.Add("ACCESSIBILITY_NV", LangObject.getString(LangID, "SDE_ACCESSIBILITY"));
			allCols.Add("DEPLOYED_DATE_DT", LangObject.getString(LangID, "SDE_DEPLOYED_DATE"));
			allCols.Add("PROJECTED_EOL_DT", LangObject.getString(LangID, "SDE_PROJECTED_END_LIFE"));
			allCols.Add("SUPPORT_LEVEL_NV", LangObject.getString(LangID, "SDE_SERVICE_LEVEL"));
			allCols.Add("OWNER_NV", LangObject.getString(LangID, "SDE_OWNER"));
			allCols.Add("DEPARTMENT_NV", LangObject.getString(LangID, "SDE_DEPARTMENT"));
			allCols.Add("SERVICE_PROVIDER_NV", LangObject.getString(LangID, "SDE_SERVICE_PROVIDER"));
			allCols.Add("SERVICE_PHONE_NV", LangObject.getString(LangID, "SDE_SERVICE_PHONE"));
			allCols.Add("STREET_ADDRESS_NV", LangObject.getString(LangID, "SDE_STREET_ADDRESS"));
			allCols.Add("UPTIME_NM", LangObject.getString(LangID, "SDE_UPTIME"));
			allCols.Add("POSTAL_CODE_NV", LangObject.getString(LangID, "SDE_POSTAL_CODE"));
			allCols.Add("INFRASTRUCTURE_COST_MN", LangObject.getString(LangID, "SDE_INFRASTRUCTURE_COST"));
			allCols.Add("LEASED_BT", LangObject.getString(LangID, "SDE_LEASED"));
			allCols.Add("LEASING_AGENT_NV", LangObject.getString(LangID, "SDE_LEASE_AGENT"));
			allCols.Add("LEASE_START_DATE_DT", LangObject.getString(LangID, "SDE_LEASE_START_DATE"));
			allCols.Add("LEASE_END_DATE_DT", LangObject.getString(LangID, "SDE_LEASE_END_DATE"));
			allCols.Add("LEASE_COST_MN", LangObject.getString(LangID, "SDE_LEASE_COST"));
			allCols.Add("LEASE_DETAILS_NTX", LangObject.getString(LangID, "SDE_LEASE_COVERAGE_DETAILS"));
			allCols.Add("ASSET_NUMBER_NV", LangObject.getString(LangID, "SDE_ASSET_NUMBER"));
			allCols.Add("EQUIPMENT_TYPE_NAME_NV", LangObject.getString(LangID, "SDE_EQUIPMENT_TYPE"));
			allCols.Add("ASSET_STATUS_NV", LangObject.getString(LangID, "SDE_ASSET_STATUS"));
			allCols.Add("ASSET_MODEL_NV", LangObject.getString(LangID, "SDE_ASSET_MODEL"));
			allCols.Add("CONTACT_NAME_NV", LangObject.getString(LangID, "SDE_CONTACT_NAME"));
			allCols.Add("CONTACT_TITLE_NV", LangObject.getString(LangID, "SDE_CONTACT_TITLE"));
			allCols.Add("CONTACT_EMAIL_NV", LangObject.getString(LangID, "SDE_CONTACT_EMAIL"));
			allCols.Add("CONTACT_PHONE_NV", LangObject.getString(LangID, "SDE_CONTACT_PHONE"));
			allCols.Add("OWNED_BT", LangObject.getString(LangID, "SDE_OWNED"));
			allCols.Add("TRUNK_NAME_NV", LangObject.getString(LangID, "SDE_TRUNK_NAME"));
			allCols.Add("X_COORD_INT", LangObject.getString(LangID, "SDE_X_COORDINATE"));
			allCols.Add("Y_COORD_INT", LangObject.getString(LangID, "SDE_Y_COORDINATE"));
			allCols.Add("STATE_NAME_NV", LangObject.getString(LangID, "SDE_STATE_PROVINCE"));
			allCols.Add("LEGACY_BT", LangObject.getString(LangID, "SDE_LEGACY_EQUIPMENT"));
			allCols.Add("DEFAULT_RESPONSE_TIME_NM", LangObject.getString(LangID, "SDE_DEFAULT_RESPONSE_TIME"));
			allCols.Add("USER_NAME_NV", LangObject.getString(LangID, "SDE_USER_NAME1"));
			// The localized "(custom)" suffix is appended so custom properties are told apart from
			// the fixed columns in the list.
			string customColumn = "(" + LangObject.getString(LangID, "SDE_CUSTOM") + ")";
			allCols.Add("CUSTOM1_NV", LangObject.getString(LangID, "SDE_CUSTPROP_110") + customColumn);
			allCols.Add("CUSTOM2_NV", LangObject.getString(LangID, "SDE_CUSTPROP_21") + customColumn);
			allCols.Add("CUSTOM3_NV", LangObject.getString(LangID, "SDE_CUSTPROP_31") + customColumn);
			allCols.Add("CUSTOM4_NV", LangObject.getString(LangID, "SDE_CUSTPROP_41") + customColumn);
			allCols.Add("CUSTOM5_NV", LangObject.getString(LangID, "SDE_CUSTPROP_51") + customColumn);
			allCols.Add("CUSTOM6_NV", LangObject.getString(LangID, "SDE_CUSTPROP_6") + customColumn);
			allCols.Add("CUSTOM7_NV", LangObject.getString(LangID, "SDE_CUSTPROP_7") + customColumn);
			allCols.Add("CUSTOM8_NV", LangObject.getString(LangID, "SDE_CUSTPROP_8") + customColumn);
			allCols.Add("CUSTOM9_NV", LangObject.getString(LangID, "SDE_CUSTPROP_9") + customColumn);
			allCols.Add("CUSTOM10_NV", LangObject.getString(LangID, "SDE_CUSTPROP_10") + customColumn);
			allCols.Add("CUSTOM11_NV", LangObject.getString(LangID, "SDE_CUSTPROP_11") + customColumn);
			allCols.Add("CUSTOM12_NV", LangObject.getString(LangID, "SDE_CUSTPROP_12") + customColumn);
			allCols.Add("CUSTOM13_NV", LangObject.getString(LangID, "SDE_CUSTPROP_13") + customColumn);
			allCols.Add("CUSTOM14_NV", LangObject.getString(LangID, "SDE_CUSTPROP_14") + customColumn);
			allCols.Add("CUSTOM15_NV", LangObject.getString(LangID, "SDE_CUSTPROP_15") + customColumn);
			allCols.Add("CUSTOM16_NV", LangObject.getString(LangID, "SDE_CUSTPROP_16") + customColumn);
			allCols.Add("CUSTOM17_NV", LangObject.getString(LangID, "SDE_CUSTPROP_17") + customColumn);
			allCols.Add("CUSTOM18_NV", LangObject.getString(LangID, "SDE_CUSTPROP_18") + customColumn);
			allCols.Add("CUSTOM19_NV", LangObject.getString(LangID, "SDE_CUSTPROP_19") + customColumn);
			allCols.Add("CUSTOM20_NV", LangObject.getString(LangID, "SDE_CUSTPROP_20") + customColumn);
			return allCols;
		}

		public void RemoveNotifyProfile(string profileID)
		{
			NotifyProfilesDB dao = new NotifyProfilesDB(this.Dsn);
			dao.RemoveProfile(profileID);
		}

		/// <summary>
		/// Each profile is removed through its own DB call, with no shared transaction, so a
		/// failure partway leaves the earlier ones deleted.
		/// </summary>
		public void DeleteAll()
		{
			foreach (string profileid in GetAllProfileIDs())
			{
				RemoveNotifyProfile(profileid);
			}
		}

		#region new methods for dropping odbc

		public void AddNotifyProfile(string profileID, string displayName, long statusMask, ExtendedStatusMasks extMasks, int groupID, 
			string selectedColumns, int thresholdValue, int thresholdUnits, int trailingEdgethresholdValue, int trailingEdgethresholdUnits, 
			bool enabled, string alertFilterInExpression)
		{
			// -1 is passed as the hiddenGroupID for callers that have none.
			AddNotifyProfile(profileID, displayName, statusMask, extMasks, groupID, selectedColumns, thresholdValue, thresholdUnits, 
				trailingEdgethresholdValue, trailingEdgethresholdUnits, enabled, alertFilterInExpression, -1);
		}
		public void AddNotifyProfile(string profileID, string displayName, long statusMask, ExtendedStatusMasks extMasks, 
			int groupID, string selectedColumns, int thresholdValue, int thresholdUnits, int trailingEdgethresholdValue, 
			int trailingEdgethresholdUnits, bool enabled, string alertFilterInExpression, int hiddenGroupID)
		{
			NotifyProfilesDB dao = new NotifyProfilesDB(this.Dsn);
			dao.AddNotifyProfile(profileID, displayName, statusMask, extMasks.SuppliesMaskAsInt64, groupID, selectedColumns, 
				thresholdValue, thresholdUnits, trailingEdgethresholdValue, trailingEdgethresholdUnits, enabled, 
				alertFilterInExpression, hiddenGroupID);
		}
		public NotifyProfile[] GetAllProfiles()
		{
			NotifyProfilesDB dao = new NotifyProfilesDB(this.Dsn);
			ArrayList RetVal= new ArrayList();
			using (IDataReader dr = dao.GetAllNotifyProfiles())
			{
				while (dr.Read())
				{
					
					NotifyProfile profile = new NotifyProfile();
					// The profile is added before its fields are filled; because it is a
					// reference, the later assignments still reach the stored entry.
					RetVal.Add(profile);
					profile.DisplayName = getDBString(dr, "gnp_displayName");
					profile.AlertFilterInExpression = getDBString(dr,"gnp_alertFilterInExpression"); 
					profile.GroupID = getDBInt32(dr, "gnp_groupID");
					profile.Enabled = getDBBit(dr, "gnp_helpDeskEnabled");
					profile.ProfileId = getDBString(dr,"gnp_profileID"); 
					profile.SelectedColumns = getDBString(dr,"gnp_selectedColumns");
					profile.StatusMask = getDBInt64(dr, "gnp_statusMask");
					profile.ExtStatusMasks.SuppliesMask = (ExtendedSuppliesStatus)getDBInt64(dr,"gnp_suppliesStatusMask");
					// Each reader column is assigned to the property of the opposite name, units
					// to value and value to units. Any reader of these properties must allow for
					// this.
					profile.LeadingEdgeThresholdUnits = getDBInt32(dr, "gnp_thresholdValue");
					profile.LeadingEdgeThresholdValue = getDBInt32(dr, "gnp_thresholdUnits");
					profile.HiddenGroupID = getDBInt32(dr, "gnp_HiddenGroupID");
					// gnp_profileID is read both as a string and as an Int32, so the column must
					// hold a numeric value for both to succeed.
					profile.intProfileId = getDBInt32(dr,"gnp_profileID"); 


				}				
			}
			NotifyProfile[] results = new NotifyProfile[RetVal.Count];
			RetVal.CopyTo(results);
			return results;
		}

		public System.Collections.ArrayList GetAllProfileIDs()
		{
			NotifyProfilesDB dao = new NotifyProfilesDB(this.Dsn);
			return dao.GetAllProfileIDs();
		}

		public void DeleteNotifyProfile(string profileID)
		{
			NotifyProfilesDB dao = new NotifyProfilesDB(this.Dsn);
			dao.DeleteNotifyProfileOnly(profileID);
		}

		/// <summary>
		/// Gets the NotifyProfile object for the specified profileGuid.
		/// This is needed for alert deliveries
		/// </summary>
		/// <param name="profileGuid">The guid (not ID) of the profile</param>
		/// <returns></returns>
		public NotifyProfile GetNotifyProfileByProfileGuid(string profileGuid)
		{
			NotifyProfile profile = new NotifyProfile();
			NotifyProfilesDB dao = new NotifyProfilesDB(this.Dsn);
			using (IDataReader dr = dao.GetNotifyProfileByProfileID(profileGuid))
			{
				// When no row matches, a default NotifyProfile comes back rather than null. With
				// several rows, the last one wins.
				while (dr.Read())
				{
					profile.DisplayName = getDBString(dr, "gnp_displayName");
					profile.GroupID = getDBInt32(dr, "gnp_groupID");
					profile.Enabled = getDBBit(dr, "gnp_helpDeskEnabled");
					// Here ProfileId takes the alert filter GUID, not gnp_profileID as
					// GetAllProfiles uses.
					profile.ProfileId = getDBString(dr,"gnp_alertFilterGuid"); 
					profile.SelectedColumns = getDBString(dr,"gnp_selectedColumns");
					profile.StatusMask = getDBInt64(dr, "gnp_StatusMask");
					profile.ExtStatusMasks.SuppliesMask = (ExtendedSuppliesStatus)getDBInt64(dr,"gnp_suppliesStatusMask");
					profile.LeadingEdgeThresholdUnits = getDBInt32(dr, "gnp_thresholdValue");
					profile.LeadingEdgeThresholdValue = getDBInt32(dr, "gnp_thresholdUnits");
					profile.HiddenGroupID = getDBInt32(dr, "gnp_HiddenGroupID");
					profile.intProfileId = getDBInt32(dr,"gnp_profileID"); 

				}
			}
			return profile;
		}
		#endregion
	}
}
