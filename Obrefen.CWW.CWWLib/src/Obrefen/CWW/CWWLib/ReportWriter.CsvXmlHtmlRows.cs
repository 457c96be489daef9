using MimeZo.SecurityProvider;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.Text;

namespace Obrefen.CWW.CWWLib
{
    public partial class ReportWriter : Base
    {
        #region CSV
        private void WriteCSVColNames()
        {
            int i = 0;
            string colName = "";
            StringBuilder sb = new StringBuilder();

            for (i = 0; i < _dt.Columns.Count; i++)
            {
                colName = _dt.Columns[i].ColumnName;
                if (!IsExcludedColumn(colName) && !colName.Equals("j_jobID") && !colName.Equals("c_computersID")
                    && !colName.Equals("q_queueID") && !colName.Equals("EnumName") && !colName.Equals("ChangeSourceData") && !colName.Equals("ColumnEnum") &&
                    !colName.Equals("ChangeSourceSectionEnum") && !colName.Equals("ChangeSourceTypeEnum") && !colName.ToLower().Equals("sysobjectid") && !colName.ToLower().Equals("primkey"))
                {
                    
                    // Commas are removed from header names for the same reason.
                    sb.AppendFormat("{0},", fieldNameTranslation(colName).Replace(",", ""));

                    // Each counted meter column is followed by a difference column. WriteCSVRow
                    // writes a matching value for it.
                    if (colName.IndexOf("pmh_")==0 && colName.IndexOf("Count") > 0 && colName.IndexOf("Unit") == -1)
                    {
                        //pmh_blackMediaExtraLongImpressionsCount
                        sb.AppendFormat("{0},", _LangObject.getString(_LangID, "SDE_DIFFERENCE"));
                    }
                }
            }
            // Strips the trailing comma. At least one column must have been written, otherwise
            // Substring gets a negative length.
            objCSVWriter.WriteLine( sb.ToString().Substring(0,sb.Length-1) );
        }

        private void WriteCSVRow(DataRow row)
        {
            StringBuilder sb = new StringBuilder();

            foreach (DataColumn col in _dt.Columns)
            {
                if (!IsExcludedColumn(col.ColumnName) && !col.ColumnName.Equals("j_jobID") && !col.ColumnName.Equals("c_computersID") && !col.ColumnName.Equals("q_queueID")
                    && !col.ColumnName.Equals("EnumName") && !col.ColumnName.Equals("ChangeSourceData") && !col.ColumnName.Equals("ColumnEnum") &&
                    !col.ColumnName.Equals("ChangeSourceSectionEnum") && !col.ColumnName.Equals("ChangeSourceTypeEnum") && !col.ColumnName.ToLower().Equals("sysobjectid") && !col.ColumnName.ToLower().Equals("primkey"))
                {
                    if (_customProcessingDictionary.ContainsKey(col.ColumnName))
                    {
                        // The handler's output is appended as is, with no comma added, so it must
                        // supply its own trailing separator.
                        sb.Append(_customProcessingDictionary[col.ColumnName].Invoke(row, ReportFormat.CSV));
                    }
                    else
                    {
                        // Commas inside a value are turned into spaces so the value does not split
                        // into extra CSV fields.
                        sb.Append(string.Format("{0},", LangObject.getStringByEnumName(LangID,
                                                                     getFieldValue(col.ColumnName,
                                                                                   row[col], true)).
                                      Replace(',', ' ')));
  
                    }
                }

                // The difference follows its count column, which is always written above: none of
                // the names excluded there (IsExcludedColumn and the rest) starts with pmh_.
                if (col.ColumnName.IndexOf("pmh_") == 0 && 
                    col.ColumnName.IndexOf("Unit") == -1 && 
                    col.ColumnName.IndexOf("Count") != -1)
                {
                    
                    //jg 2014.9.1 need to include difference column over and over since we 
                    //don't limit by printer as was done prior
                    sb.AppendFormat("{0},", GetDifferenceFromLastRow(row, col).ToString());
                }
            }
            // Same trailing-comma removal as the header. It expects at least one cell in the row.
            sb.Remove(sb.Length - 1, 1);//remove comma at end of line. for csv
            objCSVWriter.WriteLine(sb.ToString());
        }
        #endregion

        #region XML

