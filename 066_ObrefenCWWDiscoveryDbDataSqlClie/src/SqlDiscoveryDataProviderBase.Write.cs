// The writes, the text search and the key lookup of the SQL Server DiscoveryData provider, written
// after its generic client sibling (GenericDiscoveryDataProviderBase): the same procedures and
// parameters, run as SQL Server stored procedures.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	public partial class SqlDiscoveryDataProviderBase
	{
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
			SqlDatabase db = new SqlDatabase(_connectionString);
			// Every filterable column is later bound by name against this command. The parameter
			// set added below must therefore stay in step with what dbo.DiscoveryData_Find
			// declares.
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(db, "dbo.DiscoveryData_Find", _useStoredProcedure);
			//parse whereclause to see if it contains operators or use AND operator
        	bool useOrSearch = false;
		    // The match is case-sensitive and ignores position 0, so only a capitalized OR after
		    // the first character switches the mode. One flag covers the whole filter: a clause
		    // mixing AND and OR is searched entirely as OR.
		    if(whereClause.IndexOf("OR") >0)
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
			// Any capitalized AND or OR inside a value is also turned into a separator. This is
			// why the pipe may not appear in a filter.
			whereClause = whereClause.Replace("AND", "|");
			// After both replacements, "SysName='abc' AND Model=x" becomes "SysName='abc' |
			// Model=x".
			whereClause = whereClause.Replace("OR", "|");
			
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

		public override void BulkInsert(TransactionManager transactionManager, TList<DiscoveryData> entities)
		{

			// Every row is built in memory first and then sent in one WriteToServer call. Only
			// entities in the Added state are written. After a successful write those entities are
			// accepted, so their state moves out of Added.
			SqlBulkCopy bulkCopyObject = null;
			
			// With an open TransactionManager, the copy runs on that transaction's connection and
			// inside that transaction. The rows then commit or roll back together with the
			// caller's other work. Otherwise the copy opens its own connection from the connection
			// string and commits on its own.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// Only CheckConstraints is set, so the server checks table constraints and a
				// violation fails the whole write. FireTriggers is not set, so insert triggers on
				// DiscoveryData do not run for these rows. KeepIdentity is not set, so if PrimKey
				// is an identity column, the server assigns its own value instead of the one sent.
				bulkCopyObject = new SqlBulkCopy(transactionManager.TransactionObject.Connection as SqlConnection, SqlBulkCopyOptions.CheckConstraints, transactionManager.TransactionObject as SqlTransaction);
			}
			else
			{			
				// This SqlBulkCopy owns the connection it opens from the connection string.
				bulkCopyObject = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
				
			// The timeout is in seconds, so a copy running past 6 minutes fails with a timeout. A
			// value of 0 would remove the limit.
			bulkCopyObject.BulkCopyTimeout = 360;
			// This names the target table on the server. Mappings below refer to its columns by
			// name.
			bulkCopyObject.DestinationTableName = "DiscoveryData";
			// The in-memory schema must match the entity fields assigned further down. Columns
			// with AllowDBNull = false make DataTable reject a row holding DBNull there when the
			// row is added. That error is thrown before anything reaches the server, and no row
			// from this call is written. The .NET types chosen here must also convert to the
			// server column types, or WriteToServer fails.
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("PrimKey", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ipAddressInt", typeof(System.Byte[])).AllowDBNull = true;
			dataTable.Columns.Add("ipAddressDecimal", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("deviceType", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("MACAddress", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("sysDescr", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("sysObjectID", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("sysName", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("sysLocation", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("sysContact", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("sysUptime", typeof(System.DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("hrDeviceStatus", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("hrPrinterStatus", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("hrPrinterDetectedErrorState", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("hrDeviceDescr", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("hrDeviceIndex", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("hrMemSize", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("fixedDiskPresent", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("fixedDiskSize", typeof(System.Int64)).AllowDBNull = false;
			dataTable.Columns.Add("discoveryDate", typeof(System.DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("lastCommunication", typeof(System.DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("GetCommunityString", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("SetCommunityString", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("TrapCommunityString", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("Subnet", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("HasBeenImported", typeof(Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("importReason", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("postProcessReason", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ColorSupport", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("PPM", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("pageCount", typeof(Int64)).AllowDBNull = false;
			dataTable.Columns.Add("pageCountUnit", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("Duplexsupport", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("prtMibLang", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("prtMibCountry", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("prtConsoleLang", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("prtConsoleCountry", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("prtPowerOnCnt", typeof(Int64)).AllowDBNull = false;
			dataTable.Columns.Add("prtMarkerMarkTech", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ifDescr", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("IPXNetwork", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("IPXAddress", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("IPXServiceName", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("Manufacturer", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("Model", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("SerialNumber", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("Firmware", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("timeZone", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("DNSName", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("webEnabled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("HttpsEnabled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("advFinisherInstalled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("advFinisherProperties", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("scanInstalled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("scanFileCapable", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("scanEmailCapable", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("scanLanFaxCapable", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("scanIFaxCapable", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("faxInstalled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("faxCapable", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("faxDescr", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("faxPhoneNumber", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("faxStatus", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("trapsInstalled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("trapsCapable", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("trapsErrorCode", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("detailUsageCntSupported", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("lastDataRetrieval", typeof(System.DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("ColorPPM", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("SubnetMask", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("SubnetMaskCalc", typeof(Boolean)).AllowDBNull = true;
			dataTable.Columns.Add("GatewayAddress", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("CustomerAssetNumber", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("ObrefenAssetNumber", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("UseSnmpV3", typeof(Boolean)).AllowDBNull = true;
			dataTable.Columns.Add("DiscoveryProtocol", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("ScanStatus", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("ScanDescr", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("ipAddressSource", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("OldMacAddress", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("MacAddressChanged", typeof(Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("PrinterUID", typeof(System.Guid)).AllowDBNull = false;
			dataTable.Columns.Add("JBAConfigured", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("TimeOutCount", typeof(System.Int64)).AllowDBNull = false;
			dataTable.Columns.Add("nicFirmware", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("nicModel", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("actingAsRouter", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("IPv4", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("LastKnownIPv4", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("IPv6", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("LastKnownIPv6", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("IPv6Prefix", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("IPv6NetworkAddress", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("FirmWareUpgradeEnabled", typeof(int)).AllowDBNull = false;
			dataTable.Columns.Add("BasicMeterReadDate", typeof(System.DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("pagePackPINCapable", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("pagePackPINEnabled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("pagePackPINService", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("DnsReverseLookupSucceeded", typeof(Boolean)).AllowDBNull = true;
			dataTable.Columns.Add("faxPhoneNumber2", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("prtLUIKeyboardLang", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("prtAllowFeatureInstallationFile", typeof(Int32)).AllowDBNull = true;
			dataTable.Columns.Add("ServiceTag", typeof(System.String)).AllowDBNull = true;
			dataTable.Columns.Add("prtBillingConfiguration", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("prtBillingImpressions", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("RemoteConsolePanelValue", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("CloneFileEnabled", typeof(Int32)).AllowDBNull = false;
			dataTable.Columns.Add("FirmwarePatchVersion", typeof(System.String)).AllowDBNull = true;
			// Mappings pair source and destination columns by name, not by position, so their
			// order need not follow the DataTable. ServiceTag, for example, is mapped at a
			// different place than it was added. Each name must exist both in the DataTable above
			// and in the destination table. A new column therefore needs three matching edits: the
			// column definition, a mapping here and an assignment in the row loop.
			bulkCopyObject.ColumnMappings.Add("PrimKey", "PrimKey");
			bulkCopyObject.ColumnMappings.Add("ipAddressInt", "ipAddressInt");
			bulkCopyObject.ColumnMappings.Add("ipAddressDecimal", "ipAddressDecimal");
			bulkCopyObject.ColumnMappings.Add("deviceType", "deviceType");
			bulkCopyObject.ColumnMappings.Add("MACAddress", "MACAddress");
			bulkCopyObject.ColumnMappings.Add("sysDescr", "sysDescr");
			bulkCopyObject.ColumnMappings.Add("sysObjectID", "sysObjectID");
			bulkCopyObject.ColumnMappings.Add("sysName", "sysName");
			bulkCopyObject.ColumnMappings.Add("sysLocation", "sysLocation");
			bulkCopyObject.ColumnMappings.Add("sysContact", "sysContact");
			bulkCopyObject.ColumnMappings.Add("sysUptime", "sysUptime");
			bulkCopyObject.ColumnMappings.Add("hrDeviceStatus", "hrDeviceStatus");
			bulkCopyObject.ColumnMappings.Add("hrPrinterStatus", "hrPrinterStatus");
			bulkCopyObject.ColumnMappings.Add("hrPrinterDetectedErrorState", "hrPrinterDetectedErrorState");
			bulkCopyObject.ColumnMappings.Add("hrDeviceDescr", "hrDeviceDescr");
			bulkCopyObject.ColumnMappings.Add("hrDeviceIndex", "hrDeviceIndex");
			bulkCopyObject.ColumnMappings.Add("hrMemSize", "hrMemSize");
			bulkCopyObject.ColumnMappings.Add("fixedDiskPresent", "fixedDiskPresent");
			bulkCopyObject.ColumnMappings.Add("fixedDiskSize", "fixedDiskSize");
			bulkCopyObject.ColumnMappings.Add("discoveryDate", "discoveryDate");
			bulkCopyObject.ColumnMappings.Add("lastCommunication", "lastCommunication");
			bulkCopyObject.ColumnMappings.Add("GetCommunityString", "GetCommunityString");
			bulkCopyObject.ColumnMappings.Add("SetCommunityString", "SetCommunityString");
			bulkCopyObject.ColumnMappings.Add("TrapCommunityString", "TrapCommunityString");
			bulkCopyObject.ColumnMappings.Add("Subnet", "Subnet");
			bulkCopyObject.ColumnMappings.Add("HasBeenImported", "HasBeenImported");
			bulkCopyObject.ColumnMappings.Add("importReason", "importReason");
			bulkCopyObject.ColumnMappings.Add("postProcessReason", "postProcessReason");
			bulkCopyObject.ColumnMappings.Add("ColorSupport", "ColorSupport");
			bulkCopyObject.ColumnMappings.Add("PPM", "PPM");
			bulkCopyObject.ColumnMappings.Add("pageCount", "pageCount");
			bulkCopyObject.ColumnMappings.Add("pageCountUnit", "pageCountUnit");
			bulkCopyObject.ColumnMappings.Add("Duplexsupport", "Duplexsupport");
			bulkCopyObject.ColumnMappings.Add("prtMibLang", "prtMibLang");
			bulkCopyObject.ColumnMappings.Add("prtMibCountry", "prtMibCountry");
			bulkCopyObject.ColumnMappings.Add("prtConsoleLang", "prtConsoleLang");
			bulkCopyObject.ColumnMappings.Add("prtConsoleCountry", "prtConsoleCountry");
			bulkCopyObject.ColumnMappings.Add("prtPowerOnCnt", "prtPowerOnCnt");
			bulkCopyObject.ColumnMappings.Add("prtMarkerMarkTech", "prtMarkerMarkTech");
			bulkCopyObject.ColumnMappings.Add("ifDescr", "ifDescr");
			bulkCopyObject.ColumnMappings.Add("IPXNetwork", "IPXNetwork");
			bulkCopyObject.ColumnMappings.Add("IPXAddress", "IPXAddress");
			bulkCopyObject.ColumnMappings.Add("IPXServiceName", "IPXServiceName");
			bulkCopyObject.ColumnMappings.Add("Manufacturer", "Manufacturer");
			bulkCopyObject.ColumnMappings.Add("Model", "Model");
			bulkCopyObject.ColumnMappings.Add("SerialNumber", "SerialNumber");
			bulkCopyObject.ColumnMappings.Add("ServiceTag", "ServiceTag");
			bulkCopyObject.ColumnMappings.Add("Firmware", "Firmware");
			bulkCopyObject.ColumnMappings.Add("timeZone", "timeZone");
			bulkCopyObject.ColumnMappings.Add("DNSName", "DNSName");
			bulkCopyObject.ColumnMappings.Add("webEnabled", "webEnabled");
			bulkCopyObject.ColumnMappings.Add("HttpsEnabled", "HttpsEnabled");
			bulkCopyObject.ColumnMappings.Add("advFinisherInstalled", "advFinisherInstalled");
			bulkCopyObject.ColumnMappings.Add("advFinisherProperties", "advFinisherProperties");
			bulkCopyObject.ColumnMappings.Add("scanInstalled", "scanInstalled");
			bulkCopyObject.ColumnMappings.Add("scanFileCapable", "scanFileCapable");
			bulkCopyObject.ColumnMappings.Add("scanEmailCapable", "scanEmailCapable");
			bulkCopyObject.ColumnMappings.Add("scanLanFaxCapable", "scanLanFaxCapable");
			bulkCopyObject.ColumnMappings.Add("scanIFaxCapable", "scanIFaxCapable");
			bulkCopyObject.ColumnMappings.Add("faxInstalled", "faxInstalled");
			bulkCopyObject.ColumnMappings.Add("faxCapable", "faxCapable");
			bulkCopyObject.ColumnMappings.Add("faxDescr", "faxDescr");
			bulkCopyObject.ColumnMappings.Add("faxPhoneNumber", "faxPhoneNumber");
			bulkCopyObject.ColumnMappings.Add("faxStatus", "faxStatus");
			bulkCopyObject.ColumnMappings.Add("trapsInstalled", "trapsInstalled");
			bulkCopyObject.ColumnMappings.Add("trapsCapable", "trapsCapable");
			bulkCopyObject.ColumnMappings.Add("trapsErrorCode", "trapsErrorCode");
			bulkCopyObject.ColumnMappings.Add("detailUsageCntSupported", "detailUsageCntSupported");
			bulkCopyObject.ColumnMappings.Add("lastDataRetrieval", "lastDataRetrieval");
			bulkCopyObject.ColumnMappings.Add("ColorPPM", "ColorPPM");
			bulkCopyObject.ColumnMappings.Add("SubnetMask", "SubnetMask");
			bulkCopyObject.ColumnMappings.Add("SubnetMaskCalc", "SubnetMaskCalc");
			bulkCopyObject.ColumnMappings.Add("GatewayAddress", "GatewayAddress");
			bulkCopyObject.ColumnMappings.Add("CustomerAssetNumber", "CustomerAssetNumber");
			bulkCopyObject.ColumnMappings.Add("ObrefenAssetNumber", "ObrefenAssetNumber");
			bulkCopyObject.ColumnMappings.Add("UseSnmpV3", "UseSnmpV3");
			bulkCopyObject.ColumnMappings.Add("DiscoveryProtocol", "DiscoveryProtocol");
			bulkCopyObject.ColumnMappings.Add("ScanStatus", "ScanStatus");
			bulkCopyObject.ColumnMappings.Add("ScanDescr", "ScanDescr");
			bulkCopyObject.ColumnMappings.Add("ipAddressSource", "ipAddressSource");
			bulkCopyObject.ColumnMappings.Add("OldMacAddress", "OldMacAddress");
			bulkCopyObject.ColumnMappings.Add("MacAddressChanged", "MacAddressChanged");
			bulkCopyObject.ColumnMappings.Add("PrinterUID", "PrinterUID");
			bulkCopyObject.ColumnMappings.Add("JBAConfigured", "JBAConfigured");
			bulkCopyObject.ColumnMappings.Add("TimeOutCount", "TimeOutCount");
			bulkCopyObject.ColumnMappings.Add("nicFirmware", "nicFirmware");
			bulkCopyObject.ColumnMappings.Add("nicModel", "nicModel");
			bulkCopyObject.ColumnMappings.Add("actingAsRouter", "actingAsRouter");
			bulkCopyObject.ColumnMappings.Add("IPv4", "IPv4");
			bulkCopyObject.ColumnMappings.Add("LastKnownIPv4", "LastKnownIPv4");
			bulkCopyObject.ColumnMappings.Add("IPv6", "IPv6");
			bulkCopyObject.ColumnMappings.Add("LastKnownIPv6", "LastKnownIPv6");
			bulkCopyObject.ColumnMappings.Add("IPv6Prefix", "IPv6Prefix");
			bulkCopyObject.ColumnMappings.Add("IPv6NetworkAddress", "IPv6NetworkAddress");
			bulkCopyObject.ColumnMappings.Add("FirmWareUpgradeEnabled", "FirmWareUpgradeEnabled");
			bulkCopyObject.ColumnMappings.Add("BasicMeterReadDate", "BasicMeterReadDate");
			bulkCopyObject.ColumnMappings.Add("pagePackPINCapable", "pagePackPINCapable");
			bulkCopyObject.ColumnMappings.Add("pagePackPINEnabled", "pagePackPINEnabled");
			bulkCopyObject.ColumnMappings.Add("pagePackPINService", "pagePackPINService");
			bulkCopyObject.ColumnMappings.Add("DnsReverseLookupSucceeded", "DnsReverseLookupSucceeded");
			bulkCopyObject.ColumnMappings.Add("faxPhoneNumber2", "faxPhoneNumber2");
			bulkCopyObject.ColumnMappings.Add("prtLUIKeyboardLang", "prtLUIKeyboardLang");
			bulkCopyObject.ColumnMappings.Add("prtAllowFeatureInstallationFile", "prtAllowFeatureInstallationFile");
			bulkCopyObject.ColumnMappings.Add("prtBillingConfiguration", "prtBillingConfiguration");
			bulkCopyObject.ColumnMappings.Add("prtBillingImpressions", "prtBillingImpressions");
			bulkCopyObject.ColumnMappings.Add("RemoteConsolePanelValue", "RemoteConsolePanelValue");
			bulkCopyObject.ColumnMappings.Add("CloneFileEnabled", "CloneFileEnabled");
			bulkCopyObject.ColumnMappings.Add("FirmwarePatchVersion", "FirmwarePatchVersion");
			// The entities list is read twice, once here and once after the write. It should not
			// change in between, or the rows accepted afterwards may differ from the rows sent. An
			// empty list, or one with no Added entities, gives an empty table and nothing is
			// inserted.
			foreach (DiscoveryData entity in entities)
			{
				// Entities in any state other than Added are skipped entirely here. Changes to
				// already stored records are never written by this method.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow dataRow = dataTable.NewRow();
					// PrimKey comes from the entity, not from the server. See the KeepIdentity
					// note on how an identity column would treat it.
					dataRow["PrimKey"] = entity.PrimKey;
					dataRow["ipAddressInt"] = entity.IpAddressInt;
					dataRow["ipAddressDecimal"] = entity.IpAddressDecimal;
					dataRow["deviceType"] = entity.DeviceType;
					dataRow["MACAddress"] = entity.MACAddress;
					dataRow["sysDescr"] = entity.SysDescr;
					dataRow["sysObjectID"] = entity.SysObjectID;
					dataRow["sysName"] = entity.SysName;
					dataRow["sysLocation"] = entity.SysLocation;
					dataRow["sysContact"] = entity.SysContact;
					// Nullable entity values are written as DBNull when they have no value,
					// because a DataRow stores a missing value as DBNull. The same pattern repeats
					// for every nullable field below.
					if (!entity.SysUptime.HasValue)
						dataRow["sysUptime"] = DBNull.Value;
					else dataRow["sysUptime"] = entity.SysUptime;
					if (!entity.HrDeviceStatus.HasValue)
						dataRow["hrDeviceStatus"] = DBNull.Value;
					else dataRow["hrDeviceStatus"] = entity.HrDeviceStatus;
					if (!entity.HrPrinterStatus.HasValue)
						dataRow["hrPrinterStatus"] = DBNull.Value;
					else dataRow["hrPrinterStatus"] = entity.HrPrinterStatus;
					if (!entity.HrPrinterDetectedErrorState.HasValue)
						dataRow["hrPrinterDetectedErrorState"] = DBNull.Value;
					else dataRow["hrPrinterDetectedErrorState"] = entity.HrPrinterDetectedErrorState;
					dataRow["hrDeviceDescr"] = entity.HrDeviceDescr;
					if (!entity.HrDeviceIndex.HasValue)
						dataRow["hrDeviceIndex"] = DBNull.Value;
					else dataRow["hrDeviceIndex"] = entity.HrDeviceIndex;
					// hrMemSize, fixedDiskPresent and fixedDiskSize are non-null columns. Their
					// values are copied as they are, with no check.
					dataRow["hrMemSize"] = entity.HrMemSize;
					dataRow["fixedDiskPresent"] = entity.FixedDiskPresent;
					dataRow["fixedDiskSize"] = entity.FixedDiskSize;
					if (!entity.DiscoveryDate.HasValue)
						dataRow["discoveryDate"] = DBNull.Value;
					else dataRow["discoveryDate"] = entity.DiscoveryDate;
					if (!entity.LastCommunication.HasValue)
						dataRow["lastCommunication"] = DBNull.Value;
					else dataRow["lastCommunication"] = entity.LastCommunication;
					dataRow["GetCommunityString"] = entity.GetCommunityString;
					dataRow["SetCommunityString"] = entity.SetCommunityString;
					dataRow["TrapCommunityString"] = entity.TrapCommunityString;
					dataRow["Subnet"] = entity.Subnet;
					// HasBeenImported, importReason and postProcessReason are non-null columns. A
					// value must be present for every added row.
					dataRow["HasBeenImported"] = entity.HasBeenImported;
					dataRow["importReason"] = entity.ImportReason;
					dataRow["postProcessReason"] = entity.PostProcessReason;
					dataRow["ColorSupport"] = entity.ColorSupport;
					dataRow["PPM"] = entity.PPM;
					dataRow["pageCount"] = entity.PageCount;
					dataRow["pageCountUnit"] = entity.PageCountUnit;
					dataRow["Duplexsupport"] = entity.Duplexsupport;
					dataRow["prtMibLang"] = entity.PrtMibLang;
					dataRow["prtMibCountry"] = entity.PrtMibCountry;
					dataRow["prtConsoleLang"] = entity.PrtConsoleLang;
					dataRow["prtConsoleCountry"] = entity.PrtConsoleCountry;
					dataRow["prtPowerOnCnt"] = entity.PrtPowerOnCnt;
					dataRow["prtMarkerMarkTech"] = entity.PrtMarkerMarkTech;
					dataRow["ifDescr"] = entity.IfDescr;
					dataRow["IPXNetwork"] = entity.IPXNetwork;
					dataRow["IPXAddress"] = entity.IPXAddress;
					dataRow["IPXServiceName"] = entity.IPXServiceName;
					if (!entity.Manufacturer.HasValue)
						dataRow["Manufacturer"] = DBNull.Value;
					else dataRow["Manufacturer"] = entity.Manufacturer;
					dataRow["Model"] = entity.Model;
					dataRow["SerialNumber"] = entity.SerialNumber;
					dataRow["ServiceTag"] = entity.ServiceTag;
					dataRow["Firmware"] = entity.Firmware;
					dataRow["timeZone"] = entity.TimeZone;
					dataRow["DNSName"] = entity.DNSName;
					dataRow["webEnabled"] = entity.WebEnabled;
					dataRow["HttpsEnabled"] = entity.HttpsEnabled;
					dataRow["advFinisherInstalled"] = entity.AdvFinisherInstalled;
					if (!entity.AdvFinisherProperties.HasValue)
						dataRow["advFinisherProperties"] = DBNull.Value;
					else dataRow["advFinisherProperties"] = entity.AdvFinisherProperties;
					dataRow["scanInstalled"] = entity.ScanInstalled;
					dataRow["scanFileCapable"] = entity.ScanFileCapable;
					dataRow["scanEmailCapable"] = entity.ScanEmailCapable;
					dataRow["scanLanFaxCapable"] = entity.ScanLanFaxCapable;
					dataRow["scanIFaxCapable"] = entity.ScanIFaxCapable;
					dataRow["faxInstalled"] = entity.FaxInstalled;
					dataRow["faxCapable"] = entity.FaxCapable;
					dataRow["faxDescr"] = entity.FaxDescr;
					dataRow["faxPhoneNumber"] = entity.FaxPhoneNumber;
					if (!entity.FaxStatus.HasValue)
						dataRow["faxStatus"] = DBNull.Value;
					else dataRow["faxStatus"] = entity.FaxStatus;
					dataRow["trapsInstalled"] = entity.TrapsInstalled;
					dataRow["trapsCapable"] = entity.TrapsCapable;
					dataRow["trapsErrorCode"] = entity.TrapsErrorCode;
					dataRow["detailUsageCntSupported"] = entity.DetailUsageCntSupported;
					if (!entity.LastDataRetrieval.HasValue)
						dataRow["lastDataRetrieval"] = DBNull.Value;
					else dataRow["lastDataRetrieval"] = entity.LastDataRetrieval;
					if (!entity.ColorPPM.HasValue)
						dataRow["ColorPPM"] = DBNull.Value;
					else dataRow["ColorPPM"] = entity.ColorPPM;
					dataRow["SubnetMask"] = entity.SubnetMask;
					if (!entity.SubnetMaskCalc.HasValue)
						dataRow["SubnetMaskCalc"] = DBNull.Value;
					else dataRow["SubnetMaskCalc"] = entity.SubnetMaskCalc;
					dataRow["GatewayAddress"] = entity.GatewayAddress;
					dataRow["CustomerAssetNumber"] = entity.CustomerAssetNumber;
					dataRow["ObrefenAssetNumber"] = entity.ObrefenAssetNumber;
					if (!entity.UseSnmpV3.HasValue)
						dataRow["UseSnmpV3"] = DBNull.Value;
					else dataRow["UseSnmpV3"] = entity.UseSnmpV3;
					if (!entity.DiscoveryProtocol.HasValue)
						dataRow["DiscoveryProtocol"] = DBNull.Value;
					else dataRow["DiscoveryProtocol"] = entity.DiscoveryProtocol;
					if (!entity.ScanStatus.HasValue)
						dataRow["ScanStatus"] = DBNull.Value;
					else dataRow["ScanStatus"] = entity.ScanStatus;
					dataRow["ScanDescr"] = entity.ScanDescr;
					dataRow["ipAddressSource"] = entity.IpAddressSource;
					// OldMacAddress is a non-null column, so a missing value here stops the row
					// from being added. The same applies to LastKnownIPv4, LastKnownIPv6 and
					// IPv6NetworkAddress below.
					dataRow["OldMacAddress"] = entity.OldMacAddress;
					dataRow["MacAddressChanged"] = entity.MacAddressChanged;
					// PrinterUID is a non-null Guid column. An empty Guid is still a value and is
					// accepted.
					dataRow["PrinterUID"] = entity.PrinterUID;
					dataRow["JBAConfigured"] = entity.JBAConfigured;
					dataRow["TimeOutCount"] = entity.TimeOutCount;
					dataRow["nicFirmware"] = entity.NicFirmware;
					dataRow["nicModel"] = entity.NicModel;
					if (!entity.ActingAsRouter.HasValue)
						dataRow["actingAsRouter"] = DBNull.Value;
					else dataRow["actingAsRouter"] = entity.ActingAsRouter;
					dataRow["IPv4"] = entity.IPv4;
					dataRow["LastKnownIPv4"] = entity.LastKnownIPv4;
					dataRow["IPv6"] = entity.IPv6;
					dataRow["LastKnownIPv6"] = entity.LastKnownIPv6;
					dataRow["IPv6Prefix"] = entity.IPv6Prefix;
					dataRow["IPv6NetworkAddress"] = entity.IPv6NetworkAddress;
					dataRow["FirmWareUpgradeEnabled"] = entity.FirmWareUpgradeEnabled;
					if (!entity.BasicMeterReadDate.HasValue)
						dataRow["BasicMeterReadDate"] = DBNull.Value;
					else dataRow["BasicMeterReadDate"] = entity.BasicMeterReadDate;
					dataRow["pagePackPINCapable"] = entity.PagePackPINCapable;
					dataRow["pagePackPINEnabled"] = entity.PagePackPINEnabled;
					dataRow["pagePackPINService"] = entity.PagePackPINService;
					if (!entity.DnsReverseLookupSucceeded.HasValue)
						dataRow["DnsReverseLookupSucceeded"] = DBNull.Value;
					else dataRow["DnsReverseLookupSucceeded"] = entity.DnsReverseLookupSucceeded;
					dataRow["faxPhoneNumber2"] = entity.FaxPhoneNumber2;
					dataRow["prtLUIKeyboardLang"] = entity.PrtLUIKeyboardLang;
					dataRow["prtAllowFeatureInstallationFile"] = entity.PrtAllowFeatureInstallationFile;
					// These two properties keep their lower-case names on the entity and are used
					// here as they are.
					dataRow["prtBillingConfiguration"] = entity.prtBillingConfiguration;
					dataRow["prtBillingImpressions"] = entity.prtBillingImpressions;
					dataRow["RemoteConsolePanelValue"] = entity.RemoteConsolePanelValue;
					dataRow["CloneFileEnabled"] = entity.CloneFileEnabled;
					dataRow["FirmwarePatchVersion"] = entity.FirmwarePatchVersion;
					// Rows.Add is where the AllowDBNull rules are enforced for each row. A failure
					// here throws before the bulk copy starts.
					dataTable.Rows.Add(dataRow);
				}
			}
			// All collected rows go to the server in this single call. If it throws, for example
			// on a timeout, a constraint violation or a type mismatch, the loop below never runs
			// and the entities stay in the Added state. Within a caller's transaction, the outcome
			// of rows already sent depends on whether that transaction is committed or rolled
			// back.
			bulkCopyObject.WriteToServer(dataTable);
			// This pass runs only after WriteToServer returns, so entities are marked unchanged
			// only once the server has taken their rows. When the write ran inside an open
			// transaction, a later rollback on that transaction does not reset these entities to
			// Added.
			foreach (DiscoveryData entity in entities)
			{
				// The filter matches the one used when the rows were built, so exactly the
				// entities sent to the server are accepted.
				if (entity.EntityState == EntityState.Added)
				{
					// AcceptChanges moves the entity out of the Added state. A repeated call of
					// this method with the same list therefore does not insert these entities a
					// second time.
					entity.AcceptChanges();
				}
			}
		}

		public override bool Insert(TransactionManager transactionManager, DiscoveryData entity)
		{
			// A new Database object is built for every call from the stored connection string and
			// provider factory. It is used here only to build the commands, while execution goes
			// through the transaction manager.
			Database database = new SqlDatabase(_connectionString);
            // Depending on _useStoredProcedure, the command wrapper runs the named procedure or an
            // equivalent command for this provider. Parameter names below must match what that
            // command expects.
            DbCommand dbCommand = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_Insert", _useStoredProcedure);
			// The integer form of the IP address is passed as binary, so the entity must supply it
			// as a byte array that matches the procedure's parameter.
			database.AddInParameter(dbCommand, "@IpAddressInt", DbType.Binary, entity.IpAddressInt);
			database.AddInParameter(dbCommand, "@IpAddressDecimal", DbType.AnsiString, entity.IpAddressDecimal);
			database.AddInParameter(dbCommand, "@DeviceType", DbType.Int32, entity.DeviceType);
			database.AddInParameter(dbCommand, "@MACAddress", DbType.AnsiString, entity.MACAddress);
			database.AddInParameter(dbCommand, "@SysDescr", DbType.AnsiString, entity.SysDescr);
			database.AddInParameter(dbCommand, "@SysObjectID", DbType.AnsiString, entity.SysObjectID);
			// SysName, SysLocation and SysContact are sent as Unicode (DbType.String). Most other
			// text fields here use AnsiString, so changing a type must match the column and
			// parameter declared in the procedure.
			database.AddInParameter(dbCommand, "@SysName", DbType.String, entity.SysName);
			database.AddInParameter(dbCommand, "@SysLocation", DbType.String, entity.SysLocation);
			database.AddInParameter(dbCommand, "@SysContact", DbType.String, entity.SysContact);
			// Nullable values are sent as DBNull.Value when they are empty, so the procedure
			// receives SQL NULL. The cast to object boxes the underlying value when one is
			// present. Every nullable column below follows this same pattern.
			database.AddInParameter(dbCommand, "@SysUptime", DbType.DateTime, entity.SysUptime.HasValue ? ( object )entity.SysUptime : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@HrDeviceStatus", DbType.Int32, entity.HrDeviceStatus.HasValue ? ( object )entity.HrDeviceStatus : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@HrPrinterStatus", DbType.Int32, entity.HrPrinterStatus.HasValue ? ( object )entity.HrPrinterStatus : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@HrPrinterDetectedErrorState", DbType.Int32, entity.HrPrinterDetectedErrorState.HasValue ? ( object )entity.HrPrinterDetectedErrorState : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@HrDeviceDescr", DbType.AnsiString, entity.HrDeviceDescr);
			database.AddInParameter(dbCommand, "@HrDeviceIndex", DbType.Int32, entity.HrDeviceIndex.HasValue ? ( object )entity.HrDeviceIndex : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@HrMemSize", DbType.Int32, entity.HrMemSize);
			database.AddInParameter(dbCommand, "@FixedDiskPresent", DbType.Int32, entity.FixedDiskPresent);
			database.AddInParameter(dbCommand, "@FixedDiskSize", DbType.Int64, entity.FixedDiskSize);
			database.AddInParameter(dbCommand, "@DiscoveryDate", DbType.DateTime, entity.DiscoveryDate.HasValue ? ( object )entity.DiscoveryDate : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@LastCommunication", DbType.DateTime, entity.LastCommunication.HasValue ? ( object )entity.LastCommunication : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@GetCommunityString", DbType.String, entity.GetCommunityString);
			database.AddInParameter(dbCommand, "@SetCommunityString", DbType.String, entity.SetCommunityString);
			database.AddInParameter(dbCommand, "@TrapCommunityString", DbType.String, entity.TrapCommunityString);
			database.AddInParameter(dbCommand, "@Subnet", DbType.AnsiString, entity.Subnet);
			database.AddInParameter(dbCommand, "@HasBeenImported", DbType.Boolean, entity.HasBeenImported);
			database.AddInParameter(dbCommand, "@ImportReason", DbType.Int32, entity.ImportReason);
			database.AddInParameter(dbCommand, "@PostProcessReason", DbType.Int32, entity.PostProcessReason);
			database.AddInParameter(dbCommand, "@ColorSupport", DbType.Int32, entity.ColorSupport);
			database.AddInParameter(dbCommand, "@PPM", DbType.Int32, entity.PPM);
			database.AddInParameter(dbCommand, "@PageCount", DbType.Int64, entity.PageCount);
			database.AddInParameter(dbCommand, "@PageCountUnit", DbType.Int32, entity.PageCountUnit);
			database.AddInParameter(dbCommand, "@Duplexsupport", DbType.Int32, entity.Duplexsupport);
			database.AddInParameter(dbCommand, "@PrtMibLang", DbType.AnsiString, entity.PrtMibLang);
			database.AddInParameter(dbCommand, "@PrtMibCountry", DbType.AnsiString, entity.PrtMibCountry);
			database.AddInParameter(dbCommand, "@PrtConsoleLang", DbType.AnsiString, entity.PrtConsoleLang);
			database.AddInParameter(dbCommand, "@PrtConsoleCountry", DbType.AnsiString, entity.PrtConsoleCountry);
			database.AddInParameter(dbCommand, "@PrtPowerOnCnt", DbType.Int64, entity.PrtPowerOnCnt);
			database.AddInParameter(dbCommand, "@PrtMarkerMarkTech", DbType.Int32, entity.PrtMarkerMarkTech);
			database.AddInParameter(dbCommand, "@IfDescr", DbType.AnsiString, entity.IfDescr);
			database.AddInParameter(dbCommand, "@IPXNetwork", DbType.AnsiString, entity.IPXNetwork);
			database.AddInParameter(dbCommand, "@IPXAddress", DbType.AnsiString, entity.IPXAddress);
			database.AddInParameter(dbCommand, "@IPXServiceName", DbType.AnsiString, entity.IPXServiceName);
			database.AddInParameter(dbCommand, "@Manufacturer", DbType.Int32, entity.Manufacturer.HasValue ? ( object )entity.Manufacturer : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@Model", DbType.AnsiString, entity.Model);
			database.AddInParameter(dbCommand, "@SerialNumber", DbType.AnsiString, entity.SerialNumber);
			database.AddInParameter(dbCommand, "@ServiceTag", DbType.AnsiString, entity.ServiceTag);
			database.AddInParameter(dbCommand, "@Firmware", DbType.AnsiString, entity.Firmware);
			database.AddInParameter(dbCommand, "@TimeZone", DbType.AnsiString, entity.TimeZone);
			database.AddInParameter(dbCommand, "@DNSName", DbType.AnsiString, entity.DNSName);
			database.AddInParameter(dbCommand, "@WebEnabled", DbType.Int32, entity.WebEnabled);
			database.AddInParameter(dbCommand, "@HttpsEnabled", DbType.Int32, entity.HttpsEnabled);
			database.AddInParameter(dbCommand, "@AdvFinisherInstalled", DbType.Int32, entity.AdvFinisherInstalled);
			database.AddInParameter(dbCommand, "@AdvFinisherProperties", DbType.Int32, entity.AdvFinisherProperties.HasValue ? ( object )entity.AdvFinisherProperties : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@ScanInstalled", DbType.Int32, entity.ScanInstalled);
			database.AddInParameter(dbCommand, "@ScanFileCapable", DbType.Int32, entity.ScanFileCapable);
			database.AddInParameter(dbCommand, "@ScanEmailCapable", DbType.Int32, entity.ScanEmailCapable);
			database.AddInParameter(dbCommand, "@ScanLanFaxCapable", DbType.Int32, entity.ScanLanFaxCapable);
			database.AddInParameter(dbCommand, "@ScanIFaxCapable", DbType.Int32, entity.ScanIFaxCapable);
			database.AddInParameter(dbCommand, "@FaxInstalled", DbType.Int32, entity.FaxInstalled);
			database.AddInParameter(dbCommand, "@FaxCapable", DbType.Int32, entity.FaxCapable);
			database.AddInParameter(dbCommand, "@FaxDescr", DbType.AnsiString, entity.FaxDescr);
			database.AddInParameter(dbCommand, "@FaxPhoneNumber", DbType.String, entity.FaxPhoneNumber);
			database.AddInParameter(dbCommand, "@FaxStatus", DbType.Int32, entity.FaxStatus.HasValue ? ( object )entity.FaxStatus : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@TrapsInstalled", DbType.Int32, entity.TrapsInstalled);
			database.AddInParameter(dbCommand, "@TrapsCapable", DbType.Int32, entity.TrapsCapable);
			database.AddInParameter(dbCommand, "@TrapsErrorCode", DbType.Int32, entity.TrapsErrorCode);
			database.AddInParameter(dbCommand, "@DetailUsageCntSupported", DbType.Int32, entity.DetailUsageCntSupported);
			database.AddInParameter(dbCommand, "@LastDataRetrieval", DbType.DateTime, entity.LastDataRetrieval.HasValue ? ( object )entity.LastDataRetrieval : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@ColorPPM", DbType.Int32, entity.ColorPPM.HasValue ? ( object )entity.ColorPPM : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SubnetMask", DbType.AnsiString, entity.SubnetMask);
			database.AddInParameter(dbCommand, "@SubnetMaskCalc", DbType.Boolean, entity.SubnetMaskCalc.HasValue ? ( object )entity.SubnetMaskCalc : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@GatewayAddress", DbType.AnsiString, entity.GatewayAddress);
			database.AddInParameter(dbCommand, "@CustomerAssetNumber", DbType.String, entity.CustomerAssetNumber);
			database.AddInParameter(dbCommand, "@ObrefenAssetNumber", DbType.String, entity.ObrefenAssetNumber);
			database.AddInParameter(dbCommand, "@UseSnmpV3", DbType.Boolean, entity.UseSnmpV3.HasValue ? ( object )entity.UseSnmpV3 : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@DiscoveryProtocol", DbType.Int32, entity.DiscoveryProtocol.HasValue ? ( object )entity.DiscoveryProtocol : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@ScanStatus", DbType.Int32, entity.ScanStatus.HasValue ? ( object )entity.ScanStatus : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@ScanDescr", DbType.AnsiString, entity.ScanDescr);
			database.AddInParameter(dbCommand, "@IpAddressSource", DbType.Int32, entity.IpAddressSource);
			database.AddInParameter(dbCommand, "@OldMacAddress", DbType.AnsiString, entity.OldMacAddress);
			database.AddInParameter(dbCommand, "@MacAddressChanged", DbType.Boolean, entity.MacAddressChanged);
			// PrinterUID is sent as a Guid value exactly as the entity holds it. An empty Guid is
			// stored as is and is not turned into NULL.
			database.AddInParameter(dbCommand, "@PrinterUID", DbType.Guid, entity.PrinterUID);
			database.AddInParameter(dbCommand, "@JBAConfigured", DbType.Int32, entity.JBAConfigured);
			database.AddInParameter(dbCommand, "@TimeOutCount", DbType.Int64, entity.TimeOutCount);
			database.AddInParameter(dbCommand, "@NicFirmware", DbType.AnsiString, entity.NicFirmware);
			database.AddInParameter(dbCommand, "@NicModel", DbType.AnsiString, entity.NicModel);
			database.AddInParameter(dbCommand, "@ActingAsRouter", DbType.Int32, entity.ActingAsRouter.HasValue ? ( object )entity.ActingAsRouter : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@IPv4", DbType.AnsiString, entity.IPv4);
			database.AddInParameter(dbCommand, "@LastKnownIPv4", DbType.AnsiString, entity.LastKnownIPv4);
			database.AddInParameter(dbCommand, "@IPv6", DbType.AnsiString, entity.IPv6);
			database.AddInParameter(dbCommand, "@LastKnownIPv6", DbType.AnsiString, entity.LastKnownIPv6);
			database.AddInParameter(dbCommand, "@IPv6Prefix", DbType.Int32, entity.IPv6Prefix);
			database.AddInParameter(dbCommand, "@IPv6NetworkAddress", DbType.AnsiString, entity.IPv6NetworkAddress);
			database.AddInParameter(dbCommand, "@FirmWareUpgradeEnabled", DbType.Int32, entity.FirmWareUpgradeEnabled);
			database.AddInParameter(dbCommand, "@BasicMeterReadDate", DbType.DateTime, entity.BasicMeterReadDate.HasValue ? (object)entity.BasicMeterReadDate : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@PagePackPINCapable", DbType.Int32, entity.PagePackPINCapable);
			database.AddInParameter(dbCommand, "@PagePackPINEnabled", DbType.Int32, entity.PagePackPINEnabled);
			database.AddInParameter(dbCommand, "@PagePackPINService", DbType.Int32, entity.PagePackPINService);
			database.AddInParameter(dbCommand, "@DnsReverseLookupSucceeded", DbType.Boolean, entity.DnsReverseLookupSucceeded.HasValue ? (object)entity.DnsReverseLookupSucceeded : System.DBNull.Value);
			database.AddInParameter(dbCommand, "@FaxPhoneNumber2", DbType.String, entity.FaxPhoneNumber2);
			database.AddInParameter(dbCommand, "@PrtLUIKeyboardLang", DbType.AnsiString, entity.PrtLUIKeyboardLang);
			database.AddInParameter(dbCommand, "@PrtAllowFeatureInstallationFile", DbType.Int32, entity.PrtAllowFeatureInstallationFile);
			database.AddInParameter(dbCommand, "@prtBillingConfiguration", DbType.Int32, entity.prtBillingConfiguration);
			database.AddInParameter(dbCommand, "@prtBillingImpressions", DbType.Int32, entity.prtBillingImpressions);
			database.AddInParameter(dbCommand, "@RemoteConsolePanelValue", DbType.Int32, entity.RemoteConsolePanelValue);
			database.AddInParameter(dbCommand, "@CloneFileEnabled", DbType.Int32, entity.CloneFileEnabled);
			database.AddInParameter(dbCommand, "@FirmwarePatchVersion", DbType.String, entity.FirmwarePatchVersion);
			// The row count from the insert is kept so it can become the return value.
			int results = 0;
			// Records whether this method owns the transaction, so that it commits only a
			// transaction it created.
			bool shouldCloseTransaction = false;
			if (transactionManager == null) {
				shouldCloseTransaction = true;
				// The new transaction manager uses the same connection string and provider as the
				// Database above, so both commands run against the same store.
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			results = ( int )Utility.ExecuteNonQuery(transactionManager, dbCommand);

			// This read-back must come after the insert and use the same transaction manager. Both
			// steps then share one connection and transaction, so the procedure can see the
			// uncommitted row and return its key. Running it on a separate connection would break
			// that link.
			DbCommand dbCommand1 = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryDataLast_Insert", _useStoredProcedure);
			DbDataReader dataReader = ( System.Data.Common.DbDataReader )Utility.ExecuteReader(transactionManager, dbCommand1);
			// If the procedure returns no row, PrimKey keeps whatever value the entity already
			// had, and the method still reports success based on the insert's row count.
			if (dataReader.HasRows) {
				dataReader.Read();
				// The cast assumes the PrimKey column comes back as a non-null 32-bit integer. A
				// DBNull or a wider type here throws InvalidCastException before the commit runs.
				entity.PrimKey = ( int )dataReader["PrimKey"];
			}
			// The reader is closed before the commit because an open reader keeps the shared
			// connection busy.
			dataReader.Close();
			// Only a transaction created inside this method is committed here. A caller's
			// transaction stays open, so this insert can be rolled back together with the caller's
			// other work.
			if (shouldCloseTransaction) {
				transactionManager.Commit();
			}
			// Marks the entity as unchanged once it has been saved, so a later save does not
			// insert it again. This also happens when the caller's transaction is still
			// uncommitted.
			entity.AcceptChanges();
			// Any nonzero affected-row count becomes true. For example, 1 gives true and 0 gives
			// false. A provider that reports -1, such as when row counting is switched off, also
			// yields true.
			return Convert.ToBoolean(results);
		}

		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData entity)
		{
			// A new SqlDatabase is built from the configured connection string and provider
			// factory on every call. It is used only to build commands and attach parameters;
			// execution goes through Utility with the transaction manager.
			Database database = new SqlDatabase(_connectionString); 
			// The command text is the update procedure name. Whether it runs as a stored procedure
			// or as text depends on _useStoredProcedure.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_Update",_useStoredProcedure);
			
			// PrimKey selects the row to update, and the same value keys the re-query below. Every
			// other parameter carries a column value to write.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrimKey);
			// IpAddressInt is sent as raw bytes with DbType.Binary. The procedure receives
			// whatever byte array the entity holds, with no conversion applied here.
			database.AddInParameter(commandWrapper, "@IpAddressInt", DbType.Binary, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IpAddressInt);
			// AnsiString parameters are sent as non-Unicode text, so characters outside the
			// database code page may be changed. Members sent as DbType.String keep full Unicode
			// text.
			database.AddInParameter(commandWrapper, "@IpAddressDecimal", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IpAddressDecimal);
			database.AddInParameter(commandWrapper, "@DeviceType", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DeviceType);
			database.AddInParameter(commandWrapper, "@MACAddress", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).MACAddress);
			database.AddInParameter(commandWrapper, "@SysDescr", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SysDescr);
			database.AddInParameter(commandWrapper, "@SysObjectID", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SysObjectID);
			database.AddInParameter(commandWrapper, "@SysName", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SysName);
			database.AddInParameter(commandWrapper, "@SysLocation", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SysLocation);
			database.AddInParameter(commandWrapper, "@SysContact", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SysContact);
			// Nullable members are sent as DBNull.Value when they have no value, which stores SQL
			// NULL. The boxed value is passed only when HasValue is true, so the column type comes
			// from the declared DbType rather than from the null.
			database.AddInParameter(commandWrapper, "@SysUptime", DbType.DateTime, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SysUptime.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SysUptime : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HrDeviceStatus", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrDeviceStatus.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrDeviceStatus : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HrPrinterStatus", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrPrinterStatus.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrPrinterStatus : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HrPrinterDetectedErrorState", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrPrinterDetectedErrorState.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrPrinterDetectedErrorState : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HrDeviceDescr", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrDeviceDescr);
			database.AddInParameter(commandWrapper, "@HrDeviceIndex", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrDeviceIndex.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrDeviceIndex : System.DBNull.Value);
			// Non-nullable members such as HrMemSize are always sent as their current value, so a
			// default of 0 is written as 0 and never as NULL.
			database.AddInParameter(commandWrapper, "@HrMemSize", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HrMemSize);
			database.AddInParameter(commandWrapper, "@FixedDiskPresent", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FixedDiskPresent);
			// FixedDiskSize and the other Int64 counters are sent as 64-bit values, so sizes and
			// counts above 2,147,483,647 are not truncated.
			database.AddInParameter(commandWrapper, "@FixedDiskSize", DbType.Int64, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FixedDiskSize);
			database.AddInParameter(commandWrapper, "@DiscoveryDate", DbType.DateTime, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DiscoveryDate.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DiscoveryDate : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@LastCommunication", DbType.DateTime, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).LastCommunication.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).LastCommunication : System.DBNull.Value);
			// The community strings are written exactly as the entity holds them, alongside all
			// the other columns.
			database.AddInParameter(commandWrapper, "@GetCommunityString", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).GetCommunityString);
			database.AddInParameter(commandWrapper, "@SetCommunityString", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SetCommunityString);
			database.AddInParameter(commandWrapper, "@TrapCommunityString", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).TrapCommunityString);
			database.AddInParameter(commandWrapper, "@Subnet", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).Subnet);
			database.AddInParameter(commandWrapper, "@HasBeenImported", DbType.Boolean, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HasBeenImported);
			database.AddInParameter(commandWrapper, "@ImportReason", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ImportReason);
			database.AddInParameter(commandWrapper, "@PostProcessReason", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PostProcessReason);
			database.AddInParameter(commandWrapper, "@ColorSupport", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ColorSupport);
			database.AddInParameter(commandWrapper, "@PPM", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PPM);
			database.AddInParameter(commandWrapper, "@PageCount", DbType.Int64, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PageCount);
			database.AddInParameter(commandWrapper, "@PageCountUnit", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PageCountUnit);
			database.AddInParameter(commandWrapper, "@Duplexsupport", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).Duplexsupport);
			database.AddInParameter(commandWrapper, "@PrtMibLang", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtMibLang);
			database.AddInParameter(commandWrapper, "@PrtMibCountry", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtMibCountry);
			database.AddInParameter(commandWrapper, "@PrtConsoleLang", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtConsoleLang);
			database.AddInParameter(commandWrapper, "@PrtConsoleCountry", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtConsoleCountry);
			database.AddInParameter(commandWrapper, "@PrtPowerOnCnt", DbType.Int64, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtPowerOnCnt);
			database.AddInParameter(commandWrapper, "@PrtMarkerMarkTech", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtMarkerMarkTech);
			database.AddInParameter(commandWrapper, "@IfDescr", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IfDescr);
			database.AddInParameter(commandWrapper, "@IPXNetwork", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IPXNetwork);
			database.AddInParameter(commandWrapper, "@IPXAddress", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IPXAddress);
			database.AddInParameter(commandWrapper, "@IPXServiceName", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IPXServiceName);
			database.AddInParameter(commandWrapper, "@Manufacturer", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).Manufacturer.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).Manufacturer : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Model", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).Model);
			database.AddInParameter(commandWrapper, "@SerialNumber", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SerialNumber);
			database.AddInParameter(commandWrapper, "@ServiceTag", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ServiceTag);
			database.AddInParameter(commandWrapper, "@Firmware", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).Firmware);
			database.AddInParameter(commandWrapper, "@TimeZone", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).TimeZone);
			database.AddInParameter(commandWrapper, "@DNSName", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DNSName);
			database.AddInParameter(commandWrapper, "@WebEnabled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).WebEnabled);
			database.AddInParameter(commandWrapper, "@HttpsEnabled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).HttpsEnabled);
			database.AddInParameter(commandWrapper, "@AdvFinisherInstalled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).AdvFinisherInstalled);
			database.AddInParameter(commandWrapper, "@AdvFinisherProperties", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).AdvFinisherProperties.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).AdvFinisherProperties : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ScanInstalled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanInstalled);
			database.AddInParameter(commandWrapper, "@ScanFileCapable", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanFileCapable);
			database.AddInParameter(commandWrapper, "@ScanEmailCapable", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanEmailCapable);
			database.AddInParameter(commandWrapper, "@ScanLanFaxCapable", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanLanFaxCapable);
			database.AddInParameter(commandWrapper, "@ScanIFaxCapable", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanIFaxCapable);
			database.AddInParameter(commandWrapper, "@FaxInstalled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FaxInstalled);
			database.AddInParameter(commandWrapper, "@FaxCapable", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FaxCapable);
			database.AddInParameter(commandWrapper, "@FaxDescr", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FaxDescr);
			database.AddInParameter(commandWrapper, "@FaxPhoneNumber", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FaxPhoneNumber);
			database.AddInParameter(commandWrapper, "@FaxStatus", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FaxStatus.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FaxStatus : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrapsInstalled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).TrapsInstalled);
			database.AddInParameter(commandWrapper, "@TrapsCapable", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).TrapsCapable);
			database.AddInParameter(commandWrapper, "@TrapsErrorCode", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).TrapsErrorCode);
			database.AddInParameter(commandWrapper, "@DetailUsageCntSupported", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DetailUsageCntSupported);
			database.AddInParameter(commandWrapper, "@LastDataRetrieval", DbType.DateTime, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).LastDataRetrieval.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).LastDataRetrieval : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ColorPPM", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ColorPPM.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ColorPPM : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SubnetMask", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SubnetMask);
			database.AddInParameter(commandWrapper, "@SubnetMaskCalc", DbType.Boolean, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SubnetMaskCalc.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).SubnetMaskCalc : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@GatewayAddress", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).GatewayAddress);
			database.AddInParameter(commandWrapper, "@CustomerAssetNumber", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).CustomerAssetNumber);
			database.AddInParameter(commandWrapper, "@ObrefenAssetNumber", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ObrefenAssetNumber);
			database.AddInParameter(commandWrapper, "@UseSnmpV3", DbType.Boolean, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).UseSnmpV3.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).UseSnmpV3 : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiscoveryProtocol", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DiscoveryProtocol.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DiscoveryProtocol : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ScanStatus", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanStatus.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanStatus : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ScanDescr", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ScanDescr);
			database.AddInParameter(commandWrapper, "@IpAddressSource", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IpAddressSource);
			database.AddInParameter(commandWrapper, "@OldMacAddress", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).OldMacAddress);
			database.AddInParameter(commandWrapper, "@MacAddressChanged", DbType.Boolean, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).MacAddressChanged);
			// PrinterUID is passed as a Guid value, so an empty Guid is stored as that value and
			// not as NULL.
			database.AddInParameter(commandWrapper, "@PrinterUID", DbType.Guid, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrinterUID);
			database.AddInParameter(commandWrapper, "@JBAConfigured", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).JBAConfigured);
			database.AddInParameter(commandWrapper, "@TimeOutCount", DbType.Int64, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).TimeOutCount);
			database.AddInParameter(commandWrapper, "@NicFirmware", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).NicFirmware);
			database.AddInParameter(commandWrapper, "@NicModel", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).NicModel);
			database.AddInParameter(commandWrapper, "@ActingAsRouter", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ActingAsRouter.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).ActingAsRouter : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IPv4", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IPv4);
			database.AddInParameter(commandWrapper, "@LastKnownIPv4", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).LastKnownIPv4);
			database.AddInParameter(commandWrapper, "@IPv6", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IPv6);
			database.AddInParameter(commandWrapper, "@LastKnownIPv6", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).LastKnownIPv6);
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IPv6Prefix);
			database.AddInParameter(commandWrapper, "@IPv6NetworkAddress", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).IPv6NetworkAddress);
			database.AddInParameter(commandWrapper, "@FirmWareUpgradeEnabled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FirmWareUpgradeEnabled);
			database.AddInParameter(commandWrapper, "@BasicMeterReadDate", DbType.DateTime, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).BasicMeterReadDate.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).BasicMeterReadDate : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PagePackPINCapable", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PagePackPINCapable);
			database.AddInParameter(commandWrapper, "@PagePackPINEnabled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PagePackPINEnabled);
			database.AddInParameter(commandWrapper, "@PagePackPINService", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PagePackPINService);
			database.AddInParameter(commandWrapper, "@DnsReverseLookupSucceeded", DbType.Boolean, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DnsReverseLookupSucceeded.HasValue ? (object) ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).DnsReverseLookupSucceeded : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@FaxPhoneNumber2", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FaxPhoneNumber2);
			database.AddInParameter(commandWrapper, "@PrtLUIKeyboardLang", DbType.AnsiString, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtLUIKeyboardLang);
			database.AddInParameter(commandWrapper, "@PrtAllowFeatureInstallationFile", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrtAllowFeatureInstallationFile);
			database.AddInParameter(commandWrapper, "@prtBillingConfiguration", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).prtBillingConfiguration);
			database.AddInParameter(commandWrapper, "@prtBillingImpressions", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).prtBillingImpressions);
			database.AddInParameter(commandWrapper, "@RemoteConsolePanelValue", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).RemoteConsolePanelValue);
			database.AddInParameter(commandWrapper, "@CloneFileEnabled", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).CloneFileEnabled);
			database.AddInParameter(commandWrapper, "@FirmwarePatchVersion", DbType.String, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).FirmwarePatchVersion);
			
			int results = 0;
			bool mustCommit = false;
			// A null transaction manager means the caller has no unit of work, so this method
			// opens a connection and transaction of its own and records that it owns the commit.
			if (transactionManager == null)
			{
				mustCommit = true;
				// The owned transaction uses the same connection string and provider name as the
				// SqlDatabase, so both point at the same database.
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			
			// Exceptions from the update pass straight out of this method. A transaction begun
			// above is then neither committed nor rolled back here, and the entity keeps its
			// changed state.
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// If tracking changes
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Accepting changes
				EntityManager.StopTracking(((Obrefen.CWW.DiscoveryDb.Entities.EntityBaseCore)entity).EntityTrackingKey);
			}
			
			// The lookup procedure is named without the dbo schema prefix, unlike the update
			// above, so it resolves through the connection user's default schema.
			DbCommand commandWrapper2 = StoredProcedureProvider.GetCommandWrapper(database, "DiscoveryData_GetByPrimKey",_useStoredProcedure);
			
			database.AddInParameter(commandWrapper2, "@PrimKey", DbType.Int32, ((Obrefen.CWW.DiscoveryDb.Entities.DiscoveryDataBase)entity).PrimKey);
			
			// The re-query runs on the same transaction as the update, so it sees the row as just
			// written even when the caller's transaction is still open. Only the first row is
			// advanced to and nothing is copied back into the entity; the entity keeps the values
			// it was sent with.
			DbDataReader reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapper2);
			if (reader.HasRows)
			{
				reader.Read();
			}
			// The reader is closed before any commit, because an open reader on the transaction's
			// connection would block further commands on that connection.
			reader.Close();
			
			// Only a transaction this method began itself is committed here. A caller-supplied
			// transaction is left open, so the caller decides whether the update and anything else
			// in that unit of work commit or roll back together.
			if (mustCommit)
			{
				transactionManager.Commit();
			}

			((Obrefen.CWW.DiscoveryDb.Entities.EntityBaseCore)entity).AcceptChanges();
					
			// The value comes from ExecuteNonQuery, so it is the affected-row count reported by
			// the procedure. Any non-zero count gives true, for example 1 for a single updated
			// row. Zero gives false, which happens when no row has this PrimKey or when row
			// counting is switched off in the procedure.
			return Convert.ToBoolean(results);
		}

		public override DiscoveryData GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryData_GetByPrimKey", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			TList<DiscoveryData> recordsList = Read(transactionManager, database, commandWrapper, start, pageLength, out count);
			if (recordsList.Count == 1)
				return recordsList[0];
			if (recordsList.Count == 0)
				return null;
			throw new DataException("Cannot find the unique instance of the class.");
		}

		private TList<DiscoveryData> Read(TransactionManager transactionManager, SqlDatabase database, DbCommand commandWrapper, int start, int pageLength, out int count)
		{
			IDataReader reader = null;
			TList<DiscoveryData> recordsList = new TList<DiscoveryData>();
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
				DiscoveryDataProviderBase.Fill(reader, recordsList, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			return recordsList;
		}
	}
}
