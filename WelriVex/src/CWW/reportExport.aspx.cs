/*
 * Sends exported report files to the browser. When the session list holds several files, they are
 * zipped into one download. A single file is streamed as an attachment. With no list, the browser
 * is redirected to the named file under the data directory URL.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net.Mime;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for reportExport.
	/// </summary>
	public class reportExport : CWWBasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            string fileName = "";
            try
            {
                fileName = Request.QueryString["reportName"];
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }

            string dataDir = Request.MapPath("../data");

            // build url to data directory
            string url = (Request.IsSecureConnection ? "https://" : "http://") + Base.LocalServerDNSName;

            string serverPort = Request.ServerVariables["SERVER_PORT"];
            if (serverPort != (Request.IsSecureConnection ? "443" : "80"))
                url += ":" + serverPort;
            url += Request.ServerVariables["PATH_INFO"];
            // Cuts the page name from the URL, leaving its directory; for example,
            // .../app/reports/reportExport.aspx becomes .../app/reports.
            url = url.Substring(0, url.LastIndexOf("/"));


            ListDictionary fileList = new ListDictionary();
            // fileNames holds the paths of the exported files. Without that entry the list stays
            // empty and the redirect branch runs.
            if (ExistsInSession("fileNames"))
            {
                fileList = GetFromSession<ListDictionary>("fileNames", false);
            }

            if (fileList != null && fileList.Count > 1)
            {
                string[] fileArray = new string[fileList.Count];
                fileList.Values.CopyTo(fileArray, 0);

                byte[] outFile = Obrefen.CWW.CWWLib.Compress.CompressFiles(fileArray);
                Context.Response.Clear();
                Context.Response.ContentType = "application/octet-stream";
                // The zip is named after the first file's name following its last backslash, with
                // a .zip extension; for example, C:\x\Assets.csv gives Assets.zip.
                string zipFileName = fileArray[0].Substring(fileArray[0].LastIndexOf('\\') + 1);
                zipFileName = Path.ChangeExtension(zipFileName, ".zip");
                Context.Response.AddHeader("content-disposition", "attachment;filename=" + zipFileName);
                Context.Response.BinaryWrite(outFile);
                Context.Response.Flush();
                Context.Response.End();
            }
            else if (fileList != null && fileList.Count == 1)
            {
                string[] fileArray = new string[fileList.Count];
                fileList.Values.CopyTo(fileArray, 0);

                Context.Response.Clear();
                Context.Response.ContentType = "application/octet-stream";
                // The download name here is the reportName query value passed through Escape, not
                // the name of the stored file.
                ContentDisposition cd = new ContentDisposition { FileName = MimeZo.SecurityProvider.SecurityCommon.Escape(fileName) };
                Context.Response.AddHeader("content-disposition", cd.ToString());
                Context.Response.WriteFile(fileArray[0]);
                Context.Response.End();
            }
            else
            {
                fileName = url.Replace("reports", "data") + "/" + fileName;
                Response.Redirect(fileName);
            }

        }
    }
}