        public ReportError WriteXML(string fileName)
        {
            if (fileName == null || fileName.Length == 0 || _dt == null)
                throw new ArgumentNullException();
            if (!SecurityCommon.ValidatePath(fileName))
                throw new Exception("WriteXML: Attempt to write to unsafe path: " + fileName);

            // From this point, null fields are written as empty text in this and later output.
            nullString = ""; //no more!

            // The difference and total state is rebuilt for every XML write, so figures from an
            // earlier report do not carry over.
            differenceSum = new Hashtable();
            markerUnits = new Hashtable();
            allMarkerUnits = new ArrayList();
            lastCount = new Hashtable();
            lastPrinterID = new Hashtable();

            // Every failure to open the file is returned as CouldNotOverwriteFile, not thrown. No
            // output has been written at that point.
            try
            {
                Encoding xmlEncoding = GetEncodingForSelectedLang(_LangID, Encoding.Unicode);
                objXMLWriter = new StreamWriter(fileName, false, xmlEncoding);
            }
            catch (UnauthorizedAccessException)
            {
                return ReportError.CouldNotOverwriteFile;
            }
            catch (ArgumentException)
            {
                return ReportError.CouldNotOverwriteFile;
            }
            catch (DirectoryNotFoundException)
            {
                return ReportError.CouldNotOverwriteFile;
            }
            catch (IOException)
            {
                return ReportError.CouldNotOverwriteFile;
            }
            catch (System.Security.SecurityException)
            {
                return ReportError.CouldNotOverwriteFile;
            }

            WriteXMLHeader();
            // An empty table still produces a well-formed document holding a single nodata
            // element.
            if (_dt.Rows.Count == 0)
            {
                objXMLWriter.WriteLine("<nodata>{0}</nodata>", _LangObject.getString(_LangID, "SDE_NO_DATA_FOUND"));
                objXMLWriter.WriteLine("</devices>");
                objXMLWriter.Close();
                return ReportError.OK;
            }

            foreach (DataRow row in _dt.Rows)
            {
                WriteXMLRow(row);
            }
            objXMLWriter.WriteLine("</devices>");
            objXMLWriter.Close();
            return ReportError.OK;
        }

        private void WriteXMLHeader()
        {
            StringBuilder strings = new StringBuilder();

            //Setting encoding for <?xml version="1.0" encoding="UTF-8"?>
            objXMLWriter.WriteLine("<?xml version=\"1.0\" encoding=\"" + GetXMLEncodingTypeForLang(_LangID) + "\" ?>");
            strings.AppendFormat("<devices title=\"{0}\"", fixSpecialXMLChars(_Title));
            if (_SiteName != null && _SiteName.Length > 0)
            {
                strings.AppendFormat(" sitename=\"{0}\"", fixSpecialXMLChars(_SiteName));
            }
            if (_GroupName != null && _GroupName.Length > 0)
            {
                if (reportType == ReportType.networkPrinting || reportType == ReportType.computerAsset || reportType == ReportType.directPrinting || reportType == ReportType.DCA1)
                {
                    strings.AppendFormat(" domain=\"{0}\"", fixSpecialXMLChars(_GroupName));
                }
                // Job reports label the group name as jobtype.
                if (reportType == ReportType.jobAccounting)
                {
                    strings.AppendFormat(" jobtype=\"{0}\"", fixSpecialXMLChars(_GroupName));
                }
                else
                {
                    strings.AppendFormat(" group=\"{0}\"", fixSpecialXMLChars(_GroupName));
                }
            }
            strings.AppendFormat(" server=\"{0}\" comment=\"{1}\"", fixSpecialXMLChars(_ServerName), fixSpecialXMLChars(_Comment));
            strings.AppendFormat(" CompanyName=\"{0}\"", fixSpecialXMLChars(_CompanyName));
            // The date range is written only when a start date has been set above the SQL minimum.
            if (_StartDate > SqlDateTime.MinValue)
            {
                strings.AppendFormat(" startDate=\"{0}\" endDate=\"{1}\"", _StartDate.ToString(), _EndDate.ToString());
            }
            strings.AppendFormat(" generatedOn=\"{0}\">", DateTime.Now.ToString());

            objXMLWriter.WriteLine(strings);
        }

