using System;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using Obrefen.CWW.Discovery;
using MimeZo.SecurityProvider;
using Common = Obrefen.CWW.CWWLib.Common;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using FirmwareUpgrade = Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Entities = Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW
{
    public partial class TableControl : CWWBaseControl
    {
        #region Binders

        protected string translateReportDisplayUrl(object container)
        {
            string[] results = reportIdColumnValues(container);
            string url = "";
            // The idColumn value has the form "id|flag", e.g. "42|1". A flag of 1 links to the
            // tabular report page, and any other number links to the graph page with category 2. A
            // value without "|" makes results[1] throw IndexOutOfRangeException, and a non-numeric
            // flag makes int.Parse throw.
            if (int.Parse(results[1]) == 1)
            {
                url = string.Format("~/AccessControl/Reports/ReportUser/reportDisplay.aspx?reportID={0}", results[0]);
            }
            else
            {
                url = string.Format("~/AccessControl/Reports/ReportUser/ReportGraphs/reportGraphDisplay.aspx?reportId={0}&category=2", results[0]);
            }

            return url;
        }

        private string[] reportIdColumnValues(object container)
        {
            IDataRecord row = (IDataRecord)container;
            string[] retVal = row.GetValue(row.GetOrdinal("idColumn")).ToString().Split('|');

            // String.Split always returns at least one element, so the null branch is never taken.
            // An empty idColumn yields a single empty string.
            if (retVal.Length != 0) { return retVal; } else { return null; }

        }

        protected string translateReportComment(int reportID, string databaseString)
        {
            return CWWLib.Reports.getReportComment(reportID, databaseString, (LanguageDictionary)LangObject, LangID);
        }
        protected string translateSubdeviceStatus(string strSubdeviceStatus)
        {
            return TableControlUtils.translateSubdeviceStatus(strSubdeviceStatus, (LanguageDictionary)LangObject, LangID);
        }

        protected string translateIPAddressSource(string displayValue)
        {
            // Maps a localized display name back to its source code: STATIC 1, RARP 2, BOOTP 3,
            // DHCP 4, OTHER 5, INVALID -1. Text that matches none of them returns "-2". The checks
            // are not exclusive, so if two localized strings were equal, the later check would
            // win.
            int i = -2;
            if (string.Compare(displayValue.ToUpper(), LangObject.getString(LangID, "SDE_BOOTP").ToUpper(), true) == 0)
            {
                i = 3;
            }

            if (string.Compare(displayValue.ToUpper(), LangObject.getString(LangID, "SDE_DHCP").ToUpper(), true) == 0)
            {
                i = 4;
            }

            if (string.Compare(displayValue.ToUpper(), LangObject.getString(LangID, "SDE_STATIC").ToUpper(), true) == 0)
            {
                i = 1;
            }

            if (string.Compare(displayValue.ToUpper(), LangObject.getString(LangID, "SDE_RARP").ToUpper(), true) == 0)
            {
                i = 2;
            }

            if (string.Compare(displayValue.ToUpper(), LangObject.getString(LangID, "SDE_INVALID").ToUpper(), true) == 0)
            {
                i = -1;
            }

            if (string.Compare(displayValue.ToUpper(), LangObject.getString(LangID, "SDE_OTHER").ToUpper(), true) == 0)
            {
                i = 5;
            }

            return i.ToString();
        }

        protected string DefaultStringBinder(object container, string key)
        {
            // ToString on a DBNull value gives an empty string, so database nulls take the blank
            // branch. A missing key throws from DataBinder.Eval.
            string item = DataBinder.Eval(container, key).ToString();
            if (item == null || item.Trim().Length == 0) item = LangObject.getString(LangID, "SDE_UNKNOWN");
                        return SecurityCommon.HttpUtilityHtmlEncode(item);
         }

        protected string FirmwarePatchStringBinder(object container, string key)
        {
            string item = DataBinder.Eval(container, key).ToString();
            if (item == null || item.Trim().Length == 0)
            {
                item = GlobalSettings.getInstance().LangObject.getString(LangID, "SDE_UNKNOWN");
            }
            else if (item.ToLower().Equals("no patches installed"))
            {
                item = GlobalSettings.getInstance().LangObject.getString(LangID, "SDE_NO_PATCHES_INSTALLED");
            }
            else if (item.ToLower().Equals("na"))
            {
                item = GlobalSettings.getInstance().LangObject.getString(LangID, "NA");
            }
            // Localized strings listed in StringswithEuropeanChars are returned without HTML
            // encoding, so their accented characters are not turned into entities. Every other
            // value is encoded.
            if (StringswithEuropeanChars.AsQueryable().Contains(item))
                return item;
            return SecurityCommon.HttpUtilityHtmlEncode(item);
        }

        protected string AndroidFirmwareBinder(object container, string key)
        {
            string item = DataBinder.Eval(container, key).ToString();
            if (item == null || item.Trim().Length == 0)
            {
                item = "";
            }

            return SecurityCommon.HttpUtilityHtmlEncode(item);
        }


        protected string FirmwareComplianceBinder(object container, string key)
        {
            string item = DataBinder.Eval(container, key).ToString();
            if (item == null || item.Trim().Length == 0)
            {
                item = "";
            }
            else
            {
              item = item + "%";
            }

            return SecurityCommon.HttpUtilityHtmlEncode(item);
        }

        protected string PolicyComplianceBinder(object container, string key)
        {
            string item = DataBinder.Eval(container, key).ToString();
            // A value of -1 is treated as "no compliance value" and shown blank, as a null or
            // blank value is. Any other value gets a percent sign, e.g. "75" becomes "75%".
            if (string.IsNullOrWhiteSpace(item) || item == "-1")
            {
                item = "";
            }
            else
            {
                item = item + "%";
            }

            return SecurityCommon.HttpUtilityHtmlEncode(item);
        }

        protected string LastEditedByBinder(object container, string key)
        {
            string item = DataBinder.Eval(container, key).ToString();
            // "-" is looked up as a language key here, not used as a literal, unlike
            // AllowNULLStringBinder.
            if (item == null || item.Trim().Length == 0) item = LangObject.getString(LangID, "-");
                        return SecurityCommon.HttpUtilityHtmlEncode(item);
        }
        protected string DocumentTypeNameBinder(object container, string nameKey, string systemTypeKey)
        {
            string item = DataBinder.Eval(container, nameKey).ToString();
            // The system flag column must be a non-null bool, or the cast throws. For system types
            // the stored name is itself a language key and is translated.
            bool system = (bool)DataBinder.Eval(container, systemTypeKey);
            if (item == null || item.Trim().Length == 0)
                item = LangObject.getString(LangID, "SDE_UNKNOWN");
            else if (system) item = LangObject.getString(LangID, item);
                        return SecurityCommon.HttpUtilityHtmlEncode(item);
        }

        protected string AllowNULLStringBinder(object container, string key)
        {
            string item = DataBinder.Eval(container, key).ToString();
            if (item == null || item.Trim().Length == 0) item = "-";
                        return SecurityCommon.HttpUtilityHtmlEncode(item);
        }

        protected string DescriptionStringBinder(object container, string key)
        {
            string item = DataBinder.Eval(container, key).ToString();
            // The blank check is absent here, so an empty description stays empty and is not
            // replaced with the unknown text.
            if (item == null) item = LangObject.getString(LangID, "SDE_UNKNOWN");
                        return SecurityCommon.HttpUtilityHtmlEncode(item);
        }

        protected string DocumentTypeTypeBinder(object container, string key)
        {
            string docType = LangObject.getString(LangID, "SDE_CUSTOM");
            if ((bool)DataBinder.Eval(container, key)) docType = LangObject.getString(LangID, "SDE_SYSTEM");
                        return SecurityCommon.HttpUtilityHtmlEncode(docType);
        }

        protected string AccountingStateBinder(object container, string key)
        {
            int accountingState = Convert.ToInt32(DataBinder.Eval(container, key));
            // The row must also contain p_printerID. The state code is cast straight to
            // eServiceDetailStatus with no range check.
            int printerId = Convert.ToInt32(DataBinder.Eval(container, "p_printerID"));
            string displayString = DbaUtil.GetDisplayStringForAccountingState((eServiceDetailStatus)accountingState, (LanguageDictionary)LangObject, LangID);
            return SecurityCommon.HttpUtilityHtmlEncode(DbaUtil.GetDisplayStringForAccountingStateMore(displayString, (LanguageDictionary)LangObject, LangID, printerId));
        }

        protected string DiscoveryProtocolBinder(object container, string key)
        {
            // Any value that cannot be converted falls back to protocol 1. A DBNull value converts
            // to 0 rather than throwing, so it does not reach this fallback.
            int discPro = 1;
            try
            {
                discPro = Convert.ToInt32(DataBinder.Eval(container, key));
            }
            catch (ArgumentException)
            {
                discPro = 1;
            }
            catch (FormatException)
            {
                discPro = 1;
            }
            catch (InvalidCastException)
            {
                discPro = 1;
            }
            catch (OverflowException)
            {
                discPro = 1;
            }
            return SecurityCommon.HttpUtilityHtmlEncode(CWWLib.Common.getDiscoveryProtocolString(discPro, (LanguageDictionary)LangObject, LangID));
        }

        protected string IPAddressSourceBinder(object container, string key)
        {
            // Unconvertible values fall back to -1. DBNull converts to 0, which is a different
            // code from -1.
            int IPAddrResMethod = -1;
            try
            {
                IPAddrResMethod = Convert.ToInt32(DataBinder.Eval(container, key));
            }
            catch (ArgumentException)
            {
                IPAddrResMethod = -1;
            }
            catch (FormatException)
            {
                IPAddrResMethod = -1;
            }
            catch (InvalidCastException)
            {
                IPAddrResMethod = -1;
            }
            catch (OverflowException)
            {
                IPAddrResMethod = -1;
            }

            return SecurityCommon.HttpUtilityHtmlEncode(Common.getIPSourceString(IPAddrResMethod, (LanguageDictionary)LangObject, LangID));
        }

        protected string getReportViewImage(int reportType)
        {
            string reportViewImage = null;
            reportViewImage = "~/images/status_eye_view.gif";
            return Page.ResolveUrl(reportViewImage);
        }

        protected bool getReportIsViewable(int reportType)
        {
            return true;
        }
        protected bool getWebPageIsViewable(int printerID)
        {
            // Defaults to LocalDevice, so an unknown printer ID, where no row is read, returns
            // false.
            PrinterType printerType = PrinterType.LocalPrinter;
            string ipAddress = "";
            bool isWebEnabled = false;
            DeviceDB dDB = new DeviceDB(GS.Dsn);
            int webEnabled = 0;
            int sslPort = 0;
            using (IDataReader idr = dDB.getDeviceByPrinterID(printerID))
            {
                if (idr.Read())
                {
                    ipAddress = getDBString(idr, "p_ipAddress");
                    printerType = (PrinterType)getDBInt32(idr, "p_type");
                    webEnabled = Convert.ToInt32(idr["p_webenabled"]);
                    sslPort = Common.getDBInt32(idr, "p2_sslEnabled");
                }
            }
            // The web page counts as reachable when either the HTTP flag or the SSL flag is
            // positive.
            if (webEnabled < 1 && sslPort < 1)
            {
                isWebEnabled = false;
            }
            else
            {
                isWebEnabled = true;
            }

            // IoT, RPCS and local devices never get a web link, whatever their address or port
            // settings.
            if (printerType == PrinterType.IoTDevice || printerType == PrinterType.RPCS || printerType == PrinterType.LocalPrinter) { return false; }
            // The non-short-circuit & operator is used on two bools. The result is the same as
            // with &&.
            return (ipAddress.Length > 0) & isWebEnabled;
        }

        /// <summary>
        /// Determines if the remote console link should be enabled, which will then popup the remote console.
        /// </summary>
        /// <param name="printerID">The printer whose device info will be retrieved from the database.</param>
        /// <returns></returns>
        protected bool getRemoteConsoleIsViewable(int printerID)
        {
            PrinterType printerType = PrinterType.LocalPrinter;
            string ipAddress = "";
            bool isWebEnabled = false;
            DeviceDB dDB = new DeviceDB(GS.Dsn);
            int webEnabled = 0;
            int sslPort = 0;
            int remote_console_value = 0;

            using (IDataReader idr = dDB.getDeviceByPrinterID(printerID))
            {
                if (idr.Read())
                {
                    ipAddress = getDBString(idr, "p_ipAddress");
                    printerType = (PrinterType)getDBInt32(idr, "p_type");
                    webEnabled = Convert.ToInt32(idr["p_webenabled"]);
                    sslPort = Common.getDBInt32(idr, "p2_sslEnabled");
                    remote_console_value = Common.getDBInt32(idr, "p2_RemoteConsolePanelValue");
                }
            }
            //if both the 80 port and the 443 port are false, false.
            if (webEnabled < 1 && sslPort < 1)
            {
                isWebEnabled = false;
            }
            else
            {
                isWebEnabled = true;
            }
            // The remote console panel value is tested together with the device type, before any
            // address or port check. A value of 0 therefore hides the link even when the web ports
            // are open.
            if (printerType == PrinterType.IoTDevice || printerType == PrinterType.RPCS || printerType == PrinterType.LocalPrinter || remote_console_value < 1) { return false; }
            return (ipAddress.Length > 0) & isWebEnabled;
        }

        protected string UpgradeStatusBinder(object container, string key)
        {
            string status = LangObject.getString(LangID, "SDE_UNKNOWN");
            // A conversion failure is logged and leaves filter at -1. Like any other unlisted
            // status, -1 shows the error text, not the unknown text set above.
            int filter = -1;
            try
            {
                filter = Convert.ToInt32(DataBinder.Eval(container, key));
            }
            catch (ArgumentNullException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (OverflowException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }

            switch ((FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus)filter)
            {
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Pending:
                    status = LangObject.getStringByEnumName(LangID, "SDE_PENDING");
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Running:
                    status = LangObject.getStringByEnumName(LangID, "SDE_RUNNING");
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Completed:
                    status = LangObject.getStringByEnumName(LangID, "SDE_COMPLETED");
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Stopped:
                    status = LangObject.getStringByEnumName(LangID, "SDE_STOPPED1");
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Verifying:
                    status = LangObject.getStringByEnumName(LangID, "SDE_VERIFYING");
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.CompletedWithWarnings:
                    status = LangObject.getStringByEnumName(LangID, "SDE_COMPLETED_WARNINGS");
                    break;
                default:
                    status = LangObject.getStringByEnumName(LangID, "SDE_ERROR");
                    break;
            }

            return status;
        }

        protected string DateBinder(object container, string key)
        {
            object obj = DataBinder.Eval(container, key);
            string dt = "-";
            if (obj is DateTime)
            {
                DateTime DVal = (DateTime)obj;
                // Years up to and including 1900 are treated as empty placeholder dates and shown
                // as "-". Non-DateTime values, including DBNull, are also shown as "-".
                if (DVal.Year > 1900) dt = DVal.ToString("g");
            }
                        return SecurityCommon.HttpUtilityHtmlEncode(dt);
        }

        protected string DocumentTypeDateLastEditedBinder(object container, string dateKey, string systemTypeKey)
        {
            string dt = "-";
            // Only custom document types show their last-edited date. System types always show
            // "-".
            if (!(bool)DataBinder.Eval(container, systemTypeKey)) dt = DateBinder(container, dateKey);
            return dt;
        }

        protected string UpgradeStatusDateBinder(object container, string key, string status)
        {
            DateTime lastRun;
            string lastRunString = "-";
            try
            {
                object obj = DataBinder.Eval(container, key);
                if (!(obj is DateTime))
                {
                    return "-";
                }
                lastRun = (DateTime)obj;
            }
            catch (ArgumentException)
            {
                return lastRunString;
            }
            catch (InvalidCastException)
            {
                return lastRunString;
            }

            // Both the SQL minimum date and any year-1900 date are treated as "never run" and
            // shown as "-". Only a real run time is formatted, using the full "G" pattern with
            // seconds.
            if (SqlDateTime.MinValue != lastRun && lastRun.Year != 1900)
            {
                lastRunString = lastRun.ToString("G");
            }

            try
            {
                // The status column is only converted here and the result is discarded. Its one
                // effect is to log a bad or missing status value. The returned text depends on the
                // date alone.
                int filter = Convert.ToInt32(DataBinder.Eval(container, status));

            }
            catch (ArgumentNullException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (OverflowException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }

            return lastRunString;
        }

        protected string UpgradeAttachmentBinder(object container, string filename, string file_id)
        {
            string retString = "";
            try
            {
                string fileTitle = Convert.ToString(DataBinder.Eval(container, filename));
                int fileId = Convert.ToInt32(DataBinder.Eval(container, file_id));
                PrinterUpgradeFileDB db = new PrinterUpgradeFileDB(Dsn);
                string filePath = db.getPathById(fileId);
                // like japan_xrus-06_240_n_v1.7.9.dld.
                string f = filePath.Substring(filePath.LastIndexOf("\\") + 1);
                // The download name is built as file name, underscore, title, e.g. "fw.dld" and
                // "notes.pdf" give "~/upgrades/fw.dld_notes.pdf". The Android and clone binders
                // use a "/Attachment/" folder instead, so the two naming schemes are not
                // interchangeable.
                string fName = "~/upgrades/" + f + "_" + fileTitle;

                retString = "~/XDMDownLoader.aspx?fileName=" + fName;
            }
            catch (SqlException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ArgumentNullException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (NotSupportedException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (TargetInvocationException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (MethodAccessException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidComObjectException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (MissingMethodException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (COMException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (TypeLoadException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (OverflowException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            // When any of the listed exceptions is caught, the method returns an empty string,
            // which the grid renders as no link.
            return retString;
        }

        protected string UpgradeAndroidAttachmentBinder(object container, string filename, string file_id)
        {
            string retString = "";
            try
            {
                string fileTitle = Convert.ToString(DataBinder.Eval(container, filename));
                int fileId = Convert.ToInt32(DataBinder.Eval(container, file_id));
                CWWLib.AndroidUpgrade.UpgradeAndroidFile upgradeAndroid = new CWWLib.AndroidUpgrade.UpgradeAndroidFile(new CWWLib.GlobalSettings());
                Entities.UpgradeAndroidFileData upgradeAndroidFileData = new Entities.UpgradeAndroidFileData();
                upgradeAndroidFileData = upgradeAndroid.GetUpgradeAndroidFileData(fileId);
                string filePath = upgradeAndroidFileData.AupFilepath;
                // Path.GetFileName splits on either slash. A null AupFilepath gives null and an
                // empty title segment rather than an exception.
                string f = System.IO.Path.GetFileName(filePath);
                // Like A442_221_n_v1.19.0.aup
                string fName = "~/upgrades/Android/" + f + "/Attachment/" + fileTitle;

                retString = "~/XDMDownLoader.aspx?fileName=" + fName;
            }
            catch (SqlException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ArgumentNullException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (NotSupportedException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (TargetInvocationException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (MethodAccessException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidComObjectException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (MissingMethodException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (COMException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (TypeLoadException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (OverflowException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            return retString;
        }

        protected string PrinterCloneAttachmentBinder(object container, string filename, string file_id)
        {
            string retString = "";
            try
            {
                string fileTitle = Convert.ToString(DataBinder.Eval(container, filename));
                int fileId = Convert.ToInt32(DataBinder.Eval(container, file_id));
                PrinterCloneFileDB db = new PrinterCloneFileDB(Dsn);
                string filePath = db.getPathById(fileId);
                // like PatchWorkForClone.FPF.
                string f = filePath.Substring(filePath.LastIndexOf("\\") + 1);
                string fName = "~/upgrades/Clone/" + f + "/Attachment/" + fileTitle;

                retString = "~/XDMDownLoader.aspx?fileName=" + fName;
            }
            catch (SqlException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ArgumentNullException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (NotSupportedException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (TargetInvocationException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (MethodAccessException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidComObjectException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (MissingMethodException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (COMException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (TypeLoadException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (OverflowException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            return retString;
        }

        protected string GetStatusTaskIcon(object container, string key)
        {
            return ConfigSetTask.GetStatusIcon(Convert.ToInt32(DataBinder.Eval(container, key)));
        }

        protected string GetStatusTaskName(object container, string key)
        {
            return ConfigSetTask.GetStatusStringEnum(Convert.ToInt32(DataBinder.Eval(container, key)));
        }

        protected string GetStatusTask(object container, string key)
        {
            return ConfigSetTask.GetStatusIcon(Convert.ToInt32(DataBinder.Eval(container, key)));
        }
        protected string taskStatusIconBinder(object container, string key)
        {
            string image = "";

            // An unboxing cast, so the column must hold a boxed TaskStatus or its exact underlying
            // type. Any other boxed type throws InvalidCastException. CompletedWithWarnings falls
            // through to the fault icon.
            switch ((FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus)DataBinder.Eval(container, key))
            {
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Completed:
                    image = "icon_Okay.gif";
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Pending:
                    image = "icon_Pending.gif";
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Stopped:
                    image = "icon_Stopped.gif";
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Running:
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Verifying:
                    image = "icon_Gear.gif";
                    break;
                default:
                    image = "icon_Fault.gif";
                    break;
            }

            return image;
        }

        protected string ChargebackCodeFieldsBinder(object container)
        {
            StringBuilder sb = new StringBuilder();
            return sb.ToString();
        }
        protected bool showTaskIndicatorBinder(object container, string key)
        {
            bool result = false;
            // The same unboxing rule applies. This binder and showTaskImageBinder are exact
            // opposites, so exactly one of the spinner and the status image is shown.
            FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus uStatus = (FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus)DataBinder.Eval(container, key);
            if (uStatus == FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Running || uStatus == FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Verifying)
                result = true;
            return result;
        }

        protected bool showTaskImageBinder(object container, string key)
        {
            bool result = true;
            FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus uStatus = (FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus)DataBinder.Eval(container, key);
            if (uStatus == FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Running || uStatus == FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Verifying)
                result = false;
            return result;
        }

        protected string RuleSubmissionTimeBinder(object container)
        {
            string value = "-";
            // DBNull marks an unset rule field, which is shown as "-" and not converted.
            if (!(DataBinder.Eval(container, "AllowSpecifiedSubmissionTimes") is System.DBNull))
            {
                value = PrintControlRule.GetSubmissionTimeDisplayString(Convert.ToBoolean(DataBinder.Eval(container, "AllowSpecifiedSubmissionTimes")), (LanguageDictionary)LangObject, LangID);
            }
            return value;
        }

        protected string RuleDocumentTypesBinder(object container)
        {
            string value = "-";
            if (!(DataBinder.Eval(container, "AllowSpecifiedDocumentTypes") is System.DBNull))
            {
                value = PrintControlRule.GetDocumentTypesDisplayString(Convert.ToBoolean(DataBinder.Eval(container, "AllowSpecifiedDocumentTypes")), (LanguageDictionary)LangObject, LangID);
            }
            return value;
        }

        protected string RuleCustomerGroupsBinder(object container)
        {
            string value = "-";
            if (!(DataBinder.Eval(container, "AllowSpecifiedCustomerGroups") is System.DBNull))
            {
                value = PrintControlRule.GetCustomerGroupDisplayString(Convert.ToBoolean(DataBinder.Eval(container, "AllowSpecifiedCustomerGroups")), (LanguageDictionary)LangObject, LangID);
            }
            return value;
        }

        protected string RuleBehaviorBinder(object container)
        {
            string value = "-";
            if (!(DataBinder.Eval(container, "BehaviorType") is System.DBNull))
            {
                value = TableControlUtils.RuleBehaviorConvert(DataBinder.Eval(container, "BehaviorType").ToString());
                value = getString(value);
            }
            return value;
        }

        protected string PrintControlRuleChargebackPriceSavingsBinder(object container)
        {
            string value = "-";
            if (!(DataBinder.Eval(container, "ChargebackPriceSavingsCheckPercentage") is System.DBNull) &&
                !(DataBinder.Eval(container, "ChargebackPriceSavingsAbsoluteDifference") is System.DBNull) &&
                !(DataBinder.Eval(container, "ChargebackPriceSavingsPercentDifference") is System.DBNull))
            {
                bool checkPercentage = Convert.ToBoolean(DataBinder.Eval(container, "ChargebackPriceSavingsCheckPercentage"));
                // The price difference is always shown with five decimal places, e.g. 1.5 gives
                // CurrencyString + "1.50000". The percentage is appended only when CheckPercentage
                // is true, yet all three columns must be non-null for anything other than "-" to
                // appear.
                value = (PrintControlRule.CurrencyString + Convert.ToDouble(DataBinder.Eval(container, "ChargebackPriceSavingsAbsoluteDifference")).ToString("0.00000"));
                if (checkPercentage)
                {
                    value = value + " & " + DataBinder.Eval(container, "ChargebackPriceSavingsPercentDifference") + "%";
                }
            }
            return value;
        }

        protected string SidesBinder(object container)
        {
            string value = "-";
            string xslName = "";
            // The column name depends on the grid mode. In any other mode xslName stays empty and
            // DataBinder.Eval throws on the empty expression.
            if (Mode == GridModes.ConfigSetRulesMode)
            {
                xslName = "OneSided";
            }
            else if (Mode == GridModes.ConfigSetDetailTasksMode)
            {
                xslName = "OneSidedSelected";
            }
            if (!(DataBinder.Eval(container, xslName) is System.DBNull))
            {
                // True means one-sided. A DBNull value leaves "-".
                if (Convert.ToBoolean(DataBinder.Eval(container, xslName)))
                {
                    value = getString("SDE_1_SIDED");
                }
                else
                {
                    value = getString("SDE_2_SIDED");
                }
            }
            return value;
        }
        #endregion

    }
}
