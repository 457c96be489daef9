using System;
using System.Web;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs.Render
{
    /// <summary>
    /// Derives the disk path, absolute URL and app-relative URL of one chart image from a single
    /// file name.
    /// </summary>
    public class ChartFilePath
    {
        string _fileName;
        GlobalSettings _gs;

        public ChartFilePath()
        {
            FileName = "";
        }

        public ChartFilePath(GlobalSettings gs, ReportGraph reportGraph)
            : this()
        {
            _gs = gs;
            if (reportGraph.KeepUnique)
            {
                // With KeepUnique the name gets a GUID suffix, for example
                // "DevicesUsageDay_<guid>"; without it, each run of a type overwrites the same
                // file.
                _fileName = string.Format("{0}_{1}", reportGraph.ReportType.ToString(), Guid.NewGuid());
            }
            else
            {
                _fileName = reportGraph.ReportType.ToString();
            }

            

        }

        public string FileName 
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public string FullPath
        {
            get { return CreateFullPath(); }
        }

        public string Url
        {
            get { return CreateUrlFullPath(); }
        }

        public string RelativeUrl
        {
            get { return CreateRelativeUrlPath(); }
        }

        private string CreateFullPath()
        {
            // Assumes the install directory ends with a separator, because "data" is appended
            // directly.
            return string.Format("{0}data\\{1}.png", Common.getCWWInstallDirectory(), _fileName);
        }

        private string CreateUrlFullPath()
        {
            // The scheme follows the current web request; a scheduled job has no HttpContext, so
            // it always gets http.
            if ((HttpContext.Current != null) && (HttpContext.Current.Request.IsSecureConnection == true))
            {
                return string.Format("https://{0}:{1}/{2}/{3}/{4}.png", _gs.gs_localServerDNSName, _gs.gs_serverPort, _gs.gs_virtualDirectory, "data", _fileName);
            }
            else
            {
                return string.Format("http://{0}:{1}/{2}/{3}/{4}.png", _gs.gs_localServerDNSName, _gs.gs_serverPort, _gs.gs_virtualDirectory, "data", _fileName);
            }
        }

        private string CreateRelativeUrlPath()
        {
            return string.Format("~/{0}/{1}.png", "data", _fileName);
        }

    }
}
