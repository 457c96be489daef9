using System;
using System.Diagnostics;
using Obrefen.Cloud.CommonVPClient.Properties;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using Obrefen.Logging.Core;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Opens the profile page in the default browser through a generated local HTML file; it
    /// matches MyAnalyticsTask except for the URL and file name.
    /// </summary>
    public class MyProfileTask : VirtualPrintTask
    {
        #region Fields

        private const string HTML_FILE_NAME = "MyProfile.html";

        private readonly string _url;
        private readonly string _taskPath;
        private readonly string _htmlFileContent;
        private GetPrintHtmlFile _htmlFile;
        #endregion

        #region Constructors
        public MyProfileTask(string webPortalUrl, string taskPath, string htmlFileContent)
        {
            _url = webPortalUrl;
            _taskPath = taskPath;
            _htmlFileContent = htmlFileContent;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Clears the earlier event arguments so a restarted task reports only this run.
        /// </summary>
        protected override void OnStart(string authenticationToken)
        {
            _lastChangedEventArgs = null;
            _lastCompletedEventArgs = null;

            _authenticationToken = authenticationToken;
            try
            {
                // With an invalid token, the task completes with a failure event and opens no
                // page.
                if (IsTokenValid())
                {
                    _htmlFile = new GetPrintHtmlFile(_url, _authenticationToken, _taskPath, HTML_FILE_NAME);

                    var htmlFilePath = _htmlFile.Generate(_htmlFileContent);

                    CopyProgressImageToTaskPath(_taskPath);

                    using (var process = new Process())
                    {
                        process.StartInfo.UseShellExecute = true;
                        process.StartInfo.FileName = string.Format("file://{0}", htmlFilePath);
                        process.Start();
                    }

                    RaiseSuccessEvent(TimeSpan.FromSeconds(5));
                }
                else
                {
                    RaiseCompletedEvent(new TaskEventArgs(false, true, Strings.SDE_OBREFEN_MOBILE_PRINT));
                }
                State = VirtualPrintTaskState.Completed;
            }
            catch (Exception e)
            {
                // Error
                Logger.LogException(e, "Failed to complete MyProfile task. {0}", e.Message);
                // State is not set to Completed on this path.
                RaiseCompletedEvent(new TaskEventArgs(false, false, Strings.SDE_UNEXPECTED_ERROR_OCCURRED));
            }
        }

        /// <summary>
        /// Removes the generated file only if OnStart got as far as creating it.
        /// </summary>
        public override void Dispose()
        {
            if (_htmlFile != null)
            {
                _htmlFile.Delete();
            }
        }
        #endregion
    }
}
