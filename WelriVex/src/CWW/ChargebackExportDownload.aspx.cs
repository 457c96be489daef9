using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using System.IO;
using System.Text;

namespace Obrefen.CWW
{
    public partial class Administration_JobTracking_ChargebackExportDownload : CWWBasePage
    {
        /// <summary>
        /// Render is replaced, so the page markup is never written; the response body is only the
        /// CSV built here.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            var outputFilename = "ChargebackExport.csv";
            var backupStream = new MemoryStream();
            var outputStreamWriter = new
                StreamWriter(backupStream, System.Text.Encoding.UTF8) { AutoFlush = true };

            var currentImportDestination = Customers.GetImportDestination((IGlobalSettings)GS);

            Boolean includeCustomerKeyField;
            Boolean.TryParse(Request.QueryString["template"], out includeCustomerKeyField);
            // Only the header row is written, and the parsed template flag is not passed on: false
            // is always used.
            outputStreamWriter.WriteLine(CreateHeaderRow(currentImportDestination, false));

            outputStreamWriter.Flush();

            var fileDownload = new FileDownload((GlobalSettings)GS);
            // The stream is passed with its position at the end of what was written;
            // DownloadStream decides how it reads it.
            fileDownload.DownloadStream(Response, backupStream, outputFilename);
        }


        /// <summary>
        /// Column names come from the ChargebackField attribute text for the current language, in
        /// list order.
        /// </summary>
        private String CreateHeaderRow(CustomerImportDestination importTo, Boolean includeCustomerKeyField)
        {
            List<ChargebackField> values = new List<ChargebackField>();
            values.Add(ChargebackField.ChargebackSummary);
            values.Add(ChargebackField.Time);
            values.Add(ChargebackField.Print);
            StringBuilder header = new StringBuilder();
            foreach (var value in values)
                header.AppendFormat("{0},", CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(ChargebackField).AssemblyQualifiedName, value.ToString(), LangID, GS));
            
        // Each name is followed by a comma, so the last one is trimmed; with the three fields
        // below this gives "A,B,C".
        return header.ToString().TrimEnd(',');
        } 
        
    }
}
