using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security;
using System.Text;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib;
using static Obrefen.CWW.CWWLib.Reports;
using Obrefen.CWW.CWWLib.ConfigurationSet.Reports;
using Obrefen.CWW.Discovery.ConfigSet;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    public partial class ReportWriter : Base
    {
        #region Private method

        private void WriteConfigSetData(DataRow[] dataRows)
        {
             objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=1 style=\"border: 1px Solid Black; width:100%;\" border-collapse:collapse;>");
            objHTMLWriter.WriteLine("<tr>");
            objHTMLWriter.Write(WrapStringWithTagsBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_CATEGORY")), true));
            objHTMLWriter.Write(WrapStringWithTagsBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_SETTINGS")), true));
            objHTMLWriter.Write(WrapStringWithTagsBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_DATE")), true));
            objHTMLWriter.Write(WrapStringWithTagsBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_CURRENT")), true));
            objHTMLWriter.Write(WrapStringWithTagsBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_DESIRED")), true));
            objHTMLWriter.Write(WrapStringWithTagsBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_RESULTS")), true));
            objHTMLWriter.Write(WrapStringWithTagsBorder(fixSpecialChars(_LangObject.getString(_LangID, "SDE_PATH")), true));
            objHTMLWriter.WriteLine("</tr>");
            for (int i = 0; i < dataRows.Length; i++)
            {
                // Rows alternate shading starting with the first (index 0), so the grey band
                // always falls on even indexes.
                if (i%2 == 0)

                    objHTMLWriter.WriteLine("<tr bgcolor=#DDDDDD valign=top>");
                else
                    objHTMLWriter.WriteLine("<tr valign=top>");

                objHTMLWriter.Write(WrapStringWithTagsBorder(fixSpecialChars(getString(getFieldValue("FeatureEnum",dataRows[i],false)))));

                string AttemptedValue = fixSpecialChars(getFieldValue("AttemptedValue", dataRows[i], false));

                string parameters = "";
                // The leading ":" makes Split give at least two parts even when AttemptedValue has
                // no colon. The first part is empty and is dropped by the IsNullOrEmpty check
                // below.
                if (AttemptedValue != "") parameters = ":"+getString(AttemptedValue);

                // This is true whenever AttemptedValue was non-empty. An empty AttemptedValue
                // leaves parameters as "", so nothing is added to the setting name.
                if (parameters.Contains(":"))
                {
                    char[] coma = {':'};
                    string[] allParameters = parameters.Split(coma);
                    string[] trimmedArray = new string [allParameters.Count()];
                    for (int k = 0; k < allParameters.Count(); k++)
                    {
                        trimmedArray[k] = allParameters[k].Trim();
                    }

                    // The last colon-separated part is the raw value and is never translated.
                    // Every part before it is a key passed through getString. For example,
                    // AttemptedValue "A : B : 5" becomes ":A:B:5", splits to ["", "A", "B", "5"],
                    // and ends as getString("A") + ":" + getString("B") + ":5".
                    string value = trimmedArray[trimmedArray.Count() - 1];
                    trimmedArray = trimmedArray.Take(trimmedArray.Count() - 1).ToArray();
                    string[] langSplittedArray = new string[trimmedArray.Count()];

                    for (int j = 0; j < trimmedArray.Count(); j++)
                    {
                            langSplittedArray[j] = getString(trimmedArray[j]);
                    }
                    var sb = new StringBuilder();

                    foreach (string s in langSplittedArray)
                    {
                        // A part that is empty or translates to empty is dropped, along with its
                        // separator, so the output has no "::".
                        if (!string.IsNullOrEmpty(s))
                            sb.Append(s).Append(":");
                    }
                    sb.Append(value);
                    parameters = sb.ToString();
                }      

                // With no LocalizationEnum the settings cell stays empty, and the parameters built
                // above are not shown.
                if (Convert.ToString(dataRows[i]["LocalizationEnum"]) == string.Empty)
                {
                     objHTMLWriter.Write(WrapStringWithTagsBorder(string.Empty));
                }
                else
                    objHTMLWriter.Write(
                        WrapStringWithTagsBorder(
                            fixSpecialChars(
                               getString(
                                  getFieldValue("LocalizationEnum", dataRows[i]["LocalizationEnum"], false)) + parameters)
                            ));
                var lastUpdateTime = getFieldValue("TransactionDate", dataRows[i], false);
                ProcessResults(dataRows[i]);
                var featureCurrentValue = fixSpecialChars(getFieldValue("OldValue", dataRows[i], false));
                var featureDesiredValue = fixSpecialChars(getFieldValue("NewValue", dataRows[i], false));
                // Enum.Parse throws if ResponseStatus is not a name or number of
                // CommunicationResponse. That exception ends the whole table.
                var responseStatus = Obrefen.CWW.CWWLib.ConfigurationSet.Task.TaskResults.GetResponseStatusLangString(
                        (Obrefen.CWW.Discovery.ConfigSet.
                             CommunicationResponse)
                              System.Enum.Parse(typeof (Obrefen.CWW.Discovery.ConfigSet.CommunicationResponse),
                                       getFieldValue("ResponseStatus", dataRows[i], false)));
                var results = GetFeatureResultStatus(getFieldValue("ResultStatus", dataRows[i], false));
                var resultText = "";

                objHTMLWriter.Write(WrapStringWithTagsBorder(lastUpdateTime));
                objHTMLWriter.Write(WrapStringWithTagsBorder(getString(featureCurrentValue)));
                objHTMLWriter.Write(WrapStringWithTagsBorder(getString(featureDesiredValue)));

                // A passed result shows only its label. Other results add the response status in
                // parentheses when one exists, quoted as a whole.
                if (results == "SDE_PASSED")
                {
                    resultText = getString("SDE_PASSED");
                }
                else
                {
                    if (responseStatus != "")
                        resultText = "\"" + getString(results) + "   ( " + getString(responseStatus) + " )\"";
                    else
                        resultText = getString(results);
                }

                objHTMLWriter.Write(WrapStringWithTagsBorder(fixSpecialChars(resultText)));

                objHTMLWriter.Write(WrapStringWithTagsBorder(fixSpecialChars(getFieldValue("LocalizationEnum", dataRows[i]["SettingPath"], false))));

                objHTMLWriter.WriteLine("</tr>");
            }
            objHTMLWriter.WriteLine("</table>");
            objHTMLWriter.WriteLine("<br /><br />");
        }

        private DataRow[] ConfigSetTaskFilterData(CSTRResult printerResult, ReportAuditCheck settings, DataRow[] dataRows)
        {
            // This returns null, not an empty array, when settings or dataRows is missing or
            // empty, so callers must check for null. A non-empty input can still yield an empty
            // array.
            if (!((settings != null && dataRows != null) && dataRows.Length > 0)) return null;
            var filteredData = new List<DataRow>();
            foreach (var dataRow in dataRows)
            {
                var featureResult = GetConfigSetDataRowResult(dataRow);
                // A row is added at most once, even when several clauses match. Passed settings
                // are listed under PassedDevices_ListSettings whatever the printer result. Failed
                // or warning settings are listed only when the printer itself failed or warned.
                // NoComm settings depend only on their own option.
                if ((featureResult == CSTRResult.Passed && settings.PassedDevices_ListSettings) ||
                    (printerResult == CSTRResult.Failed || printerResult == CSTRResult.Warning) && (featureResult == CSTRResult.Failed || featureResult == CSTRResult.Warning) && settings.FailedDevices_ListFailedSettings ||
                    (printerResult == CSTRResult.Failed || printerResult == CSTRResult.Warning) && (featureResult == CSTRResult.Passed) && settings.FailedDevices_ListPassedSettings ||
                    (featureResult == CSTRResult.NoComm && settings.NoCommDevices_ListSettings)
                    )
                {
                    filteredData.Add(dataRow);
                }
            }

            return filteredData.ToArray();
        }

        #endregion

        public ReportError WriteHtmlXdmConfiguration(string fileName, report reportObj)
        {
            // Null and empty names are both rejected with the same exception.
            if (fileName == null || fileName.Length == 0)
            {
                throw new ArgumentNullException("fileName must be specified");
            }
            // The path is checked before any file is opened or created.
            if (!SecurityCommon.ValidatePath(fileName, SecurityCommon.PathValidatorDirectories.ANYWHERE)) throw new Exception("WriteHtmlXdmConfiguration: Attempt to write to unsafe path: " + fileName);

            // This is set before any section is written, so every section below renders empty
            // values as this entity.
            nullString = "&nbsp";
            try
            {
               // The encoding follows the report language and falls back to Unicode. The second
               // argument false overwrites any existing file.
               Encoding encoding = GetEncodingForLang(_LangID, Encoding.Unicode);

                objHTMLWriter = new System.IO.StreamWriter(fileName, false, encoding);
            }
            catch (System.IO.IOException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
                return ReportError.CouldNotOverwriteFile;
            }
            catch (ArgumentOutOfRangeException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
                return ReportError.CouldNotOverwriteFile;
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
                return ReportError.CouldNotOverwriteFile;
            }
            catch (NotSupportedException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
                return ReportError.CouldNotOverwriteFile;
            }

            WriteHTMLHeader();
            objHTMLWriter.WriteLine("<div style=\"border: 1px Solid Black; border-left-width: 0px; border-right-width: 0px; border-bottom-width: 0px; display: block; width:100%; padding:3px;\"></div>");
            objHTMLWriter.WriteLine("<table cellspacing=0 cellpadding=0 bordercolor=Black border=0 style=\"border: 0px Solid Black; width:100%;\" border-collapse:collapse;><tr><td>");

            // Refresh runs before Dsn is read, so the report database uses the current connection
            // settings.
            GS.Refresh();
            ReportDB objReportDB = new ReportDB(GS.Dsn);

            // Sections appear in the order of XDMConfigReportTypes. A repeated type is written
            // again.
            foreach (var configType in reportObj.XDMConfigReportTypes)
            {
                // Each type is narrowed to byte before the enum cast. Values that match no case
                // are skipped without output.
                switch ((XDMConfigurationReportTypes)(byte)configType)
                {
                case XDMConfigurationReportTypes.Discovery:
                    WriteHtmlDiscoveryDetails();
                    break;
                case XDMConfigurationReportTypes.Network:
                    WriteHtmlNetworkSettings();
                    break;
                case XDMConfigurationReportTypes.ObrefenServiceManager:
                    WriteHtmlXsmSettings();
                    break;
                case XDMConfigurationReportTypes.UserManagement:
                    WriteHtmlUserMgmtSettings();
                    break;
                case XDMConfigurationReportTypes.JobAccounting:
                    WriteHtmlJobAccountingSettings();
                    break;
                case XDMConfigurationReportTypes.Licensing:
                    WriteHtmlLicensingSettings();
                    break;
                }
            }

            // This closes the outer layout table opened before the loop, so all sections sit
            // inside its single cell.
            objHTMLWriter.WriteLine("</td></tr></table>");
            objHTMLWriter.WriteLine("</body></html>");

            // Close flushes the buffered HTML to the file. Without it, the end of the report can
            // be lost.
            objHTMLWriter.Close();

            return ReportError.OK;
        }

        private void EmptyColumn()
        {
            objHTMLWriter.WriteLine("<tr height=\"20px\"><td></td></tr>");
        }
    }
}
