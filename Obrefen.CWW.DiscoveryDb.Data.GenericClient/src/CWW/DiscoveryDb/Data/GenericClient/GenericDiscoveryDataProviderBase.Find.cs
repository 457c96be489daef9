using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	///This class is the Generic datasource access class for manipulating entities with no Codegen customizations.
	/// It inherits the base class which provides the default implementation for all the methods. 
	/// All customizations should be made here.
	///</summary>
	public partial class GenericDiscoveryDataProviderBase : DiscoveryDataProviderBase
	{		
		#region Find
		
		///<summary>
		///	Gets a collection of DiscoveryData objects in a TList. 
		///	Retrieves the total count of items.
		/// </summary>
		/// <remarks>
		/// Operators must be capitalized (OR, AND)
		/// Only one operator per call (AND, OR)
		/// The pipe "|" should not be used.
		/// </remarks>
		/// <param name="whereClause">A concatenation of "<c>ColumnName=Value</c>" statements, separated by AND or OR. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A TList&lt;DiscoveryData&gt; class that represents the TList datasource related to this Entity.</returns>		
		public override TList<DiscoveryData> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{    
		    //A bit flag SearchUsingOR must be sent to this proc for "or" searches.
		    count = -1;
		    // A semicolon anywhere, even inside a value, rejects the whole filter. The caller then
		    // gets an empty list and count stays -1, and no database call is made. A null
		    // whereClause throws here, before any command is built.
		    if(whereClause.IndexOf(";") >-1)
		    {
		        //prevent sql injection
				return new TList<DiscoveryData>();
			}
			// A new database object and command are built on every call. Nothing in this method
			// keeps or reuses them.
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase db = new GenericDatabase(_connectionString, _providerFactory);
			// Every filterable column is later bound by name against this command. The parameter
			// set added below must therefore stay in step with what dbo.DiscoveryData_Find
			// declares.
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(db, "dbo.DiscoveryData_Find", _useStoredProcedure, _providerInvariantName);
			//parse whereclause to see if it contains operators or use AND operator
        	bool useOrSearch = false;
		    // The match is case-sensitive and ignores position 0, so only a capitalized whole-word
		    // OR after the first character switches the mode. One flag covers the whole filter: a clause
		    // mixing AND and OR is searched entirely as OR.
		    if(Regex.Match(whereClause, @"\bOR\b").Index >0)
		    {
		        // From here on, every condition in the filter is treated as an alternative rather
		        // than a requirement.
		        useOrSearch = true;
		    }
			// The flag is added before the column parameters. All parameters are passed by name,
			// so this order does not change which value binds where.
			db.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, useOrSearch);
			   
			// Every column starts as DBNull, so columns not named in the filter are passed as
			// null. The DbType chosen here is also the type the parsed text value must convert to
			// when the command runs.
			db.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, System.DBNull.Value);
			// This parameter is declared as binary, yet the filter still supplies text for it.
			db.AddInParameter(commandWrapper, "@IpAddressInt", DbType.Binary, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@IpAddressDecimal", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@DeviceType", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@MACAddress", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@SysDescr", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@SysObjectID", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@SysName", DbType.String, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@SysLocation", DbType.String, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@SysContact", DbType.String, System.DBNull.Value);
			// Date columns receive the filter text unchanged, so the text must be a form the
			// provider can convert to a DateTime.
			db.AddInParameter(commandWrapper, "@SysUptime", DbType.DateTime, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@HrDeviceStatus", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@HrPrinterStatus", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@HrPrinterDetectedErrorState", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@HrDeviceDescr", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@HrDeviceIndex", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@HrMemSize", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@FixedDiskPresent", DbType.Int32, System.DBNull.Value);
			// Int64 columns accept values beyond the Int32 range. The text is only converted when
			// the command runs.
			db.AddInParameter(commandWrapper, "@FixedDiskSize", DbType.Int64, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@DiscoveryDate", DbType.DateTime, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@LastCommunication", DbType.DateTime, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@GetCommunityString", DbType.String, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@SetCommunityString", DbType.String, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@TrapCommunityString", DbType.String, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@Subnet", DbType.AnsiString, System.DBNull.Value);
			// Boolean columns get the filter text as given, after lowercasing, so values like
			// true, false, 0 or 1 must convert when the command runs.
			db.AddInParameter(commandWrapper, "@HasBeenImported", DbType.Boolean, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@ImportReason", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@PostProcessReason", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@ColorSupport", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@PPM", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@PageCount", DbType.Int64, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@PageCountUnit", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@Duplexsupport", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@PrtMibLang", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@PrtMibCountry", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@PrtConsoleLang", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@PrtConsoleCountry", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@PrtPowerOnCnt", DbType.Int64, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@PrtMarkerMarkTech", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@IfDescr", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@IPXNetwork", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@IPXAddress", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@IPXServiceName", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@Manufacturer", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@Model", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@SerialNumber", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@ServiceTag", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@Firmware", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@TimeZone", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@DNSName", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@WebEnabled", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@HttpsEnabled", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@AdvFinisherInstalled", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@AdvFinisherProperties", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@ScanInstalled", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@ScanFileCapable", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@ScanEmailCapable", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@ScanLanFaxCapable", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@ScanIFaxCapable", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@FaxInstalled", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@FaxCapable", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@FaxDescr", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@FaxPhoneNumber", DbType.String, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@FaxStatus", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@TrapsInstalled", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@TrapsCapable", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@TrapsErrorCode", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@DetailUsageCntSupported", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@LastDataRetrieval", DbType.DateTime, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@ColorPPM", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@SubnetMask", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@SubnetMaskCalc", DbType.Boolean, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@GatewayAddress", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@CustomerAssetNumber", DbType.String, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@ObrefenAssetNumber", DbType.String, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@UseSnmpV3", DbType.Boolean, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@DiscoveryProtocol", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@ScanStatus", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@ScanDescr", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@IpAddressSource", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@OldMacAddress", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@MacAddressChanged", DbType.Boolean, System.DBNull.Value);
			// The Guid parameter is the only one whose value is converted in this method rather
			// than by the provider.
			db.AddInParameter(commandWrapper, "@PrinterUID", System.Data.DbType.Guid, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@JBAConfigured", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@TimeOutCount", DbType.Int64, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@NicFirmware", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@NicModel", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@ActingAsRouter", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@IPv4", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@LastKnownIPv4", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@IPv6", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@LastKnownIPv6", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@IPv6NetworkAddress", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@FirmWareUpgradeEnabled", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@BasicMeterReadDate", DbType.DateTime, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@PagePackPINCapable", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@PagePackPINEnabled", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@PagePackPINService", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@DnsReverseLookupSucceeded", DbType.Boolean, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@FaxPhoneNumber2", DbType.String, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@PrtLUIKeyboardLang", DbType.AnsiString, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@PrtAllowFeatureInstallationFile", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@prtBillingConfiguration", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@prtBillingImpressions", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@RemoteConsolePanelValue", DbType.Int32, System.DBNull.Value);
			db.AddInParameter(commandWrapper, "@CloneFileEnabled", DbType.Int32, System.DBNull.Value);
			// This is the last column parameter. A new searchable column needs a line here and a
			// matching branch in the loop below.
			db.AddInParameter(commandWrapper, "@FirmwarePatchVersion", System.Data.DbType.String, System.DBNull.Value);
 
			
			// The replacement is case-sensitive, so only capitalized operators split the filter.
			// Any capitalized whole-word AND or OR inside a value is also turned into a separator. This is
			// why the pipe may not appear in a filter.
			whereClause = Regex.Replace(whereClause, @"\bAND\b", "|");
			// After both replacements, "SysName='abc' AND Model=x" becomes "SysName='abc' |
			// Model=x".
			whereClause = Regex.Replace(whereClause, @"\bOR\b", "|");
			
			// Lowercasing happens after the split, so both the column names and the values reach
			// the procedure in lower case. The example above splits into "sysname='abc' " and "
			// model=x".
			string[] parms = whereClause.ToLower().Split('|');
			// Each piece must match exactly one known column, or the whole call fails. An empty
			// filter yields one empty piece, which matches nothing and throws below. A trailing
			// operator does the same, because it leaves an empty piece at the end.
			for(int i = 0; i < parms.Length; i++)
			{
				// The name must be followed by a space or '='. Without that check, a column such
				// as "subnetmask" would be caught by the shorter "subnet" branch, and "ipv6prefix"
				// by "ipv6".
				if (parms[i].Trim().StartsWith("primkey ") || parms[i].Trim().StartsWith("primkey="))
				{
					// The value is found by removing the name, trimming, dropping the leading '='
					// and then stripping single quotes. For example, "primkey = '42'" becomes
					// "42". A repeated column overwrites the earlier value, because later pieces
					// set the same parameter again.
					db.SetParameterValue(commandWrapper, "@PrimKey", parms[i].Replace("primkey", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("ipaddressint ") || parms[i].Trim().StartsWith("ipaddressint="))
				{
					db.SetParameterValue(commandWrapper, "@ipAddressInt", parms[i].Replace("ipaddressint", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("ipaddressdecimal ") || parms[i].Trim().StartsWith("ipaddressdecimal="))
				{
					db.SetParameterValue(commandWrapper, "@ipAddressDecimal", parms[i].Replace("ipaddressdecimal", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("devicetype ") || parms[i].Trim().StartsWith("devicetype="))
				{
					db.SetParameterValue(commandWrapper, "@deviceType", parms[i].Replace("devicetype", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("macaddress ") || parms[i].Trim().StartsWith("macaddress="))
				{
					db.SetParameterValue(commandWrapper, "@MACAddress", parms[i].Replace("macaddress", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("sysdescr ") || parms[i].Trim().StartsWith("sysdescr="))
				{
					db.SetParameterValue(commandWrapper, "@sysDescr", parms[i].Replace("sysdescr", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("sysobjectid ") || parms[i].Trim().StartsWith("sysobjectid="))
				{
					db.SetParameterValue(commandWrapper, "@sysObjectID", parms[i].Replace("sysobjectid", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("sysname ") || parms[i].Trim().StartsWith("sysname="))
				{
					db.SetParameterValue(commandWrapper, "@sysName", parms[i].Replace("sysname", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("syslocation ") || parms[i].Trim().StartsWith("syslocation="))
				{
					db.SetParameterValue(commandWrapper, "@sysLocation", parms[i].Replace("syslocation", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("syscontact ") || parms[i].Trim().StartsWith("syscontact="))
				{
					db.SetParameterValue(commandWrapper, "@sysContact", parms[i].Replace("syscontact", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("sysuptime ") || parms[i].Trim().StartsWith("sysuptime="))
				{
					db.SetParameterValue(commandWrapper, "@sysUptime", parms[i].Replace("sysuptime", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("hrdevicestatus ") || parms[i].Trim().StartsWith("hrdevicestatus="))
				{
					db.SetParameterValue(commandWrapper, "@hrDeviceStatus", parms[i].Replace("hrdevicestatus", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("hrprinterstatus ") || parms[i].Trim().StartsWith("hrprinterstatus="))
				{
					db.SetParameterValue(commandWrapper, "@hrPrinterStatus", parms[i].Replace("hrprinterstatus", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("hrprinterdetectederrorstate ") || parms[i].Trim().StartsWith("hrprinterdetectederrorstate="))
				{
					db.SetParameterValue(commandWrapper, "@hrPrinterDetectedErrorState", parms[i].Replace("hrprinterdetectederrorstate", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("hrdevicedescr ") || parms[i].Trim().StartsWith("hrdevicedescr="))
				{
					db.SetParameterValue(commandWrapper, "@hrDeviceDescr", parms[i].Replace("hrdevicedescr", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("hrdeviceindex ") || parms[i].Trim().StartsWith("hrdeviceindex="))
				{
					db.SetParameterValue(commandWrapper, "@hrDeviceIndex", parms[i].Replace("hrdeviceindex", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("hrmemsize ") || parms[i].Trim().StartsWith("hrmemsize="))
				{
					db.SetParameterValue(commandWrapper, "@hrMemSize", parms[i].Replace("hrmemsize", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("fixeddiskpresent ") || parms[i].Trim().StartsWith("fixeddiskpresent="))
				{
					db.SetParameterValue(commandWrapper, "@fixedDiskPresent", parms[i].Replace("fixeddiskpresent", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("fixeddisksize ") || parms[i].Trim().StartsWith("fixeddisksize="))
				{
					db.SetParameterValue(commandWrapper, "@fixedDiskSize", parms[i].Replace("fixeddisksize", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("discoverydate ") || parms[i].Trim().StartsWith("discoverydate="))
				{
					db.SetParameterValue(commandWrapper, "@discoveryDate", parms[i].Replace("discoverydate", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("lastcommunication ") || parms[i].Trim().StartsWith("lastcommunication="))
				{
					db.SetParameterValue(commandWrapper, "@lastCommunication", parms[i].Replace("lastcommunication", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("getcommunitystring ") || parms[i].Trim().StartsWith("getcommunitystring="))
				{
					db.SetParameterValue(commandWrapper, "@GetCommunityString", parms[i].Replace("getcommunitystring", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("setcommunitystring ") || parms[i].Trim().StartsWith("setcommunitystring="))
				{
					db.SetParameterValue(commandWrapper, "@SetCommunityString", parms[i].Replace("setcommunitystring", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("trapcommunitystring ") || parms[i].Trim().StartsWith("trapcommunitystring="))
				{
					db.SetParameterValue(commandWrapper, "@TrapCommunityString", parms[i].Replace("trapcommunitystring", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				// This branch and "subnetmask" share a prefix. They are kept apart only by the
				// space or '=' that must follow the name.
				if (parms[i].Trim().StartsWith("subnet ") || parms[i].Trim().StartsWith("subnet="))
				{
					db.SetParameterValue(commandWrapper, "@Subnet", parms[i].Replace("subnet", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("hasbeenimported ") || parms[i].Trim().StartsWith("hasbeenimported="))
				{
					db.SetParameterValue(commandWrapper, "@HasBeenImported", parms[i].Replace("hasbeenimported", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("importreason ") || parms[i].Trim().StartsWith("importreason="))
				{
					db.SetParameterValue(commandWrapper, "@importReason", parms[i].Replace("importreason", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("postprocessreason ") || parms[i].Trim().StartsWith("postprocessreason="))
				{
					db.SetParameterValue(commandWrapper, "@postProcessReason", parms[i].Replace("postprocessreason", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("colorsupport ") || parms[i].Trim().StartsWith("colorsupport="))
				{
					db.SetParameterValue(commandWrapper, "@ColorSupport", parms[i].Replace("colorsupport", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				// "ppm" is also a prefix of no other column name here. "colorppm" starts
				// differently, so the order of these two branches does not matter.
				if (parms[i].Trim().StartsWith("ppm ") || parms[i].Trim().StartsWith("ppm="))
				{
					db.SetParameterValue(commandWrapper, "@PPM", parms[i].Replace("ppm", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("pagecount ") || parms[i].Trim().StartsWith("pagecount="))
				{
					// "pagecount=" does not match "pagecountunit=", because the required '=' or
					// space comes right after the name.
					db.SetParameterValue(commandWrapper, "@pageCount", parms[i].Replace("pagecount", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("pagecountunit ") || parms[i].Trim().StartsWith("pagecountunit="))
				{
					db.SetParameterValue(commandWrapper, "@pageCountUnit", parms[i].Replace("pagecountunit", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("duplexsupport ") || parms[i].Trim().StartsWith("duplexsupport="))
				{
					db.SetParameterValue(commandWrapper, "@Duplexsupport", parms[i].Replace("duplexsupport", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("prtmiblang ") || parms[i].Trim().StartsWith("prtmiblang="))
				{
					db.SetParameterValue(commandWrapper, "@prtMibLang", parms[i].Replace("prtmiblang", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("prtmibcountry ") || parms[i].Trim().StartsWith("prtmibcountry="))
				{
					db.SetParameterValue(commandWrapper, "@prtMibCountry", parms[i].Replace("prtmibcountry", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("prtconsolelang ") || parms[i].Trim().StartsWith("prtconsolelang="))
				{
					db.SetParameterValue(commandWrapper, "@prtConsoleLang", parms[i].Replace("prtconsolelang", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("prtconsolecountry ") || parms[i].Trim().StartsWith("prtconsolecountry="))
				{
					db.SetParameterValue(commandWrapper, "@prtConsoleCountry", parms[i].Replace("prtconsolecountry", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("prtpoweroncnt ") || parms[i].Trim().StartsWith("prtpoweroncnt="))
				{
					db.SetParameterValue(commandWrapper, "@prtPowerOnCnt", parms[i].Replace("prtpoweroncnt", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("prtmarkermarktech ") || parms[i].Trim().StartsWith("prtmarkermarktech="))
				{
					db.SetParameterValue(commandWrapper, "@prtMarkerMarkTech", parms[i].Replace("prtmarkermarktech", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("ifdescr ") || parms[i].Trim().StartsWith("ifdescr="))
				{
					db.SetParameterValue(commandWrapper, "@ifDescr", parms[i].Replace("ifdescr", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("ipxnetwork ") || parms[i].Trim().StartsWith("ipxnetwork="))
				{
					db.SetParameterValue(commandWrapper, "@IPXNetwork", parms[i].Replace("ipxnetwork", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("ipxaddress ") || parms[i].Trim().StartsWith("ipxaddress="))
				{
					db.SetParameterValue(commandWrapper, "@IPXAddress", parms[i].Replace("ipxaddress", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("ipxservicename ") || parms[i].Trim().StartsWith("ipxservicename="))
				{
					db.SetParameterValue(commandWrapper, "@IPXServiceName", parms[i].Replace("ipxservicename", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("manufacturer ") || parms[i].Trim().StartsWith("manufacturer="))
				{
					db.SetParameterValue(commandWrapper, "@Manufacturer", parms[i].Replace("manufacturer", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("model ") || parms[i].Trim().StartsWith("model="))
				{
					db.SetParameterValue(commandWrapper, "@Model", parms[i].Replace("model", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("serialnumber ") || parms[i].Trim().StartsWith("serialnumber="))
				{
					db.SetParameterValue(commandWrapper, "@SerialNumber", parms[i].Replace("serialnumber", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("servicetag ") || parms[i].Trim().StartsWith("servicetag="))
				{
					db.SetParameterValue(commandWrapper, "@ServiceTag", parms[i].Replace("servicetag", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("firmware ") || parms[i].Trim().StartsWith("firmware="))
				{
					db.SetParameterValue(commandWrapper, "@Firmware", parms[i].Replace("firmware", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("timezone ") || parms[i].Trim().StartsWith("timezone="))
				{
					db.SetParameterValue(commandWrapper, "@timeZone", parms[i].Replace("timezone", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("dnsname ") || parms[i].Trim().StartsWith("dnsname="))
				{
					db.SetParameterValue(commandWrapper, "@DNSName", parms[i].Replace("dnsname", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("webenabled ") || parms[i].Trim().StartsWith("webenabled="))
				{
					db.SetParameterValue(commandWrapper, "@webEnabled", parms[i].Replace("webenabled", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("httpsenabled ") || parms[i].Trim().StartsWith("httpsenabled="))
				{
					db.SetParameterValue(commandWrapper, "@HttpsEnabled", parms[i].Replace("httpsenabled", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("advfinisherinstalled ") || parms[i].Trim().StartsWith("advfinisherinstalled="))
				{
					db.SetParameterValue(commandWrapper, "@advFinisherInstalled", parms[i].Replace("advfinisherinstalled", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("advfinisherproperties ") || parms[i].Trim().StartsWith("advfinisherproperties="))
				{
					db.SetParameterValue(commandWrapper, "@advFinisherProperties", parms[i].Replace("advfinisherproperties", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("scaninstalled ") || parms[i].Trim().StartsWith("scaninstalled="))
				{
					db.SetParameterValue(commandWrapper, "@scanInstalled", parms[i].Replace("scaninstalled", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("scanfilecapable ") || parms[i].Trim().StartsWith("scanfilecapable="))
				{
					db.SetParameterValue(commandWrapper, "@scanFileCapable", parms[i].Replace("scanfilecapable", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("scanemailcapable ") || parms[i].Trim().StartsWith("scanemailcapable="))
				{
					db.SetParameterValue(commandWrapper, "@scanEmailCapable", parms[i].Replace("scanemailcapable", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("scanlanfaxcapable ") || parms[i].Trim().StartsWith("scanlanfaxcapable="))
				{
					db.SetParameterValue(commandWrapper, "@scanLanFaxCapable", parms[i].Replace("scanlanfaxcapable", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("scanifaxcapable ") || parms[i].Trim().StartsWith("scanifaxcapable="))
				{
					db.SetParameterValue(commandWrapper, "@scanIFaxCapable", parms[i].Replace("scanifaxcapable", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("faxinstalled ") || parms[i].Trim().StartsWith("faxinstalled="))
				{
					db.SetParameterValue(commandWrapper, "@faxInstalled", parms[i].Replace("faxinstalled", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("faxcapable ") || parms[i].Trim().StartsWith("faxcapable="))
				{
					db.SetParameterValue(commandWrapper, "@faxCapable", parms[i].Replace("faxcapable", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("faxdescr ") || parms[i].Trim().StartsWith("faxdescr="))
				{
					db.SetParameterValue(commandWrapper, "@faxDescr", parms[i].Replace("faxdescr", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("faxphonenumber ") || parms[i].Trim().StartsWith("faxphonenumber="))
				{
					db.SetParameterValue(commandWrapper, "@faxPhoneNumber", parms[i].Replace("faxphonenumber", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("faxstatus ") || parms[i].Trim().StartsWith("faxstatus="))
				{
					db.SetParameterValue(commandWrapper, "@faxStatus", parms[i].Replace("faxstatus", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("trapsinstalled ") || parms[i].Trim().StartsWith("trapsinstalled="))
				{
					db.SetParameterValue(commandWrapper, "@trapsInstalled", parms[i].Replace("trapsinstalled", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("trapscapable ") || parms[i].Trim().StartsWith("trapscapable="))
				{
					db.SetParameterValue(commandWrapper, "@trapsCapable", parms[i].Replace("trapscapable", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("trapserrorcode ") || parms[i].Trim().StartsWith("trapserrorcode="))
				{
					db.SetParameterValue(commandWrapper, "@trapsErrorCode", parms[i].Replace("trapserrorcode", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("detailusagecntsupported ") || parms[i].Trim().StartsWith("detailusagecntsupported="))
				{
					db.SetParameterValue(commandWrapper, "@detailUsageCntSupported", parms[i].Replace("detailusagecntsupported", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("lastdataretrieval ") || parms[i].Trim().StartsWith("lastdataretrieval="))
				{
					db.SetParameterValue(commandWrapper, "@lastDataRetrieval", parms[i].Replace("lastdataretrieval", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("colorppm ") || parms[i].Trim().StartsWith("colorppm="))
				{
					db.SetParameterValue(commandWrapper, "@ColorPPM", parms[i].Replace("colorppm", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("subnetmask ") || parms[i].Trim().StartsWith("subnetmask="))
				{
					db.SetParameterValue(commandWrapper, "@SubnetMask", parms[i].Replace("subnetmask", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("subnetmaskcalc ") || parms[i].Trim().StartsWith("subnetmaskcalc="))
				{
					db.SetParameterValue(commandWrapper, "@SubnetMaskCalc", parms[i].Replace("subnetmaskcalc", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("gatewayaddress ") || parms[i].Trim().StartsWith("gatewayaddress="))
				{
					db.SetParameterValue(commandWrapper, "@GatewayAddress", parms[i].Replace("gatewayaddress", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("customerassetnumber ") || parms[i].Trim().StartsWith("customerassetnumber="))
				{
					db.SetParameterValue(commandWrapper, "@CustomerAssetNumber", parms[i].Replace("customerassetnumber", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				// The filter name accepted here differs from the parameter it sets. Callers must
				// use this spelling to filter on @ObrefenAssetNumber.
				if (parms[i].Trim().StartsWith("xeroxassetnumber ") || parms[i].Trim().StartsWith("xeroxassetnumber="))
				{
					db.SetParameterValue(commandWrapper, "@ObrefenAssetNumber", parms[i].Replace("xeroxassetnumber", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("usesnmpv3 ") || parms[i].Trim().StartsWith("usesnmpv3="))
				{
					db.SetParameterValue(commandWrapper, "@UseSnmpV3", parms[i].Replace("usesnmpv3", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("discoveryprotocol ") || parms[i].Trim().StartsWith("discoveryprotocol="))
				{
					db.SetParameterValue(commandWrapper, "@DiscoveryProtocol", parms[i].Replace("discoveryprotocol", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("scanstatus ") || parms[i].Trim().StartsWith("scanstatus="))
				{
					db.SetParameterValue(commandWrapper, "@ScanStatus", parms[i].Replace("scanstatus", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("scandescr ") || parms[i].Trim().StartsWith("scandescr="))
				{
					db.SetParameterValue(commandWrapper, "@ScanDescr", parms[i].Replace("scandescr", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("ipaddresssource ") || parms[i].Trim().StartsWith("ipaddresssource="))
				{
					db.SetParameterValue(commandWrapper, "@ipAddressSource", parms[i].Replace("ipaddresssource", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("oldmacaddress ") || parms[i].Trim().StartsWith("oldmacaddress="))
				{
					db.SetParameterValue(commandWrapper, "@OldMacAddress", parms[i].Replace("oldmacaddress", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("macaddresschanged ") || parms[i].Trim().StartsWith("macaddresschanged="))
				{
					db.SetParameterValue(commandWrapper, "@MacAddressChanged", parms[i].Replace("macaddresschanged", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("printeruid ") || parms[i].Trim().StartsWith("printeruid="))
				{
					// The text is parsed here. A value that is not a valid Guid throws
					// FormatException before the database is called.
					db.SetParameterValue(commandWrapper, "@PrinterUID", new System.Guid(parms[i].Replace("printeruid", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''})));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("jbaconfigured ") || parms[i].Trim().StartsWith("jbaconfigured="))
				{
					db.SetParameterValue(commandWrapper, "@JBAConfigured", parms[i].Replace("jbaconfigured", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("timeoutcount ") || parms[i].Trim().StartsWith("timeoutcount="))
				{
					db.SetParameterValue(commandWrapper, "@TimeOutCount", parms[i].Replace("timeoutcount", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("nicfirmware ") || parms[i].Trim().StartsWith("nicfirmware="))
				{
					db.SetParameterValue(commandWrapper, "@nicFirmware", parms[i].Replace("nicfirmware", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("nicmodel ") || parms[i].Trim().StartsWith("nicmodel="))
				{
					db.SetParameterValue(commandWrapper, "@nicModel", parms[i].Replace("nicmodel", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("actingasrouter ") || parms[i].Trim().StartsWith("actingasrouter="))
				{
					db.SetParameterValue(commandWrapper, "@actingAsRouter", parms[i].Replace("actingasrouter", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				// "ipv4" is a prefix of "ipv4..." names only through the required '=' or space.
				// "lastknownipv4" starts differently and is matched separately.
				if (parms[i].Trim().StartsWith("ipv4 ") || parms[i].Trim().StartsWith("ipv4="))
				{
					db.SetParameterValue(commandWrapper, "@IPv4", parms[i].Replace("ipv4", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("lastknownipv4 ") || parms[i].Trim().StartsWith("lastknownipv4="))
				{
					db.SetParameterValue(commandWrapper, "@LastKnownIPv4", parms[i].Replace("lastknownipv4", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				// "ipv6=" and "ipv6 " never match "ipv6prefix" or "ipv6networkaddress", so those
				// columns reach their own branches below.
				if (parms[i].Trim().StartsWith("ipv6 ") || parms[i].Trim().StartsWith("ipv6="))
				{
					db.SetParameterValue(commandWrapper, "@IPv6", parms[i].Replace("ipv6", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("lastknownipv6 ") || parms[i].Trim().StartsWith("lastknownipv6="))
				{
					db.SetParameterValue(commandWrapper, "@LastKnownIPv6", parms[i].Replace("lastknownipv6", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("ipv6prefix ") || parms[i].Trim().StartsWith("ipv6prefix="))
				{
					db.SetParameterValue(commandWrapper, "@IPv6Prefix", parms[i].Replace("ipv6prefix", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("ipv6networkaddress ") || parms[i].Trim().StartsWith("ipv6networkaddress="))
				{
					db.SetParameterValue(commandWrapper, "@IPv6NetworkAddress", parms[i].Replace("ipv6networkaddress", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("firmwareupgradeenabled ") || parms[i].Trim().StartsWith("firmwareupgradeenabled="))
				{
					db.SetParameterValue(commandWrapper, "@FirmWareUpgradeEnabled", parms[i].Replace("firmwareupgradeenabled", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("basicmeterreaddate ") || parms[i].Trim().StartsWith("basicmeterreaddate="))
				{
					db.SetParameterValue(commandWrapper, "@BasicMeterReadDate", parms[i].Replace("basicmeterreaddate", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("pagepackpincapable ") || parms[i].Trim().StartsWith("pagepackpincapable="))
				{
					db.SetParameterValue(commandWrapper, "@pagePackPINCapable", parms[i].Replace("pagepackpincapable", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("pagepackpinenabled ") || parms[i].Trim().StartsWith("pagepackpinenabled="))
				{
					db.SetParameterValue(commandWrapper, "@pagePackPINEnabled", parms[i].Replace("pagepackpinenabled", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("pagepackpinservice ") || parms[i].Trim().StartsWith("pagepackpinservice="))
				{
					db.SetParameterValue(commandWrapper, "@pagePackPINService", parms[i].Replace("pagepackpinservice", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("dnsreverselookupsucceeded ") || parms[i].Trim().StartsWith("dnsreverselookupsucceeded="))
				{
					db.SetParameterValue(commandWrapper, "@DnsReverseLookupSucceeded", parms[i].Replace("dnsreverselookupsucceeded", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("faxphonenumber2 ") || parms[i].Trim().StartsWith("faxphonenumber2="))
				{
					db.SetParameterValue(commandWrapper, "@faxPhoneNumber2", parms[i].Replace("faxphonenumber2", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("prtluikeyboardlang ") || parms[i].Trim().StartsWith("prtluikeyboardlang="))
				{
					db.SetParameterValue(commandWrapper, "@prtLUIKeyboardLang", parms[i].Replace("prtluikeyboardlang", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("prtallowfeatureinstallationfile ") || parms[i].Trim().StartsWith("prtallowfeatureinstallationfile="))
				{
					db.SetParameterValue(commandWrapper, "@prtallowfeatureinstallationfile", parms[i].Replace("prtallowfeatureinstallationfile", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("prtbillingconfiguration ") || parms[i].Trim().StartsWith("prtbillingconfiguration="))
				{
					db.SetParameterValue(commandWrapper, "@prtBillingConfiguration", parms[i].Replace("prtbillingconfiguration", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("prtbillingimpressions ") || parms[i].Trim().StartsWith("prtbillingimpressions="))
				{
					db.SetParameterValue(commandWrapper, "@prtBillingImpressions", parms[i].Replace("prtbillingimpressions", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("remoteconsolepanelvalue ") || parms[i].Trim().StartsWith("remoteconsolepanelvalue="))
				{
					db.SetParameterValue(commandWrapper, "@RemoteConsolePanelValue", parms[i].Replace("remoteconsolepanelvalue", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("clonefileenabled ") || parms[i].Trim().StartsWith("clonefileenabled="))
				{
					db.SetParameterValue(commandWrapper, "@CloneFileEnabled", parms[i].Replace("clonefileenabled", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				if (parms[i].Trim().StartsWith("firmwarepatchversion ") || parms[i].Trim().StartsWith("firmwarepatchversion="))
				{
					db.SetParameterValue(commandWrapper, "@FirmwarePatchVersion", parms[i].Replace("firmwarepatchversion", "").Trim().TrimStart('=').Trim().Trim(new char[]{'\''}));
					continue;
				}
				
				// Any piece that matches no known column stops the search. This includes a stray
				// word, an empty piece or an unsupported operator such as a comparison other than
				// '='.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + parms[i]);
			}
			// The reader is declared outside the try block so the finally block can close it even
			// if execution or filling fails.
			IDataReader reader = null;

			TList<DiscoveryData> recordsReturned = new TList<DiscoveryData>();
			
			try
			{
				// With a transaction manager, the command runs on that manager's connection and
				// transaction. Otherwise it runs on a connection from this call's database object.
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(db, commandWrapper);
				}
				
				
				// start and pageLength are applied while filling, so only one page is added to the
				// result even though the procedure returns every match.
				Fill(reader, recordsReturned, start, pageLength);
				
				// The total number of matches comes from a second result set. If that set is
				// missing or empty, count keeps its initial value of -1.
				if (reader.NextResult() && reader.Read())
				{
					// The total is read as a 32-bit integer from the first column of that row.
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				// Closing the reader here also runs when Fill or NextResult throws, so the reader
				// is released on every path.
				if(reader != null) reader.Close();
			}
			
			// The list holds at most one page. It is empty when nothing matched or the page lies
			// past the last match.
			return recordsReturned;
		}		
		
		#endregion
	}//End Class

} //End namespace
