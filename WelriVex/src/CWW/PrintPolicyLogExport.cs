using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Streams the whole print-policy activity log as a CSV download in place of rendering HTML, so
	/// this page has no markup output of its own.
	/// </summary>
	public class PrintPolicyLogExport : CWWBasePage
	{
		protected override void Render(HtmlTextWriter writer)
		{
            // export to a stream
            string filename = "PrintPolicyLogExport.csv";
            // The CSV is built fully in memory before the download starts, so memory use grows
            // with the size of the log.
            MemoryStream stream = new MemoryStream();
            StreamWriter writerStream = new StreamWriter(stream);
            // AutoFlush pushes each written line into the memory stream at once, so the stream
            // holds all the text by the time it is handed to the download.
            writerStream.AutoFlush = true;

            // write CSV header
            writerStream.WriteLine(CreateHeaderRow());

            ArrayList data = PrintControlActivityLogManager.getInstance().GetAllEntries();

            if (data.Count > 0)
            {
                foreach (PrintControlActivityLogEntry entry in data)
                {
                    PrintControlActivityLogEntryData logData = entry.GetData();

                    // data is saved as localized, in order to be exported under an other language
                    // we need to unlocalize the data
                    // which PrintControlRuleBehaviorType
                    string entryBehaviorType = String.Empty;
                    try
                    {
                        // The stored behavior is parsed case-insensitively back to its enum and
                        // re-rendered in the current language. If parsing fails, the column stays
                        // empty and only an info entry is logged.
                        entryBehaviorType  = PrintControlActivityLogEntry.GetDisplayString((PrintControlRuleData.PrintControlRuleBehaviorType)Enum.Parse(typeof(PrintControlRuleData.PrintControlRuleBehaviorType), logData.MessageBehavior, true), LangObject, LangID);
                    }
                    catch (NotSupportedException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (ArgumentNullException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (ArgumentException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (OverflowException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }

                    // which PrintControlActivityLogEntryData
                    string entryAction = entryBehaviorType;
                    try
                    {
                        entryAction = PrintControlActivityLogEntry.GetDisplayString((PrintControlActivityLogEntryData.ActionTypesNew)Enum.Parse(typeof(PrintControlActivityLogEntryData.ActionTypesNew), logData.Action, true), LangObject, LangID);
                    }
                    catch (NotSupportedException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (ArgumentNullException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (ArgumentException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (OverflowException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }

                    // write
                    StringBuilder sbLine = new StringBuilder();
                    sbLine.Append("\"");
                    sbLine.Append(logData.ResponseTime.ToString("G"));
                    sbLine.Append("\",\"");
                    sbLine.Append(logData.DocumentName);
                    sbLine.Append("\",\"");
                    sbLine.Append(logData.UserName);
                    sbLine.Append("\",\"");
                    sbLine.Append(logData.PrinterName);
                    sbLine.Append("\",\"");
                    sbLine.Append(logData.ServerName);
                    sbLine.Append("\",\"");
                    sbLine.Append(logData.ClientMachine);
                    sbLine.Append("\",\"");
                    sbLine.Append(entryBehaviorType);
                    sbLine.Append("\",\"");
                    sbLine.Append(entryAction);
                    sbLine.Append("\",\"");
                    // -1 marks a price that is not set, and it is exported as an empty field, not
                    // "-1".
                    sbLine.Append(logData.ChargebackPriceBlack == -1 ? String.Empty : logData.ChargebackPriceBlack.ToString());
                    sbLine.Append("\",\"");
                    sbLine.Append(logData.ChargebackPriceColor == -1 ? String.Empty : logData.ChargebackPriceColor.ToString());
                    sbLine.Append("\",\"");
                    sbLine.Append(logData.ChargebackPrice == -1 ? String.Empty : logData.ChargebackPrice.ToString());
                    sbLine.Append("\",\"");
                    sbLine.Append(logData.Impressions.ToString());
                    sbLine.Append("\",\"");
                    sbLine.Append(PrintControlRule.GetDisplayString(logData.ColorMode, LangObject, LangID));
                    sbLine.Append("\",\"");
                    if (logData.OneSided)
                    {
                        sbLine.Append(getString("SDE_1_SIDED"));
                    }
                    else
                    {
                        sbLine.Append(getString("SDE_2_SIDED"));
                    }
                    sbLine.Append("\",\"");
                    sbLine.Append(logData.Message);
                    sbLine.Append("\",\"");
                    sbLine.Append(logData.PrintPolicyPlan);
                    sbLine.Append("\",\"");
                    sbLine.Append(logData.PrintControlRules);
                    sbLine.Append("\",\"");

                    // which PrintControlActivityLogEntryData
                    try
                    {
                        // entryAction is reused here for the notification column. If this parse
                        // fails, the cell gets the action text from above instead of an empty
                        // value.
                        entryAction = PrintControlActivityLogEntry.GetDisplayString((PrintControlActivityLogEntryData.CustomerNotifiedTypes)Enum.Parse(typeof(PrintControlActivityLogEntryData.CustomerNotifiedTypes), logData.ClientNotification, true), LangObject, LangID);
                    }
                    catch (NotSupportedException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (ArgumentNullException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (ArgumentException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (OverflowException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }

                    sbLine.Append(entryAction);
                    
                    sbLine.Append("\"");
                    
                    // Field values are not quote-escaped, so an embedded double quote in a name or
                    // message breaks that row's columns. The line is written as plain text, not
                    // HTML-encoded.
                    writerStream.WriteLine(sbLine.ToString());
                }
            }

            writerStream.Flush();

            // log the export of the Print Policy activity log
            ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_PRINT_POLICY_LOG", "SDE_PRINT_POLICY_LOG1", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

            FileDownload fileDownLoad = new FileDownload(GS);
            fileDownLoad.DownloadStream(Response, stream, filename);
		}

        /// <summary>
        /// Column order here must match the field order written per entry in Render. There are 18
        /// headers, so the list capacity of 13 is only a starting size.
        /// </summary>
        private string CreateHeaderRow()
        {
            List<string> list = new List<string>(13);
            list.Add("SDE_DATE");
            list.Add("SDE_DOCUMENT");
            list.Add("SDE_USER_NAME");
            list.Add("SDE_PRINTER");
            list.Add("SDE_PRINT_SERVER");
            list.Add("SDE_CLIENT_MACHINE");
            list.Add("SDE_TYPE");
            list.Add("SDE_ACTION_IMPEXP");
            list.Add("SDE_PRICE_BLACK_IMPRESSIONS");
            list.Add("SDE_PRICE_COLOR_IMPRESSIONS");
            list.Add("SDE_PRICE_TOTAL1");
            list.Add("SDE_IMPRESSIONS");
            list.Add("SDE_COLOR");
            list.Add("SDE_SIDES");
            list.Add("SDE_MESSAGE");
            list.Add("SDE_PRINT_POLICY_PLAN1");
            list.Add("SDE_PRINT_POLICY_RULE");
            list.Add("SDE_CUSTOMER_NOTIFIED");
            

            StringBuilder sb = new StringBuilder();

            foreach (string header in list)
            {
                sb.AppendFormat("{0},", getString(header));
            }

            // TrimEnd drops the trailing comma left by the loop, so "a,b," becomes "a,b". Header
            // names are not quoted, unlike the data fields.
            return sb.ToString().TrimEnd(new char[] { ',' });
        }
	}
}