        private void WriteXMLRow(DataRow row)
        {
            StringBuilder strings = new StringBuilder();
            // Some branches write the record tag at once and others build it in strings, which is
            // flushed below. Either way, the record tag comes before any field.
            if (reportType == ReportType.jobAccounting)
            {
                strings.AppendFormat("    <record id=\"{0}\">\n", row["j_jobID"]);
            }
            else if (reportType == ReportType.computerAsset)
            {
                strings.AppendFormat("    <record id=\"{0}\">\n", row["c_computersID"]);

            }
            else if (reportType == ReportType.ProxyAgentHistory || reportType == ReportType.AccountHistory)
            {
                objXMLWriter.WriteLine("    <record>");
            }
            else if (reportType == ReportType.networkPrinting || reportType == ReportType.directPrinting)
            {
                objXMLWriter.WriteLine("    <record id=\"{0}\">\n", row["q_queueID"]);
            }
            else if (reportType == ReportType.DCA1)
            {
                objXMLWriter.WriteLine("    <record>\n");
            }
            else if (reportType == ReportType.DCA2)
            {
                objXMLWriter.WriteLine("    <record>\n");
            }
            else if (reportType == ReportType.Inventory)
            {
                objXMLWriter.WriteLine("    <record>\n");
            }
            else if (reportType == ReportType.JobHistory)
            {
                objXMLWriter.WriteLine("    <record>\n");
            }
            else
            {
                if (row.Table.Columns.Contains("p_printerID"))
                {
                    strings.AppendFormat("    <record id=\"{0}\">\n", row["p_printerID"]);
                }
                else
                {
                    strings.Append("    <record>\n");
                }
            }
            // Writes nothing for the branches that wrote their tag directly.
            objXMLWriter.Write(strings);

            string tagValue = null;
            foreach (DataColumn col in _dt.Columns)
            {
                if (!IsExcludedColumn(col.ColumnName) && !col.ColumnName.Equals("j_jobID") && !col.ColumnName.Equals("c_computersID") && !col.ColumnName.Equals("q_queueID") && !col.ColumnName.Equals("p_pageCountUnit") && !col.ColumnName.Equals("p_totalImpressionsCountUnit")
                    && !col.ColumnName.Equals("EnumName") && !col.ColumnName.Equals("ChangeSourceData") && !col.ColumnName.Equals("ColumnEnum") &&
                    !col.ColumnName.Equals("ChangeSourceSectionEnum") && !col.ColumnName.Equals("ChangeSourceTypeEnum"))
                {
                    if (_customProcessingDictionary.ContainsKey(col.ColumnName))
                    {
                        //!See also WriteHTMLColumnData!
                        objXMLWriter.Write(_customProcessingDictionary[col.ColumnName].Invoke(row, ReportFormat.XML));
                    }
                    else
                    {
                        tagValue = LangObject.getStringByEnumName(LangID, getFieldValue(col.ColumnName, row[col], false));
                        if (col.ColumnName.Equals("p_powerOnCount") ||
                            col.ColumnName.Equals("p_pageCount"))
                        {
                            //JG This is going to look strange.
                            if (Common.getDBInt64NegativeIfNull(row, col.ColumnName) >= 0)
                                tagValue = tagValue + " " + fixSpecialChars(getFieldValue("p_pageCountUnit", row, false));
                        }

                        if (col.ColumnName.Equals("p_totalImpressionsCount"))
                        {
                            //JG This is going to look strange.
                            if (Common.getDBInt64NegativeIfNull( row,col.ColumnName) >= 0)
                                tagValue = tagValue + " " + fixSpecialChars(getFieldValue("p_totalImpressionsCountUnit", row, false));
                        }
                        objXMLWriter.WriteLine(GenerateXMLLine(col.ColumnName, tagValue, 2));
                    }
                }

                if (col.ColumnName.IndexOf("pmh_") == 0 &&
                    col.ColumnName.IndexOf("Unit") == -1 &&
                    col.ColumnName.IndexOf("Count") != -1)
                {
                    // Every counted meter column gets a sibling element named with a "Difference"
                    // suffix.
                    objXMLWriter.WriteLine(GenerateXMLLine(col.ColumnName + "Difference", GetDifferenceFromLastRow(row, col).ToString(), 2));
                }
            }
            objXMLWriter.WriteLine("    </record>");
        }

        #endregion

        #region HTML
        /// <summary>
        /// Generate a HTML td with the correct class (style).  Indents is ignorred
        /// </summary>
        private string GenerateHTMLLine(string DispClass, string data, int indents)
        {
            return GenerateHTMLLine(DispClass, data, indents, 215);
        }
        private string GenerateHTMLLine(string DispClass, string data, int indents, int lineWidth)
        {
            // An empty cell gets a non-breaking space so the cell keeps its height.
            if (data == null || data.Length == 0)
            {
                return string.Format("<td class={0} nowrap width={1}>&nbsp</td>", DispClass, lineWidth);
            }
            else
            {
                return string.Format("<td class={0} nowrap width={2}>{1}</td>", DispClass, fixSpecialChars(data), lineWidth);
            }
        }

        private string GenerateXMLLine(string name, string data, int indents)
        {
            StringBuilder strings = new StringBuilder();
            // The indent is four spaces per level. Example: indents 2 gives 8 spaces.
            strings.Append(' ', 4 * indents);
            if (data == null || data.Length == 0)
            {
                // An empty value becomes a self-closing element.
                strings.AppendFormat("<{0}/>", name);
            }
            else
            {
                strings.AppendFormat("<{0}>{1}</{0}>", name, fixSpecialXMLChars(data));
            }
            return strings.ToString();
        }

        private string fixSpecialChars(string strIn)
        {
            // The replacements run only when one of specialChars is present. Other text is
            // returned unchanged.
            if (strIn != null && strIn.IndexOfAny(specialChars) != -1)
            {
                StringBuilder sb = new StringBuilder(strIn);
                sb.Replace("\"", "&quot;");
                sb.Replace("<", "&lt;");
                sb.Replace(">", "&gt;");
                sb.Replace("®", "&reg;");
                return sb.ToString();
            }
            else
                return strIn;

        }

        private string fixSpecialXMLChars(string strIn)
        {
            StringBuilder strings = new StringBuilder(strIn);
            // An empty or null input is returned unchanged.
            if (strings.Length > 0)
            {
                // The ampersand is escaped first, so the entities added by the later replacements
                // are not escaped a second time.
                strings.Replace("&", "&amp;");
                strings.Replace("\"", "&quot;");
                strings.Replace("<", "&lt;");
                strings.Replace(">", "&gt;");
                strings.Replace("'", "&apos;");
                strings.Replace('\0', ' '); //bad things happen with null, see bug #66230
                return strings.ToString();
            }
            else
                return strIn;
        }

