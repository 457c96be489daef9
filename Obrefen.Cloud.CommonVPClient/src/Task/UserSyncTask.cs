using System;
using System.ComponentModel;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.ServiceClient;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Refreshes the user's device cache (userDevices.json): the devices installed on this machine
    /// are sent to the cloud, which answers with the user's devices and offline settings.
    /// </summary>
    public class UserSyncTask : VirtualPrintTask
    {
        private readonly BackgroundWorker _backgroundWorker;
        private readonly string _cloudServiceUrl;
        private readonly string _taskPath;

        public UserSyncTask(string cloudServiceUrl, string taskPath)
        {
            _cloudServiceUrl = cloudServiceUrl;
            _taskPath = taskPath;
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!IsTokenValid())
            {
                e.Result = new TaskEventArgs(false, true);
                return;
            }

            var request = new UserDevicesInformationRequest(GetInstalledDeviceIds());
            request.AuthenticationToken = _authenticationToken;
            var provider = new JsonServiceProvider(_cloudServiceUrl);
            VirtualPrintDevices devices = provider.ExecuteRequest<VirtualPrintDevices>(request);
            if (devices != null)
            {
                LocalUser.SetUserDeviceCache(devices);
            }

            e.Result = new TaskEventArgs(true) { UserState = devices };
        }

        /// <summary>
        /// The devices the client service reports as installed; none when it cannot be reached.
        /// </summary>
        private Guid[] GetInstalledDeviceIds()
        {
            try
            {
                using (var client = new ClientExecClient())
                {
                    DeviceData data = client.GetDeviceIds();
                    return data?.DeviceIds ?? new Guid[0];
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log($"UserSyncTask could not get the installed devices: {ex.Message}", Name, ClientLogLevel.Warning);
                return new Guid[0];
            }
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            State = VirtualPrintTaskState.Completed;
            TaskEventArgs args;
            if (e.Error != null)
            {
                ClientLogger.Log($"UserSyncTask failed: {e.Error}", Name, ClientLogLevel.Error);
                args = new TaskEventArgs(false, false, e.Error.Message);
            }
            else
            {
                args = (TaskEventArgs)e.Result;
            }

            RaiseCompletedEvent(args);
        }

        protected override void OnStart(string authenticationToken)
        {
            _lastChangedEventArgs = null;
            _lastCompletedEventArgs = null;
            _authenticationToken = authenticationToken;
            if (!_backgroundWorker.IsBusy)
            {
                _backgroundWorker.RunWorkerAsync();
            }
        }

        public override void Dispose()
        {
            _backgroundWorker.Dispose();
        }
    }
}
