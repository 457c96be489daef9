using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
 
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using Obrefen.CWW.CWWLib.ConfigurationSet.Reports;
using Obrefen.CWW.Discovery.ConfigSet;
using MimeZo.SecurityProvider;
 
namespace Obrefen.CWW.CWWLib
{
    public partial class ReportWriter : Base
    {
        #region HTML Writing Functions

        /// <summary>
        /// Writes the change history data row.
        /// </summary>
        /// <param name="dataRows">The data rows.</param>
        private void WriteHtmlChangeHistoryRow(DataRow[] dataRows)
        {
            objHTMLWriter.WriteLine("<tr><td></td>");
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_DATE")),true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_PROPERTY")),true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_NEW_VALUE")),true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_OLD_VALUE")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_SOURCE")), true));
            objHTMLWriter.WriteLine("</tr>");
            for (int i = 0; i < dataRows.Length; i++)
            {
                // Even rows get a grey background, but the leading empty cell is kept white so the
                // indent column stays plain.
                if (i % 2 == 0)
                    objHTMLWriter.WriteLine("    <tr bgcolor=#DDDDDD valign=top><td bgcolor=#FFFFFF></td>");
                else
                    objHTMLWriter.WriteLine("    <tr valign=top><td></td>");
                objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("Date", dataRows[i],false))));
                // Property and Source are read with a cell value rather than the whole row, the
                // same as in the row-based calls next to them.
                objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("Property", dataRows[i]["Property"],false)))); 
                objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("ValueNew", dataRows[i],false))));
                objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("ValueOld", dataRows[i],false))));
                objHTMLWriter.Write(WrapStringWithTags( fixSpecialChars(getFieldValue("Source", dataRows[i]["ChangeSource"],false))));                
                objHTMLWriter.WriteLine("</tr>");           
            }
        }

        /// <summary>
        /// Writes the user summary location data row.
        /// </summary>
        /// <param name="dataRows">The data rows.</param>
        private void WriteHtmlLocationSummaryRow(DataRow[] dataRows)
        {
            objHTMLWriter.WriteLine("<tr>");
             objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_NETWORK_USER")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_ACCOUNTING_USERID")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_LAST_NAME")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_FIRST_NAME")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_TOTAL_BLACK_PAGES")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_TOTAL_COLOR_PAGES")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_TOTAL_PRINTED_PAGES")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_TOTAL_COPIED_PAGES")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_TOTAL_FAX_PAGES")), true));
            // The two fax columns use the labels SDE_TOTAL_FAX_PAGES and SDE_TOTAL_FAX_PAGES1, to
            // match TotalFaxSent and TotalFaxReceived below.
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_TOTAL_FAX_PAGES1")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_TOTAL_SCAN_PAGES")), true));
            objHTMLWriter.WriteLine("</tr>");

            for (int i = 0; i < dataRows.Length; i++)
            {
                if (i % 2 == 0)
                    objHTMLWriter.WriteLine("    <tr bgcolor=#DDDDDD valign=top>");
                else
                    objHTMLWriter.WriteLine("    <tr valign=top>");
                objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("NetworkUserName", dataRows[i],false))));
                objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("AccountingUserName", dataRows[i],false))));
                objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("LastName", dataRows[i],false))));  
                objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("FirstName", dataRows[i],false))));
                objHTMLWriter.Write(WrapStringWithTags( fixSpecialChars(getFieldValue("blackPages", dataRows[i],false))));
                objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("colorPages", dataRows[i],false)))); 
                objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("TotalPrint", dataRows[i],false))));
                objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("TotalCopy", dataRows[i],false))));
                objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("TotalFaxSent", dataRows[i],false))));
                objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("TotalFaxReceived", dataRows[i],false))));
                objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("TotalScan", dataRows[i],false))));
                objHTMLWriter.WriteLine("</tr>");
            }
        }



        /// <summary>
        /// Writes the HTML IP address row.
        /// </summary>
        /// <param name="row">The row.</param>
        private void WriteHtmlIpAddressRow(DataRow row)
        {
            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_IP_ADDRESS")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_PRINTER_MODEL")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_MANUFACTURER")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_LOCATION")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_DNS_NAME")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_MAC_ADDRESS")), true));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(_LangObject.getString(_LangID, "SDE_SERIAL_NUMBER")), true));   
            objHTMLWriter.WriteLine("</tr>");

            // The second row holds the values in the same order as the labels above.
            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("p_ipAddress", row,false))));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("p_model", row,false))));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("m_manufacturerName", row,false))));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("p_location", row,false))));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("p_dnsName", row,false))));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("p_macAddress", row,false))));
            objHTMLWriter.Write(WrapStringWithTags(fixSpecialChars(getFieldValue("p_serialNumber", row,false)))); 
            objHTMLWriter.WriteLine("</tr>");            
        }

        /// <summary>
        /// Writes the HTML location row.
        /// </summary>
        /// <param name="row">The row.</param>
        private void WriteHtmlLocation(DataRow row)
        {
            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(WrapStringForUserSummaryLocation(fixSpecialChars(_LangObject.getString(_LangID, "SDE_LOCATION")), true));
            objHTMLWriter.Write(WrapStringForUserSummaryLocation(fixSpecialChars(getFieldValue("p_location", row,false)), false));           
            objHTMLWriter.WriteLine("</tr>");
        }

        /// <summary>
        /// Wraps the string with tags.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <returns></returns>
        private string WrapStringWithTags(string field)
        {
            // An empty or null field becomes a non-breaking space, so the cell still renders and
            // the Equals check below always passes.
            string str = "";
            StringBuilder sb = new StringBuilder();
            if (String.IsNullOrEmpty(field))
            {
                field = "&nbsp;";
            }
            // The "\n\r" after the opening tag is whitespace inside the cell and only affects the
            // file layout.
            sb.Append("<td class=data wrap=true width=215>\n\r");
            sb.Append("{0}\r\n</td>");
            if (!field.Equals(String.Empty))
            {
                str = string.Format(sb.ToString(), field);
            }
            return str;
        }
        /// <summary>
        /// Wraps the string with tags.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="bold">if set to <c>true</c> [bold].</param>
        /// <returns></returns>
        private string WrapStringWithTags(string field, bool bold)
        {
            string str = "";
            if (bold)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<td class=data wrap=true width=215>\n\r");
                sb.Append("<b>{0}</b>\r\n</td>");
                // In bold mode an empty field returns an empty string and writes no cell, which
                // shifts the columns in that row; a null field throws.
                if (!field.Equals(String.Empty))
                {
                    str = string.Format(sb.ToString(), field);
                }
            }
            else
            {
                str = WrapStringWithTags(field);
            }
            return str;
        }

        /// <summary>
        /// Wraps the string for user summary location.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="bold">if set to <c>true</c> [bold].</param>
        /// <returns></returns>
        private string WrapStringForUserSummaryLocation(string field, bool bold)
        {
            string str = "";
            StringBuilder sb = new StringBuilder();
            if (bold)
            {
                sb.Append("<td class=data >\n\r");
                sb.Append("<b>{0}</b>\r\n</td>");
                if (!field.Equals(String.Empty))
                {
                    str = string.Format(sb.ToString(), field);
                }
            }
            else
            {
                // colspan=10 lets the location value span the rest of the user-summary table next
                // to its one label cell.
                sb.Append("<td class=data colspan=10>\n\r");
                sb.Append("{0}\r\n</td>");
                if (!field.Equals(String.Empty))
                {
                    str = string.Format(sb.ToString(), field);
                }
            }
            return str;
        }

        /// <summary>
        /// Wraps the string with right align.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="bold">if set to <c>true</c> [bold].</param> 
        /// <returns></returns>
        private string WrapStringWithRightAlign(string field, bool bold)
        {
            string str = "";
            if (bold)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<td class=data align=\"right\" wrap=true width=215>\n\r");
                sb.Append("<b>{0}</b>\r\n</td>");
                if (!field.Equals(String.Empty))
                {
                    str = string.Format(sb.ToString(), field);
                }
            }
            else
            {
                // The non-bold branch always left-aligns, whatever the method name says.
                str = WrapStringWithLeftAlign(field);
            }
            return str;
        }

        /// <summary>
        /// Wraps the string with run column to set the alignment.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="bold">if set to <c>true</c> [bold].</param>
        /// <returns></returns>
        private string WrapStringForLatRunColumn(string field, bool bold)
        {
            string str = "";
            if (bold)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<td class=data align=\"left\" wrap=true>\n\r");
                sb.Append("<b>{0}</b>\r\n</td>");
                if (!field.Equals(String.Empty))
                {
                    str = string.Format(sb.ToString(), field);
                }
            }
            else
            {
                str = WrapStringWithLeftAlign(field);
            }
            return str;
        }
        /// <summary>
        /// Wraps the string with left align.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <returns></returns>
        private string WrapStringWithLeftAlign(string field)
        {
            string str = "";
            StringBuilder sb = new StringBuilder();
            if (String.IsNullOrEmpty(field))
            {
                field = "&nbsp;";
            }
            sb.Append("<td class=data align=\"left\" wrap=true width=215>\n\r");
            sb.Append("{0}\r\n</td>");
            if (!field.Equals(String.Empty))
            {
                str = string.Format(sb.ToString(), field);
            }
            return str;
        }

        /// <summary>
        /// Wraps the string with tags border.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="bold">if set to <c>true</c> [bold].</param>
        /// <returns></returns>
        private string WrapStringWithTagsBorder(string field, bool bold)
        {
            string str = "";
            if (bold)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<td class=dataBorder wrap=true width=215>\n\r");
                sb.Append("<b>{0}</b>\r\n</td>");
                if (!field.Equals(String.Empty))
                {
                    str = string.Format(sb.ToString(), field);
                }
            }
            else
            {
                str = WrapStringWithTagsBorder(field);
            }
            return str;
        }

        /// <summary>
        /// Wraps the string with tags border.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <returns></returns>
        private string WrapStringWithTagsBorder(string field)
        {
            string str = "";
            StringBuilder sb = new StringBuilder();
            if (String.IsNullOrEmpty(field))
            {
                field = "&nbsp;";
            }           
            sb.Append("<td class=dataCentre wrap=true width=215>\n\r");

            sb.Append("{0}\r\n</td>");
            if (!field.Equals(String.Empty))
            {
                str = string.Format(sb.ToString(), field);
            }            
            return str;
        }

        /// <summary>
        /// Wraps the string with tags subheading border.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="bold">if set to <c>true</c> [bold].</param>
        /// <returns></returns>
        private string WrapStringWithTagsSubheadingFillBorder(string field, bool bold)
        {
            string str = "";
            if (bold)
            {
                StringBuilder sb = new StringBuilder();
                // This bold subheading spans two columns. The non-bold form falls back to a single
                // centred bordered cell.
                sb.Append("<td class=dataBorderLeft wrap=true width=415 bgcolor=#DDDDDD  colspan=2>\n\r");
                sb.Append("<b>{0}</b>\r\n</td>");
                if (!field.Equals(String.Empty))
                {
                    str = string.Format(sb.ToString(), field);
                }
            }
            else
            {
                str = WrapStringWithTagsBorder(field);
            }
            return str;
        }

        private string WrapStringWithTagsBackgroundFill(string field, bool bold, string colorCode)
        {
            string str = "";
            if (bold)
            {
                StringBuilder sb = new StringBuilder();
                // colorCode is put into the attribute without quoting, so it must contain no
                // spaces.
                sb.Append("<td class=dataBorderLeft wrap=true width=415 bgcolor="+colorCode+" colspan=2>\n\r");
                sb.Append("<b>{0}</b>\r\n</td>");
                if (!field.Equals(String.Empty))
                {
                    str = string.Format(sb.ToString(), field);
                }
            }
            else
            {
                str = WrapStringWithTagsBorder(field);
            }
            return str;
        }

        /// <summary>
        /// Wraps the string with tags and columnspan
        /// </summary>
        private string WrapStringHeaderWithTagsColumnSpan(string field, bool bold, string colorCode)
        {
            string str = "";
            if (bold)
            {
                StringBuilder sb = new StringBuilder();
                // A bold header spans four columns, 940 wide.
                sb.Append("<td class=dataBorderLeft width=940 wrap=true bgcolor=" + colorCode + " colspan=4>\n\r");
                sb.Append("<b>{0}</b>\r\n</td>");
                if (!field.Equals(String.Empty))
                {
                    str = string.Format(sb.ToString(), field);
                }
            }
            else
            {
                str = WrapStringWithTagsBorder(field);
            }
            return str;
        }
        /// <summary>
        /// Wraps the string with tags subheading border.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <returns></returns>
        private string WrapStringWithTagsSubheadingBorder(string field)
        {
            string str = "";
            StringBuilder sb = new StringBuilder();
            if (String.IsNullOrEmpty(field))
            {
                field = "&nbsp;";
            }
            sb.Append("<td class=dataLeft wrap=true width=415>\n\r");
            sb.Append("{0}\r\n</td>");
            if (!field.Equals(String.Empty))
            {
                str = string.Format(sb.ToString(), field);
            }
            return str;
        }


        private string WrapStringWithColumnSpanOne(string field)
        {
            string str = "";
            StringBuilder sb = new StringBuilder();
            if (String.IsNullOrEmpty(field))
            {
                field = "&nbsp;";
            }
            sb.Append("<td class=dataLeft wrap=true width=430 colspan=1>\n\r");
            sb.Append("{0}\r\n</td>");
            if (!field.Equals(String.Empty))
            {
                str = string.Format(sb.ToString(), field);
            }
            return str;
        }

        private string WrapStringWithColumnSpanThree(string field)
        {
            string str = "";
            StringBuilder sb = new StringBuilder();
            if (String.IsNullOrEmpty(field))
            {
                field = "&nbsp;";
            }
            sb.Append("<td class=dataLeft wrap=true width=450 colspan=3>\n\r");
            sb.Append("{0}\r\n</td>");
            if (!field.Equals(String.Empty))
            {
                str = string.Format(sb.ToString(), field);
            }
            return str;
        }
        /// <summary>
        /// Wraps the string with tags col span.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <returns></returns>
        private string WrapStringWithTagsColSpan(string field)
        {
            string str = "";
            StringBuilder sb = new StringBuilder();
            if (String.IsNullOrEmpty(field))
            {
                field = "&nbsp;";
            }
            sb.Append("<td class=dataLeft wrap=true width=207>\n\r");
            sb.Append("{0}\r\n</td>");
            if (!field.Equals(String.Empty))
            {
                str = string.Format(sb.ToString(), field);
            }
            return str;
        }
        #endregion

        /// <summary>
        /// Writes the HTML configuration task.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="reportObj">The report obj.</param>
        /// <param name="comm">The comm.</param>
        /// <returns></returns>
        public ReportError WriteHtmlConfigTask(string fileName, AuditCheckTaskReport reportObj, CommunicationSystem comm, DateTime d_startDate, DateTime d_endDate, Boolean b_allRecords, Boolean b_latestRecord)
        {

            // An empty name is rejected with the same exception type as null.
            if (fileName == null || fileName.Length == 0)
            {
                throw new ArgumentNullException("fileName must be specified");
            }
            // The path must pass SecurityCommon.ValidatePath before any file is created.
            if (!SecurityCommon.ValidatePath(fileName))
                throw new Exception("WriteHtmlConfigTask: Attempt to write to unsafe path: " + fileName);
            // The HTML report uses "&nbsp" as its null placeholder; the CSV writer strips this
            // exact string back to empty.
            nullString = "&nbsp";
            try
            {
                // The file encoding follows the selected language and falls back to UTF-16
                // (Encoding.Unicode).
                Encoding enc = GetEncodingForSelectedLang(_LangID, Encoding.Unicode);
                objHTMLWriter = new StreamWriter(fileName, false, enc);
            }
            catch (IOException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
                return ReportError.CouldNotOverwriteFile;
            }
            catch (ArgumentOutOfRangeException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
                return ReportError.CouldNotOverwriteFile;
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
                return ReportError.CouldNotOverwriteFile;
            }
            catch (NotSupportedException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
                return ReportError.CouldNotOverwriteFile;
            }
            // Open failures are logged and returned as CouldNotOverwriteFile, so the writes below
            // only run once the stream has been created.
            WriteHTMLHeader();
            objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=1 style=\"border: 1px Solid Black; width:100%\"; border-collapse:collapse;>");
            bool noDataFound = true;
            ReportDB rptDB = new ReportDB(GS.Dsn);
            foreach (int tid in reportObj.TaskIDs)
            {
                string configSetTaskID = "";
                string printerID = "";
                // ok, now for this particular configuration set, lets find the printers used in the configuration set.
                string resultType = "0,1,2,3,4";
                ConfigSetTask cst = new ConfigSetTask(tid, comm);
                if (cst.cst_isPolicy)
                {
                    // Policy runs that do not start from the report UI always report only the
                    // latest record, whatever the caller passed in.
                    if (!reportObj.fromReportUI)
                    {
                        b_allRecords = false;
                        b_latestRecord = true;
                    }
                    resultType = cst.cst_resultTypeInclusion;                    
                    // For default policies whose name holds a space, only the part before the
                    // first space is looked up as a language key, and the rest is appended as it
                    // is. For example, "KEY Category" becomes the localized KEY followed by "
                    // Category".
                    if (cst.cst_DefaultType == 1 && cst.cst_name.Contains(" "))
                    {//Label for default Policy is set here.
                        string policyName = cst.cst_name.Substring(0, cst.cst_name.IndexOf(' '));
                        string policyCategory = cst.cst_name.Substring(cst.cst_name.IndexOf(' ') + 1);
                        cst.cst_name = _LangObject.getString(_LangID, policyName) +" "+ policyCategory;
                    }
                    else
                        cst.cst_name = cst.cst_DefaultType == 1 ? _LangObject.getString(_LangID, cst.cst_name) : cst.cst_name;
                    string resultTypeSelected = cst.cst_resultTypeInclusion;
                    if (resultTypeSelected !=null && resultTypeSelected.Length > 0)
                    {
                        string[] resultArray = resultTypeSelected.Split(',');
                        List<string> resultList = new List<string>();
                        foreach (string result in resultArray)
                        {                            
                            // Each selected inclusion code is mapped to a group of stored result
                            // values: an entry containing "3" selects 0 and 1, one containing "2"
                            // selects 2 and 4, and one containing "1" selects 3. The checks run in
                            // this order, so an entry such as "13" matches "3" first and maps to
                            // "0,1" only.
                            if (result.Contains("3"))//Resultarray 0,1
                                resultList.Add("0,1");
                            else if (result.Contains("2"))//Resultarray 2,4
                                resultList.Add("2,4");
                            else if (result.Contains("1"))//Resultarray 3
                                resultList.Add("3");                            
                        }
                        // For example, a policy inclusion of "3,1" becomes "0,1,3". If no entry
                        // matches, the result is an empty string, which replaces the default
                        // "0,1,2,3,4".
                        resultType = string.Join(",", resultList.ToArray());
                    }
                }
                if (cst.cst_type == 4)//Type is Reboot
                {
                    // Task type 4 (reboot) reads from a separate reboot-results query that takes
                    // no language ID.
                    _dt = rptDB.GetConfigSetTaskRebootResults(tid, d_startDate, d_endDate, b_allRecords, b_latestRecord, resultType).Tables[0];
                }
                else
                {
                    _dt = rptDB.getConfigSetTaskResults(tid, d_startDate, d_endDate, b_allRecords, b_latestRecord, resultType, _LangID).Tables[0];
                }
                    
                // Tasks with no result rows write nothing.
                if (_dt.Rows.Count == 0)
                { 
                }
                else if (_dt.Rows.Count > 0)
                {
                    string configSetName = string.Empty;
                    if (cst.cst_isPolicy)
                        configSetName = ConfigSetManager.GetConfigSetIDs(cst.cst_id);
                    else
                      configSetName =  ConfigSetManager.GetNameByID(cst.cst_configSetID);
                    List<string> pid = new List<string>();
                    
                    foreach (DataRow dr in _dt.Rows)
                    {                        
                        ProcessResults(dr);
                        // Rows are expected to be grouped by ConfigSetTaskID, so a details block
                        // is written each time the ID changes from the previous row, not once per
                        // distinct ID.
                        if (configSetTaskID.CompareTo(dr["ConfigSetTaskID"].ToString()) != 0)
                        {                                                
                            configSetTaskID = dr["ConfigSetTaskID"].ToString();
                            WriteConfigSetDetails(dr, cst.cst_name, configSetName, cst.StartTime,cst.cst_isPolicy);
                        }
                        printerID = dr["PrinterID"].ToString();
                        // A printer is written only the first time it appears. The filter then
                        // collects all of its rows from the table, so its rows do not need to be
                        // next to each other.
                        if (!pid.Contains(printerID))
                        {
                            // Single quotes are doubled so that a printer ID containing a quote
                            // stays a valid DataTable filter literal.
                            string filter = string.Format("[PrinterID] = '{0}'", printerID.Replace("'", "''"));
                            // noDataFound stays true only while no printer has passed the
                            // device-type filter in WriteConfigSetPrinter.
                            noDataFound &= !WriteConfigSetPrinter(reportObj.Settings, this._dt.Select(filter));
                            pid.Add(printerID);
                        }
                    }                                       
                }              
            }

            // The no-data message appears only when no printer from any task was written.
            if (noDataFound)
            {
                objHTMLWriter.WriteLine("<br><span class=\"title\">" + _LangObject.getString(_LangID, "SDE_NO_DATA_FOUND") +
                                        "<br>");
            }
            objHTMLWriter.WriteLine("</table>");
            objHTMLWriter.WriteLine("</body></html>");
            objHTMLWriter.Close();
            return ReportError.OK;
        }

        /// <summary>
        /// Writes the CSV file with result information
        /// </summary>
        /// <param name="configtask">Contains the Configuration name</param>
        /// <param name="configset">Contains the Configuaration Policy Name</param>       
        /// <param name="settings">Contains the  ReportAuditCheck</param>
        /// <param name="dataRows">Contains the DataRows with the Result information for  a Configuration Policy</param>
        private void WriteConfigSetPrinterCSV(string configtask, string configset, string lastrun,ReportAuditCheck settings, DataRow[] dataRows)
        {
            if (settings == null || dataRows == null || dataRows.Length == 0)
                return;            
            CSTRResult printerResult = GetConfigSetPrinterResult(dataRows);

            // A device is reported only when its combined result matches a device type enabled in
            // the settings. Warning devices are grouped with Failed under FailedDevices.
            if ((printerResult == CSTRResult.Passed && settings.PassedDevices) ||
                ((printerResult == CSTRResult.Failed || printerResult == CSTRResult.Warning) && settings.FailedDevices) ||
                (printerResult == CSTRResult.NoComm && settings.NoCommDevices))
            {
                DataRow[] dataRows2 = ConfigSetTaskFilterData(printerResult,settings, dataRows);
                if (dataRows2.Length != 0)
                {                                       
                    // The printer columns always come from the first row, because all rows in the
                    // group belong to one printer.
                    WriteConfigSetDataCSV(configtask,configset, lastrun, dataRows[0], dataRows2, printerResult);
                }
            }
        }

        private bool WriteConfigSetPrinter(ReportAuditCheck settings, DataRow[] dataRows)
        {
            if (settings == null || dataRows == null || dataRows.Length == 0)
                return false;
            
            CSTRResult printerResult = GetConfigSetPrinterResult(dataRows);

            if ((printerResult == CSTRResult.Passed && settings.PassedDevices) ||
                ((printerResult == CSTRResult.Failed || printerResult == CSTRResult.Warning) && settings.FailedDevices) ||
                (printerResult == CSTRResult.NoComm && settings.NoCommDevices))
            {
                // The heading is written even when the setting-level filter leaves no rows, so a
                // selected device always appears; the caller counts it as data either way.
                WriteConfigSetPrinterHeading(printerResult, dataRows[0]);
                DataRow[] dataRows2 = ConfigSetTaskFilterData(printerResult, settings, dataRows);
                if (dataRows2.Length != 0)
                {                   
                    WriteConfigSetData(dataRows2);
                }
                return true;
            }
            return false;
        }
        
        private CSTRResult GetConfigSetPrinterResult(DataRow[] dataRows)
        {
            // The device result comes from the first row only, so every row for one printer is
            // expected to carry the same PrinterResult; a Failed device is downgraded to NoComm
            // only when every one of its rows is a communication failure.
            CSTRResult result = CSTR_Convert((Int32)dataRows[0]["PrinterResult"]);
            if (result == CSTRResult.Failed)
            {
                foreach (DataRow dataRow in dataRows)
                {
                    CSTRResult result2 = GetConfigSetDataRowResult(dataRow);
                    // One setting that failed with working communication is enough to keep the
                    // whole device as Failed, so the loop stops at the first such row.
                    if (result2 != CSTRResult.NoComm)
                        return CSTRResult.Failed;
                }
                return CSTRResult.NoComm;
            }
            else
            {
                return result;
            }
        }

        private CSTRResult GetConfigSetDataRowResult(DataRow dataRow)
        {
            CSTRResult cstrResult = CSTR_Convert((Int32)dataRow["ResultStatus"]);
            if (cstrResult == CSTRResult.Failed)
            {
                SnmpResponse snmpResponse = (SnmpResponse)dataRow["SnmpErrorStatus"];
                CommunicationResponse commResponse = (CommunicationResponse)dataRow["ResponseStatus"];
                // A failed setting counts as NoComm when the SNMP error status is anything but
                // UNDEFINED or the response status is anything but RESP_OK; only a failure with
                // both in their neutral state stays Failed.
                if (snmpResponse != SnmpResponse.UNDEFINED || commResponse != CommunicationResponse.RESP_OK)//If not defined or not communication ok then NoComm
                    return CSTRResult.NoComm;// No reponse from printer                     
                else
                    return CSTRResult.Failed;
            }
            else
            {
                return cstrResult;
            }
        }

        private void WriteConfigSetPrinterHeading(CSTRResult printerResult, DataRow dataRow)
        {
            objHTMLWriter.WriteLine("<table width=\"100%\">");
            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(WrapStringWithRightAlign(fixSpecialChars(_LangObject.getString(_LangID, "SDE_SYSTEM_NAME")), true));
            objHTMLWriter.Write(WrapStringWithLeftAlign(fixSpecialChars(getFieldValue("PrinterName", dataRow,false))));
            objHTMLWriter.Write(WrapStringWithRightAlign(fixSpecialChars(_LangObject.getString(_LangID, "SDE_IP_ADDRESS")), true));
            objHTMLWriter.Write(WrapStringWithLeftAlign(fixSpecialChars(getFieldValue("IPAddress", dataRow,false))));
            objHTMLWriter.Write(WrapStringWithRightAlign(fixSpecialChars(_LangObject.getString(_LangID, "SDE_PRINTER_MODEL")), true));
            objHTMLWriter.Write(WrapStringWithLeftAlign(fixSpecialChars(getFieldValue("PrinterModel", dataRow,false))));
            objHTMLWriter.Write(WrapStringWithRightAlign(fixSpecialChars(_LangObject.getString(_LangID, "SDE_SERIAL_NUMBER")), true));
            objHTMLWriter.Write(WrapStringWithLeftAlign(fixSpecialChars(getFieldValue("PrinterSerialNumber", dataRow,false))));
            objHTMLWriter.Write(WrapStringForLatRunColumn(fixSpecialChars(_LangObject.getString(_LangID, "SDE_RESULT")), true));
            objHTMLWriter.Write(WrapStringWithLeftAlign(fixSpecialChars(CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(CSTRResult).FullName, printerResult.ToString(), LangID, GS))));          
            objHTMLWriter.WriteLine("</tr>");
            objHTMLWriter.WriteLine("</table>");            
        }

        private void WriteConfigSetDataCSV(string configtask, string configset, string lastrun, DataRow dataRow, DataRow[] dataRows, CSTRResult printerResult = CSTRResult.NoComm)
        {
            bool printerInfoSet = true;
            for (int i = 0; i < dataRows.Length; i++)
            {
                StringBuilder stringBuilder = new StringBuilder(); 
                stringBuilder.Append(configtask + ",");                
                // A configuration set name that contains a comma is quoted so it stays a single
                // CSV field. Embedded quotes are not doubled here, unlike in checkFormat.
                if (configset.Trim().Contains (","))
                {
                    stringBuilder.Append("\"" + configset + "\",");                    
                }
                else
                {
                    stringBuilder.Append(configset+",");
                }
                stringBuilder.Append(lastrun + ",");
                stringBuilder.Append(getFieldValue("PrinterName",dataRow,printerInfoSet) +",");
                stringBuilder.Append(getFieldValue("IPAddress", dataRow, printerInfoSet) + ",");
                stringBuilder.Append(getFieldValue("PrinterModel", dataRow, printerInfoSet) + ",");
                stringBuilder.Append(getFieldValue("PrinterSerialNumber", dataRow, printerInfoSet) + ",");
                stringBuilder.Append(getString(getFieldValue("FeatureEnum", dataRows[i], printerInfoSet)) + ",");
                string attempted = getString(getFieldValue("AttemptedValue", dataRows[i], printerInfoSet));
                string index = "";
                // The attempted value is turned into a ":"-prefixed suffix for the setting name.
                // Every colon-separated segment except the last is trimmed and passed through
                // getString, and the last segment is kept trimmed but not looked up. For example,
                // "A : B : 5" becomes ":A':B':5", where A' and B' are the looked-up strings and
                // the leading empty segment stays empty.
                if (attempted != "" && attempted != "&nbsp")
                    index = ":" + attempted;
                if (index.Contains(":"))
                {
                    char[] delimiters = { ':' };
                    string[] individualwords = index.Split(delimiters);
                    string[] wordswithoutTrailingSpaces = new string[individualwords.Count() ];
                    for (int n = 0; n < individualwords.Count(); n++)
                    {
                        wordswithoutTrailingSpaces[n] = individualwords[n].Trim();
                    }
                    string finalstring = wordswithoutTrailingSpaces[wordswithoutTrailingSpaces.Count() - 1];              
                        wordswithoutTrailingSpaces = wordswithoutTrailingSpaces.Take(wordswithoutTrailingSpaces.Count() - 1).ToArray();
                  
                    string[] finalwordarray = new string[wordswithoutTrailingSpaces.Count()]; 
                    for (int n = 0; n < wordswithoutTrailingSpaces.Count(); n++)
                    {
                        finalwordarray[n] = getString(wordswithoutTrailingSpaces[n]);
                    }
                    StringBuilder sb = new StringBuilder();
                    foreach (var word in finalwordarray)
                    {                        
                            sb.Append(word).Append(":");                         
                        
                    }
                    sb.Append(finalstring);
                    index = sb.ToString();
                }
                stringBuilder.Append(checkFormat(getString(getFieldValue("LocalizationEnum", dataRows[i], printerInfoSet))) + index + ",");
                stringBuilder.Append(getFieldValue("TransactionDate", dataRows[i], printerInfoSet) + ",");
                ProcessResults(dataRows[i]);
                string oldValue = getFieldValue("OldValue", dataRows[i], printerInfoSet);
                // The HTML placeholder is cleared so that empty values stay empty in the CSV.
                if (string.Equals("&nbsp", oldValue))
                    oldValue = "";
                string newValue = getFieldValue("NewValue", dataRows[i], printerInfoSet);
                if (string.Equals("&nbsp", newValue))
                    newValue = "";
                // ResponseStatus is parsed by enum name or number, so a value that is neither
                // throws and stops the CSV write.
                string post = TaskResults.GetResponseStatusLangString((CommunicationResponse)Enum.Parse(typeof(CommunicationResponse), getFieldValue("ResponseStatus", dataRows[i], printerInfoSet)));
                String test = GetFeatureResultStatus(getFieldValue("ResultStatus", dataRows[i], printerInfoSet));
                String test2 = "";
                stringBuilder.Append(checkFormat(getString(oldValue)) + ",");
                stringBuilder.Append(checkFormat(getString(newValue)) + ",");                                                
                if ( test == "SDE_PASSED")
                {
                    test2 = getString("SDE_PASSED");
                }
                else
                {
                    // A result other than passed carries its communication status in parentheses,
                    // and the combined text is quoted as one field.
                    if (post != "") test2 = "\"" + getString(test) + "   ( " + getString(post) +" )\"" ; else test2 = getString(test);
                }                                 
                stringBuilder.Append(test2 + ",");
                stringBuilder.Append(checkFormat(getFieldValue("LocalizationEnum", dataRows[i]["SettingPath"], printerInfoSet)));
                objCSVWriter.WriteLine(stringBuilder.ToString());               
            }
        }
        /// <summary>
        /// This follows the CSV rule: a value containing a comma is wrapped in quotes, with inner
        /// quotes doubled. Values without a comma are returned unchanged, even if they contain
        /// quotes or line breaks.
        /// </summary>
        private string checkFormat(string fieldValue)
        {
            if (fieldValue.IndexOf(",") >= 0)
            {
                if (fieldValue.IndexOf("\"") >= 0)
                {
                    fieldValue = fieldValue.Replace("\"", "\"\"");
                }
                fieldValue = "\"" + fieldValue + "\"";
            }

            return fieldValue;
        }

    }
}