        private void WriteHTMLHeader()
        {
            StringBuilder strings = new StringBuilder();
            // The charset uses the same encoding name as the XML output for the selected language.
            objHTMLWriter.WriteLine("<html><head><meta http-equiv=\"pragma\" content=\"no-cache\"; charset=\"" + GetXMLEncodingTypeForLang(_LangID) + "\">"); //NO cache for IE
            objHTMLWriter.WriteLine("<title>" + fixSpecialChars(_Title) + "</title>");
            objHTMLWriter.WriteLine("<style type=\"text/css\">");
            objHTMLWriter.WriteLine("<!--");
            objHTMLWriter.WriteLine("H2 {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 18px;FONT-WEIGHT: bold;}");
            objHTMLWriter.WriteLine(".title {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 15px;FONT-WEIGHT: bold;}");
            objHTMLWriter.WriteLine(".label {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 12px;FONT-WEIGHT: bold;}");
            objHTMLWriter.WriteLine(".data {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 12px}");
            objHTMLWriter.WriteLine(".dataCentre {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 12px;text-align:center}");
            objHTMLWriter.WriteLine(".dataBorder {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 12px;border:solid 1 Black;text-align:center;}");
            objHTMLWriter.WriteLine(".dataLeft {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 12px;text-align:left}");
            objHTMLWriter.WriteLine(".dataBorderLeft {COLOR: black;FONT-FAMILY: Arial, Helvetica, Sans-Serif;FONT-SIZE: 12px;border:solid 1 Black;text-align:left;}");
            objHTMLWriter.WriteLine("-->");
            objHTMLWriter.WriteLine("</style></head>");
            objHTMLWriter.WriteLine("<body><center><h2>" + fixSpecialChars(_Title) + "</h2>");
            strings.Append("<span class=\"title\">");
            if (_SiteName != null && _SiteName.Length > 0)
            {
                strings.AppendFormat("{0}: {1}", _LangObject.getString(_LangID, "SDE_SITE_NAME"), fixSpecialChars(_SiteName));
            }
            strings.AppendFormat("<br>{0}: {1}<br>\n", _LangObject.getString(_LangID, "SDE_SERVER"), fixSpecialChars(_ServerName));
            if (_CompanyName != null && _CompanyName.Length > 0)
            {
                strings.AppendFormat("<span class=\"title\">{0}: {1}<br>\n", _LangObject.getString(_LangID, "SDE_ACCOUNT"), fixSpecialChars(_CompanyName));
            }
            if (!string.IsNullOrEmpty(_GroupName) && _GroupName.Length > 0)
            {
                if (reportType == ReportType.networkPrinting || reportType == ReportType.computerAsset || reportType == ReportType.directPrinting || reportType == ReportType.DCA1)
                {
                    strings.AppendFormat("<span class=\"title\">{0}: {1}<br>\n", getString("SDE_DOMAIN"), fixSpecialChars(_GroupName));
                }
                //10.15.2015 - Added override so that job 'group name' column does not display '({jobType})
                else if (reportType == ReportType.jobAccounting)
                {
                    strings.AppendFormat("<span class=\"title\">{0}: {1}<br>\n", getString("SDE_JOB_TYPE"), fixSpecialChars(_GroupName));
                }
                else if (reportType == ReportType.ProxyApplicationSummary)
                {

                }
                else if (reportType == ReportType.xdmConfiguration)
                {
                    strings.AppendFormat("{0}: {1}\n", _LangObject.getString(_LangID, "SDE_XDM_SETTINGS"), fixSpecialChars(_GroupName));
                }
                else
                {
                    strings.AppendFormat("<span class=\"title\">{0}: {1}<br>\n", getString("SDE_GROUP"), fixSpecialChars(_GroupName));
                }
            }

            if (!string.IsNullOrEmpty(_Comment) && _Comment.Length > 0)
            {
                strings.AppendFormat("{0}<br>\n", fixSpecialChars(_Comment));
            }
            else
                strings.AppendFormat("<br>\n");



            // These report types show no time-span line.
            if (reportType != ReportType.CurrentCost && reportType != ReportType.Device && reportType != ReportType.directPrinting && reportType != ReportType.IP && reportType != ReportType.xdmConfiguration && reportType != ReportType.ProxyApplicationSummary)
            {
                if (_StartDate > SqlDateTime.MinValue)
                {
                    objHTMLWriter.WriteLine("<span class=\"title\">" + _LangObject.getString(_LangID, "SDE_TIME_SPAN_NEW") + " : " + _StartDate.ToString() + " - " + _EndDate.ToString() + "<br>");
                }
                else if (_bAllRecords)
                {
                    objHTMLWriter.WriteLine("<span class=\"title\">" + _LangObject.getString(_LangID, "SDE_TIME_SPAN_NEW") + " : " + _LangObject.getString(_LangID, "SDE_ALL_DATA") + "<br>");
                }
                else if (_bLatestRecords)
                {
                    objHTMLWriter.WriteLine("<span class=\"title\">" + _LangObject.getString(_LangID, "SDE_TIME_SPAN_NEW") + " : " + _LangObject.getString(_LangID, "SDE_LATEST_RECORDS") + "<br>");
                }
            }

            strings.AppendFormat("<span class=\"title\">{0} {1}<br>\n", _LangObject.getString(_LangID, "SDE_REPORT_DATE"), DateTime.Now.ToString());
            strings.Append("</center><br>\n");
            objHTMLWriter.Write(strings);
        }

