namespace Obrefen.VELVELIN
{
    using Obrefen.CWW.CWWLib;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    using System.IO;

    /// <summary>code behing for download errors page used when trying to download the error file after performing mass data import actions</summary>
    public partial class AdminJobTrackingUsersImportViewErrors : CWW.CWWBasePage
    {
        // page is rendered dynamically (does NOT use any client side buttons, etc.)
        protected override void Render(HtmlTextWriter writer)
        {
            // Builds the whole CSV in memory and sends it as a download in place of any page
            // markup.
            MemoryStream stream = new MemoryStream();
            StreamWriter sw = new StreamWriter(stream);
            sw.AutoFlush = true;

            // Starts from an empty results object so a missing session entry yields a file with no
            // rows rather than an error.
            CWW.DbaUserImportResults results = new CWW.DbaUserImportResults();

            if (Session.Contents["DbaUserImportResults"] != null)
            {
                results = Session.Contents["DbaUserImportResults"] as CWW.DbaUserImportResults;
            }

            // The as cast gives null if the session holds another type, in which case an empty
            // file is sent.
            if (results != null)
            {
                if (results.ErrorFileData != null)
                {
                    //include header row
                    sw.WriteLine(string.Format("{0},{1}", results.ErrorFileHeaderRow, getString("SDE_IMPORT_ERRORS")));

                    //include each error line
                    foreach (string line in results.ErrorFileData)
                    {
                        sw.WriteLine(line);
                    }
                }
            }

            //write everything out to stream
            sw.Flush();

            //now download file to user
            FileDownload dl = new FileDownload(this.GS);
            dl.DownloadStream(this.Page.Response, stream, "ImportCustomersErrors.csv"); 
        }

    }
}
