using System;
using System.Web.SessionState;

namespace Obrefen.CWW
{
    /// <summary>
    /// Holds the url and download file name for a download, kept in the session
    /// </summary>
    [Serializable()]
    public class DeviceLogDownloadData
    {
        #region "Constants"
        /// <summary>
        /// Key used to hold this object in the session
        /// </summary>
        public static string SessionKey = "XDMDownLoaderData_SessionKey";
        #endregion

        #region " Members "
        /// <summary>
        /// The URL of the file to download
        /// </summary>
        public string Url;
        /// <summary>
        /// The name used when the file is downloaded
        /// </summary>
        public string DownloadFilename;
        #endregion

        #region "ns: Web Methods"
        /// <summary>
        /// Save this object to the session
        /// </summary>
        /// <param name="session">from page.session</param>
        public void SaveToSession(HttpSessionState session)
        {
            // Every instance uses the same key, so saving replaces any earlier download data. Only
            // one download is held per session. The class is serializable so it can also live in
            // out-of-process session state.
            session[SessionKey] = this;
        }

        #endregion
    }
}