        private void WriteHTMLColNames()
        {
            int i = 0;
            string colName = "";
            bool threeTieredField = false;
            objHTMLWriter.WriteLine("    <tr>");
            int gbPad = 0;
            if (groupBy)
                gbPad = groupByFields.Count;

            // Also assumes group-by columns lead the table: they are skipped by position here and
            // by name below.
            for (i = gbPad; i < _dt.Columns.Count; i++)
            {
                colName = _dt.Columns[i].ColumnName;
                if (!IsColumnExcluded(colName) && !groupByFields.Contains(colName))
                {
                    objHTMLWriter.WriteLine(GenerateHTMLLine("label", fieldNameTranslation(colName), 2, GetHTMLWidth(colName)));

                        // Each counted meter column gets an extra header cell for the difference
                        // cell that WriteMeterHistoryCellHTML writes after it.
                        if (colName.StartsWith("pmh_") && colName.Contains("Count") || colName.StartsWith("pmh_ThreeTiered"))
                        {
                            objHTMLWriter.WriteLine(GenerateHTMLLine("label", _LangObject.getString(_LangID, "SDE_DIFFERENCE"), 2));
                        }
                }
            }
            objHTMLWriter.WriteLine("    </tr>");
        }

        private int GetHTMLWidth(string columnName)
        {
            // TrapSubscribers gets a wider column; all other columns are 215.
            int width = 215;// default width
            if (columnName == "TrapSubscribers")
                width = 400;
            return width;
        }

        private void WriteHTMLGroupByRow(DataRow row, ref int rowIndex, ref Hashtable groupByValues, ref int groupCount, int rowCount)
        {
            bool changedGroupByVal = false;
            String newGroupByValue = "";
            foreach (String fieldName in groupByFields)
            {
                newGroupByValue = getFieldValue(fieldName, row, false);
                // groupByValues must already hold an entry for every group-by field, since
                // ToString is called on it. A change in any one field starts a new group.
                if (newGroupByValue != groupByValues[fieldName].ToString())
                {
                    changedGroupByVal = true;
                    groupByValues[fieldName] = newGroupByValue;
                }
            }
            if (changedGroupByVal)
            {
                // The previous group's count row and totals are written before the new group's
                // header. The first header of the report therefore writes no count row.
                if (groupCount > 0)
                {
                    WriteHTMLGroupByCountRow(groupCount);
                    groupCount = 0;
                }
                StringBuilder groupHeader = new StringBuilder();
                foreach (String fieldName in groupByFields)
                {
                    groupHeader.AppendFormat("{0}: {1}, ", fixSpecialChars(fieldNameTranslation(fieldName)), fixSpecialChars(groupByValues[fieldName].ToString()));
                }
                // Drops the trailing ", " left by the loop above.
                groupHeader.Remove(groupHeader.Length - 2, 2);
                objHTMLWriter.WriteLine("<tr><td class=title colspan=" + numHTMLColumns + " valign=bottom height=40>" + groupHeader.ToString() + "</td></tr>");
                WriteHTMLColNames();
            }
            // Do main table for this account  
            if ((rowCount % 2) == 0)
                objHTMLWriter.WriteLine("    <tr bgcolor=#DDDDDD valign=top>");
            else
                objHTMLWriter.WriteLine("    <tr valign=top>");

            // Group-by fields are assumed to be the leading columns of the table, so cell output
            // starts right after them.
            for (int i = groupByFields.Count; i < _dt.Columns.Count; i++)
            {
                WriteHTMLColumnData(_dt.Columns[i], row, rowIndex);
            }

            objHTMLWriter.WriteLine("    </tr>");
            groupCount = groupCount + 1;
            // meter history 

            if (numMeterHistoryColumns > 0)
            {
                // Moves rowIndex past the remaining history rows of this printer, because the
                // meter-history cells have already written them. Example: printer rows at 4, 5 and
                // 6, entered at 4: the loop stops at 7 and rowIndex is left at 6, the last row of
                // the printer.
                int previous_printer = (int)row["p_printerID"];
                bool done = false;
                // Go forward to skip the matched printer's history
                do
                {
                    rowIndex = rowIndex + 1;
                    done = (rowIndex < _dt.Rows.Count && (int)_dt.Rows[rowIndex]["p_printerID"] == previous_printer);
                }
                while (done);
                rowIndex = rowIndex - 1;  // because we are already advanced
            }
        }

