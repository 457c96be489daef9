/*
 * Builds a CSV of every action-log record and sends it to the browser as a download named
 * ActionLog.csv. Page_Load writes a header row of localized column labels, then one row per record
 * from the reader into an in-memory stream. Once flushed, the stream goes to FileDownload. Data
 * fields pass through CsvField, so commas and quotes inside values stay in their own column.
 */
using System;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for actionLogExport.
    /// </summary>
    public class actionLogExport : CWWBasePage
    {
        # region Constructor
        public actionLogExport()
            : base()
        {
        }
        #endregion

        protected void Page_Load(object sender, System.EventArgs e)
        {


            string filename = "ActionLog.csv";
            // The whole CSV is held in this stream, and nothing reaches the response until
            // DownloadStream runs at the end.
            System.IO.MemoryStream fs = new System.IO.MemoryStream();
            System.IO.StreamWriter f = new System.IO.StreamWriter(fs);
            string linehdr;
            string date = getString("SDE_DATE");
            string username = getString("SDE_USER_NAME");
            string ip = getString("SDE_IP_ADDRESS");
            string cat = getString("SDE_CATEGORY");
            string subcat = getString("SDE_SUBCATEGORY");
            string desc = getString("SDE_DESCRIPTION");
            // Header labels are joined with plain commas and are not passed through CsvField,
            // unlike the data rows below.
            linehdr = date + "," + username + "," + ip + "," + cat + "," + subcat + "," + desc;
            f.WriteLine(linehdr);

            using (System.Data.IDataReader idr = (new ActionLogDB(GS.Dsn)).getAllLogsOrderByDate(Dsn))
            {
            while (idr.Read())
            {
                System.Text.StringBuilder line = new System.Text.StringBuilder();
                // Date and user ID are HTML-encoded before quoting, so a character such as & or <
                // appears in the CSV as an entity like &amp; rather than as itself.
                line.Append(CsvField(Server.HtmlEncode((idr["al_date"]).ToString())) + ",");
                line.Append(CsvField(Server.HtmlEncode((idr["al_originatorUserID"]).ToString())) + ",");
                line.Append(CsvField(LangObject.getString(LangID, (idr["al_originatorAddress"]).ToString())) + ",");
                line.Append(CsvField(LangObject.getString(LangID, Server.HtmlEncode((idr["al_categoryEnumName"]).ToString()))) + ",");
                line.Append(CsvField(LangObject.getString(LangID, (idr["al_subCategoryEnumName"]).ToString())) + ",");
                // The stored description key is looked up as a localized format string, and the
                // stored parameter text fills it as a single argument; for example, a template
                // "Changed {0}" with params "x" gives "Changed x".
                line.Append(CsvField(string.Format(LangObject.getString(LangID, (idr["al_descEnumName"]).ToString()), (idr["al_descParams"]).ToString())) + "");
                f.WriteLine(line);
            }
            }
            // Flush moves text still buffered in the writer into fs; without it the stream handed
            // to DownloadStream could lack the last rows.
            f.Flush();

            (new FileDownload(GS)).DownloadStream(Response, fs, filename);
        }

        private static string CsvField(string value)
        {
            // Wraps the value in double quotes and doubles every embedded quote, and null becomes
            // an empty quoted field; for example, a"b becomes "a""b".
            return "\"" + (value ?? "").Replace("\"", "\"\"") + "\"";
        }

    }
}
