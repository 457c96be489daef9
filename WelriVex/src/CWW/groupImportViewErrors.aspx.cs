using System;
using System.IO;
using System.Web.UI;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public partial class groupImportViewErrors : CWWBasePage
    {
        /// <summary>
        /// Builds the error CSV from the last import results in session; with none, an empty file
        /// is still downloaded.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            MemoryStream ms = new MemoryStream();
            StreamWriter sw = new StreamWriter(ms);
            sw.AutoFlush = true;

            if (Session.Contents["DbaUserImportResults"] != null)
            {
                DbaUserImportResults results = Session.Contents["DbaUserImportResults"] as DbaUserImportResults;
                if (results != null && results.ErrorFileData != null)
                {
                    // The header row gets one extra column naming the errors, matching the extra
                    // field each error row carries.
                    sw.WriteLine(String.Format("{0},{1}", results.ErrorFileHeaderRow, getString("SDE_IMPORT_ERRORS")));
                    foreach (string s in results.ErrorFileData)
                        sw.WriteLine(s);
                }
            }

            // Flushes before handing the stream over so all written rows are in the buffer.
            sw.Flush();
            FileDownload fd = new FileDownload(GS);
            fd.DownloadStream(this.Page.Response, ms, "ImportGroupErrors.csv");
        }
    }
}