        private void WriteHTMLColumnData(DataColumn column, DataRow row, int rowIndex)
        {
            // Meter-history columns other than unit columns are rendered as per-printer history.
            // Unit columns write nothing, because their value is shown beside the counts.
            if (column.ColumnName.IndexOf("pmh_") == 0 && column.ColumnName.IndexOf("Unit") == -1)
            {
                WriteMeterHistoryCellHTML(row, rowIndex, column);
            }
            else if (column.ColumnName.IndexOf("pmh_") == 0 && column.ColumnName.IndexOf("Unit") > 0)
            {
                return;
            }
            else if (!IsColumnExcluded(column.ColumnName) && !groupByFields.Contains(column.ColumnName))
            {
                if (_customProcessingDictionary.ContainsKey(column.ColumnName))
                {
                    //!see also WriteXMLRow!
                    objHTMLWriter.Write(_customProcessingDictionary[column.ColumnName].Invoke(row,ReportFormat.HTML));
                }
                else
                {
                    objHTMLWriter.Write("<td class=data wrap=true width=215>");

                    objHTMLWriter.Write(fixSpecialChars(getFieldValue(column.ColumnName, row, false)));

                    if (column.ColumnName.Equals("p_powerOnCount") ||
                        column.ColumnName.Equals("p_pageCount"))
                    {
                        // A negative result stands for a null count, so no unit is added to an
                        // empty value.
                        if (Common.getDBInt64NegativeIfNull(row, column.ColumnName) >= 0)
                            objHTMLWriter.Write(" " + fixSpecialChars(getFieldValue("p_pageCountUnit", _dt.Rows[rowIndex], false)));
                    }

                    if (column.ColumnName.Equals("p_totalImpressionsCount"))
                    {
                        if (Common.getDBInt64NegativeIfNull(row, column.ColumnName) >= 0)
                            objHTMLWriter.Write(" " + fixSpecialChars(getFieldValue("p_totalImpressionsCountUnit", _dt.Rows[rowIndex], false)));
                    }
                    objHTMLWriter.Write("</td>");
                }
            }
        }

        private void WriteHTMLGroupByCountRow(int groupCount)
        {
            string string_Count = _LangObject.getString(_LangID, "SDE_COUNT");
            string_Count = string_Count + " " + groupCount.ToString();

            // With a row limit in force and reached, the count may be lower than the real number,
            // so a maximum-items note is appended. A limit of -1 means no limit.
            if (_reportMaxRows != -1 && _dt.Rows.Count >= _reportMaxRows)
            {
                //If we have a _reportMaxRows limit, and we reached it, we do not know how many more rows we arent includeing
                // since we used select top(n)...   -1  is like select * from.
                string_Count = string_Count + "  (" + _LangObject.getString(_LangID, "SDE_MAXIMUM_NUMBER_ITEMS") + ")";
            }
        
            int columnCount = numHTMLColumns;
            objHTMLWriter.WriteLine("<tr><td class=label colspan=" + columnCount + " valign=bottom>" + string_Count + "</td></tr>");
            groupCount = 0;


            // Writes one total row per unit seen in this group. Each counted column shows its
            // summed difference, or "-" when that column has no reading in this unit.
            if (numMeterHistoryColumns > 0)
            {
                updateAllMarkerUnits();
                foreach (String unitName in allMarkerUnits)
                {
                    //Single spaced lines over sheets, color, b/w totals by group by field value.
                    columnCount = printerMeterHistoryColumn - 1 - groupByFields.Count;
                    if (columnCount <= 0)
                        columnCount = 1;
                    String groupTotalString = _LangObject.getString(_LangID, "SDE_TOTAL1") + " " + unitName + ": ";
                    //writing out total
                    objHTMLWriter.WriteLine("<tr><td class=label colspan=" + columnCount + " valign=bottom>" + groupTotalString + "</td>");
                    groupCount = 0;

                    groupTotalString = _LangObject.getString(_LangID, "SDE_TOTAL");
                    int counter = printerMeterHistoryColumn;
                    DataColumn col = null;
                    for (int i = printerMeterHistoryColumn + 1; i < _dt.Columns.Count; i++)
                    {
                        col = _dt.Columns[i];
                        if ((col.ColumnName.StartsWith("pmh_") && col.ColumnName.Contains("Count") || col.ColumnName.StartsWith("pmh_ThreeTiered")) && (!col.ColumnName.Contains("Unit")))
                        {
                            // Adds a filler cell in front of each counted column except when that
                            // column directly follows the label with nothing before it. This keeps
                            // the totals under the difference cells.
                            if (printerMeterHistoryColumn - groupByFields.Count > 0 || i > printerMeterHistoryColumn + 1)
                                objHTMLWriter.WriteLine("<td class=label colspan=1 valign=bottom>-</td>");
                            if (((ArrayList)(markerUnits[col.ColumnName])).Contains(unitName))
                            {
                                String dictKey = col.ColumnName + "," + unitName;
                                objHTMLWriter.WriteLine("<td class=label colspan=1 valign=bottom>" + groupTotalString + differenceSum[dictKey].ToString() + "</td>");
                                // The sum is cleared once written, so the next group starts from
                                // 0.
                                differenceSum[dictKey] = 0;
                            }
                            else
                                objHTMLWriter.WriteLine("<td class=label colspan=1 valign=bottom>-</td>");
                            // Together with the loop's own increment, this steps over the data
                            // column that follows a counted column.
                            i++;
                            continue;
                        }
                        if (IsExcludedColumn(col.ColumnName))
                            continue;
                        objHTMLWriter.WriteLine("<td class=label colspan=1 valign=bottom>-</td>");
                    }
                    objHTMLWriter.WriteLine("</tr>");
                }
                // Clearing the units per group keeps a unit from one group out of the next group's
                // total rows.
                markerUnits.Clear();  // for next accounting
            }
        }

