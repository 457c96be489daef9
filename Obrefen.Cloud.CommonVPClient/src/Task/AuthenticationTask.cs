using System;
using Obrefen.Cloud.CommonVPClient.Authentication;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Signs the user in through the authentication form. There is one instance; it runs on the UI
    /// thread (started through StartAuthenticationTask), stores the new token in the user settings
    /// and completes with the token as UserState. Tasks that waited for a token are its children.
    /// </summary>
    public class AuthenticationTask : VirtualPrintTask
    {
        private static readonly object _syncObject = new object();
        private static AuthenticationTask _instance;

        private readonly IAuthenticationForm _authenticationForm;

        /// <summary>
        /// Only the first call creates the instance; the form passed on later calls is ignored.
        /// </summary>
        public static AuthenticationTask GetInstance(IAuthenticationForm authenticationForm)
        {
            if (_instance == null)
            {
                lock (_syncObject)
                {
                    if (_instance == null)
                    {
                        _instance = new AuthenticationTask(authenticationForm);
                    }
                }
            }

            return _instance;
        }

        protected AuthenticationTask(IAuthenticationForm authenticationForm)
        {
            _authenticationForm = authenticationForm;
            State = VirtualPrintTaskState.Ready;
        }

        public override bool IsAuthenticationRequired
        {
            get { return false; }
        }

        /// <summary>
        /// SendOrPostCallback form of Start.
        /// </summary>
        public void StartAuthenticationTask(object state)
        {
            Start(state as string);
        }

        protected override void OnStart(string authenticationToken)
        {
            _lastChangedEventArgs = null;
            _lastCompletedEventArgs = null;
            _authenticationToken = authenticationToken;

            TaskEventArgs args;
            try
            {
                var result = _authenticationForm.Modal ? System.Windows.Forms.DialogResult.None : _authenticationForm.ShowDialog();
                string token = _authenticationForm.AuthenticationToken;
                if (result == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(token))
                {
                    VPUserSettings settings = LocalUser.GetUserSettings();
                    settings.AuthenticationToken = token;
                    LocalUser.SetUserSettings(settings);
                    _authenticationToken = token;
                    args = new TaskEventArgs(true) { UserState = token };
                }
                else
                {
                    args = new TaskEventArgs(false, true);
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log($"Authentication failed: {ex}", ClientLogger.TaskDispatcher, ClientLogLevel.Error);
                args = new TaskEventArgs(false, true, ex.Message);
            }

            // Back to Ready before completion, so the dispatcher can start it again.
            State = VirtualPrintTaskState.Ready;
            RaiseCompletedEvent(args);
        }

        public override void Dispose()
        {
        }
    }
}
