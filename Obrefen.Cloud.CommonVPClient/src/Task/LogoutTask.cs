using System;
using Obrefen.Cloud.CommonVPClient.Authentication;
using Obrefen.Logging.Core;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Signs the user out through the authentication form. The work runs synchronously inside
    /// OnStart, with no background worker, and no completed event is raised here.
    /// </summary>
    public class LogoutTask : VirtualPrintTask
    {
        private readonly IAuthenticationForm _authenticationForm;

        private static readonly Object _syncObject = new Object();
        private static LogoutTask _instance = null;

        /// <summary>
        /// Only the first call creates the instance. The form passed on later calls is ignored.
        /// </summary>
        public static LogoutTask GetInstance(IAuthenticationForm authenticationForm)
        {
            if (_instance == null)
            {
                lock (LogoutTask._syncObject)
                {
                    if (_instance == null)
                    {
                        _instance = new LogoutTask(authenticationForm);
                    }
                }
            }

            return _instance;
        }

        protected LogoutTask(IAuthenticationForm authenticationForm)
        {
            this._authenticationForm = authenticationForm;
        }

        protected override void OnStart(string authenticationToken)
        {
            try
            {
                this._lastChangedEventArgs = null;
                this._lastCompletedEventArgs = null;
                this._authenticationToken = authenticationToken;

                // now perform logout
                AuthenticationToken at = new AuthenticationToken(this._authenticationToken);

                // Logout is skipped while the form is shown modally.
                if (!this._authenticationForm.Modal)
                {
                    this._authenticationForm.CachedLogin = at.GetEmailAddress();
                    this._authenticationForm.Logout();
                }
                else
                {
                    Logger.LogInfoSource("UserLogout", "Skipped logout because authentication form is in modal mode.");
                }

                // This line is reached only when nothing above threw. After an exception the token
                // field keeps its value.
                this._authenticationToken = null;
            }
            catch (Exception ex)
            {
                Logger.LogExceptionSource("UserLogout", ex, "Failed to complete logout task. {0}", ex.Message);
            }
        }

        public override void Dispose()
        {

        }
    }
}