        /// <summary>
        /// Writes one nested table holding every reading of this printer for this column. It starts
        /// at rowIndex and walks forward while p_printerID matches. rowIndex is a copy here, so the
        /// caller's position does not move. Count-type columns also get a second cell with the
        /// first-to-last difference, which is added into differenceSum for the group totals.
        /// </summary>
        private void WriteMeterHistoryCellHTML(DataRow row, int rowIndex, DataColumn col)
        {
            objHTMLWriter.WriteLine("        <td valign=top><table cellSpacing=0>");

            int printer = (int)row[_dt.Columns["p_printerID"].Ordinal];
            Int64 start = -1;
            Int64 end = -1;
            Int64 data = 0;
            String unitString = "";
            String groupByKey = "";
            bool counted = false;
            if (col.ColumnName.Contains("Count") || col.ColumnName.Contains("pmh_ThreeTiered"))
                counted = true;
            //JG If this is a 'count' type columns look up whether there's a 'Unit' column to tell
            //us the unit we need. In the newer scenario, we are working with decimal fields, so we don't
            //need to display the unit -- well we really need the unit, and we don't need it to be sown.
            if (counted)
            {
                String unitColString = col.ColumnName + "Unit";
                // These three columns name their unit column without the "Count" part, so the
                // default "Unit" suffix would not match them.
                if (col.ColumnName == "pmh_ExtraLongImpressionsCount")
                    unitColString = "pmh_ExtraLongImpressionsUnit";
                if (col.ColumnName == "pmh_ColorExtraLongImpressionsCount")
                    unitColString = "pmh_ColorExtraLongImpressionsUnit";
                if (col.ColumnName == "pmh_BlackExtraLongImpressionsCount")
                    unitColString = "pmh_BlackExtraLongImpressionsUnit";

                int mUnit = 0;
                // The unit comes from the first row of the printer only and is applied to all of
                // its readings.
                if (_dt.Rows[rowIndex][unitColString] != (System.Object)DBNull.Value)
                {
                    mUnit = (int)_dt.Rows[rowIndex][unitColString];
                    unitString = getMarkerUnitString(_LangID, mUnit);
                }
            }

            while (rowIndex < _dt.Rows.Count && (int)_dt.Rows[rowIndex][_dt.Columns["p_printerID"].Ordinal] == printer)
            {
                if (counted)
                {
                    // A null reading becomes -1 and is shown as "-". It is never taken as the end
                    // value.
                    if (_dt.Rows[rowIndex][col] == (System.Object)DBNull.Value)
                        data = -1;
                    else
                        data = (Int64)_dt.Rows[rowIndex][col];


                    // start stays -1 until the first non-null reading. Example: null, 100, 180
                    // gives start 100 and end 180.
                    if (start == -1)
                        start = data;
                    if (data != -1)
                        end = data;


                    objHTMLWriter.Write("<tr valign=top><td class=data width=215>");
                    if (data < 0)
                    {
                        objHTMLWriter.Write("-");
                        objHTMLWriter.Write(" ");
                        objHTMLWriter.Write(groupByKey);
                        objHTMLWriter.Write("</td></tr>");
                    }
                    else
                    {
                        objHTMLWriter.Write(data.ToString());
                        objHTMLWriter.Write(" ");
                        objHTMLWriter.Write(unitString);
                        objHTMLWriter.Write("</td></tr>");
                    }
                }
                else
                {
                    objHTMLWriter.Write("<tr valign=top><td class=data width=215>");

                    //No way right now to tell whether we have a decimal value, we match as best we can
                    if (col.ColumnName.IndexOf("utilizationRate") > 0 || col.ColumnName.IndexOf("duplexPct") > 0)
                    {
                        objHTMLWriter.Write(fixSpecialChars(getFieldValue(col.ColumnName, _dt.Rows[rowIndex], false)));
                        objHTMLWriter.Write("</td></tr>");
                    }
                    else if (col.ColumnName.ToLower().Contains("faximpressions"))
                    {
                        //JG Seems like a classic case of capturing bad data somehow.
                        int iT;
                        // Only positive whole numbers are shown for fax impressions. Zero,
                        // negative or non-numeric values show "-".
                        if (int.TryParse(_dt.Rows[rowIndex][col].ToString(), out iT) && iT > 0)
                            objHTMLWriter.Write(_dt.Rows[rowIndex][col].ToString());
                        else
                            objHTMLWriter.Write("-");

                        objHTMLWriter.Write("</td></tr>");
                    }
                    else
                    {
                        objHTMLWriter.Write(fixSpecialChars(_dt.Rows[rowIndex][col].ToString()));
                        objHTMLWriter.Write("</td></tr>");
                    }
                }
                rowIndex++;
            }
            objHTMLWriter.WriteLine("        </td></table>");

            //JG 2014.09.01
            //Write out difference based on whether we're counting a count type metric or not,
            //or it's a three tiered type metric
            if (counted)
            {
                Int64 last = 0;
                // Only a positive span is reported. Example: start 1000, end 1250 gives 250. A
                // span that is zero, negative or has no readings gives 0.
                if (end - start > 0)
                    last = end - start;

                objHTMLWriter.Write("<td class=data width=215>");
                objHTMLWriter.Write(last);
                objHTMLWriter.Write(" ");
                objHTMLWriter.Write(unitString);
                objHTMLWriter.Write("</td>");
                // Totals are keyed by column and unit, e.g. a count column with two different
                // units keeps two separate sums.
                groupByKey = col.ColumnName + "," + unitString;
                if (!(differenceSum.ContainsKey(groupByKey)))
                    differenceSum.Add(groupByKey, last);
                else
                {
                    // The Hashtable holds boxed values, so the sum is re-read through its text
                    // form before adding.
                    Int64 temp = Int64.Parse(differenceSum[groupByKey].ToString());
                    differenceSum[groupByKey] = temp + last;
                }
                if (!(markerUnits.ContainsKey(col.ColumnName)))
                    markerUnits.Add(col.ColumnName, new ArrayList());

                ArrayList al = (ArrayList)markerUnits[col.ColumnName];
                // Units are recorded per column so the group total row knows which columns have a
                // sum for a given unit. An empty unit is never recorded.
                if (unitString.Length > 0 && !al.Contains(unitString))
                    al.Add(unitString);
            }
        }

