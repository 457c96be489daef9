using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// DeviceLogDownload.aspx is a page (and <see cref="Obrefen.CWW.CWWLib.FileDownload"/> handler)
    /// for downloading large device log files without completely
    /// interrupting the user's session or crashing the browser.
    /// 
    /// It has no UI code (.aspx), just .aspx.cs logic code. It uses <see cref="DeviceLogDownloadData"/>
    /// to handle the standard state issues concerned with large forms during downloads
    /// which can adversely affect ASP.NET performance.
    /// </summary>
    public partial class Devices_Printers_DeviceLogDownload : CWWBasePage
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                string url = null;
                string filename = null;

                // The download details are handed over through the session. They are removed as
                // soon as they are read, so each hand-off serves one download. If they are
                // missing, the page throws, and the catch below logs it.
                if (Session[DeviceLogDownloadData.SessionKey] != null)
                {
                    var data = (DeviceLogDownloadData)Session[DeviceLogDownloadData.SessionKey];
                    if (data != null)
                    {
                        url = data.Url;
                        filename = data.DownloadFilename;
                    }
                    Session.Remove(DeviceLogDownloadData.SessionKey);
                }
                else
                {
                    throw new ArgumentNullException("DeviceLogDownload page expects DeviceLogDownloadData to be in Session. Please see that class for more information.");
                }

                FileDownload fileDownloader = new FileDownload(GS);

                // The request timeout is raised to the downloader's own limit so a large log file
                // is not cut off by the default script timeout.
                Server.ScriptTimeout = fileDownloader.TimeoutSeconds;
                Uri gs_uri = new Uri(url);

                fileDownloader.DownloadFile(Response, gs_uri, filename);
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logError(getString("SDE_UNABLE_DOWNLOAD_PRINTER"), ex);
            }
        }
    }
}