        /// <summary>
        /// Tracks the last reading per column name in lastCount and the printer it came from in
        /// lastPrinterID, so rows must arrive grouped by printer. The first row of each printer
        /// returns 0. After that it returns the change from the previous row. Example: readings
        /// 1000 then 1250 for the same printer give 0, then 250.
        /// </summary>
        private long GetDifferenceFromLastRow(DataRow row, DataColumn col)
        {
            int printer = (int)row[_dt.Columns["p_printerID"].Ordinal];
            long thisDifference = 0;
            // A new column, or a change of printer for this column, resets the baseline instead of
            // subtracting across printers.
            if (!(lastPrinterID.ContainsKey(col.ColumnName)) || printer != (int)(lastPrinterID[col.ColumnName]))
            {
                lastPrinterID[col.ColumnName] = printer;
                long mValue = 0;
                if (row[col] != (System.Object)DBNull.Value) mValue = (long)row[col];
                // A null cell or a negative value is stored as 0, so the next row of the same
                // printer also yields 0 rather than a jump from nothing.
                if (mValue < 0) mValue = 0; //HACK, if there's no data, it represets null data as -1.
                lastCount[col.ColumnName] = mValue;
                thisDifference = 0;
            }
            else
            {
                long mValue = 0;
                if (row[col] != (System.Object)DBNull.Value) mValue = (long)row[col];
                if (mValue < 0) mValue = 0;//HACK, if there's no data, it represets null data as -1.
                // Either side being 0 gives a difference of 0. Example: 0 then 300 gives 0, and
                // 300 then 0 gives 0. A drop between two nonzero readings stays negative, e.g. 500
                // then 400 gives -100.
                if (mValue != 0 && lastCount.ContainsKey(col.ColumnName) && ((long)lastCount[col.ColumnName]) != 0)
                    thisDifference = mValue - (long)(lastCount[col.ColumnName]);
                lastCount[col.ColumnName] = mValue;
            }
            return thisDifference;
        }

        private void updateAllMarkerUnits()
        {
            // Rebuilt from markerUnits each time, so it holds exactly the units of the current
            // group, with no duplicates.
            allMarkerUnits.Clear();
            foreach (ArrayList unitStringArrayList in markerUnits.Values)
            {
                foreach (String unitString in unitStringArrayList)
                {
                    if (!allMarkerUnits.Contains(unitString))
                        allMarkerUnits.Add(unitString);
                }
            }
        }

        private void WriteHTMLRow(DataRow row, ref int rowIndex, int rowCount, ref int groupCount)
        {
            // Do main table for this report  

            if ((rowCount % 2) == 0)
                objHTMLWriter.WriteLine("    <tr bgcolor=#DDDDDD valign=top>");
            else
                objHTMLWriter.WriteLine("    <tr valign=top>");

            foreach (DataColumn column in _dt.Columns)
            {
                WriteHTMLColumnData(column, row, rowIndex);
            }

            objHTMLWriter.WriteLine("    </tr>");

            // meter history 

            if (printerMeterHistoryColumn != -1)
            {
                // Same skip as in the grouped path, so that each printer produces one table row
                // however many history rows it has.
                int previous_printer = (int)row["p_printerID"];
                bool done = false;
                // Go forward to skip the matched printer's history
                do
                {
                    rowIndex = rowIndex + 1;
                    done = (rowIndex < _dt.Rows.Count && (int)_dt.Rows[rowIndex]["p_printerID"] == previous_printer);
                }
                while (done);
                rowIndex = rowIndex - 1;  // because we are already advanced
            }
            groupCount = groupCount + 1;
        }
        #endregion
    }
}
