using System;
using System.Threading;
using System.Windows.Forms;
using Obrefen.Cloud.CommonVPClient;
using Obrefen.Cloud.CommonVPClient.Notification;
using Obrefen.Cloud.CommonVPClient.Task;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.JobSubmission
{
    /// <summary>
    /// The client program's start: the task dispatcher, with its parameters from the client's
    /// settings, set going until Enter is pressed. A token given as the first argument is kept in
    /// the user settings as sign-in keeps it; without one the token kept there is used. When the
    /// service refuses the token, the dispatcher opens the sign-in form on the UI thread.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            VPUserSettings userSettings = LocalUser.GetUserSettings();
            if (args.Length > 0)
            {
                LocalUser.CreateDir(LocalUser.GetRootRoamingDirectoryPath());
                userSettings.AuthenticationToken = args[0];
                LocalUser.SetUserSettings(userSettings);
            }

            // The dispatcher posts to the context it was created on: the Windows Forms UI thread,
            // whose message loop runs below, where the sign-in form is created and shown.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var taskDispatcherParam = new TaskDispatcherParam
            {
                AuthenticationToken = userSettings.AuthenticationToken,
                CloudServiceUrl = LocalUser.GetCloudServiceUrl(),
                ApplicationId = LocalUser.GetVirtualPrintApplicationId(),
                JobPath = LocalUser.GetJobDirectoryPath(),
                TaskPath = LocalUser.GetTasksDirectoryPath(),
                JobPollInterval = LocalUser.GetJobPollTaskInterval(),
                DriverUpdateInterval = TimeSpan.FromMinutes(LocalUser.GetDriverUpdateTaskInterval()),
                ClientInfoInterval = TimeSpan.FromMinutes(LocalUser.GetClientInfoTaskInterval()),
                SyncUserDevicesInterval = LocalUser.GetSyncUserDevicesInterval(),
                SyncContentClassificationSettingsInterval = LocalUser.GetSyncContentClassificationSettingsInterval(),
                RunContentClassificationInterval = LocalUser.GetRunContentClassificationInterval(),
                GetPrinterCloudWebUrl = LocalUser.GetAddPrintCloudWebUrl(),
                ResourceManager = CommonVPClient.Properties.Strings.ResourceManager,
                DirectPrintEnabled = LocalUser.IsDirectPrintEnabled(),
                RetainedJobDirectoryPath = LocalUser.GetRetainedJobDirectoryPath(),
                DriverConfigurationUpdateInterval = LocalUser.GetDriverConfigurationUpdateInterval(),
                CertificatePath = LocalUser.GetCertificateDirectoryPath(),
                AuthenticationForm = new Authentication.AuthenticationForm(LocalUser.GetCloudServiceUrl(), LocalUser.GetVirtualPrintApplicationId()),
                ShowOfflineDialog = taskData =>
                {
                    var offlineTask = Task.VPOfflineTask.GetInstance();
                    offlineTask.TaskData = (VPNotificationTaskData)taskData;
                    offlineTask.ShowDialog();
                }
            };

            using (var dispatcher = new TaskDispatcher(taskDispatcherParam))
            {
                dispatcher.UpdateTokenEvent += dispatcher.RefreshAuthenticationToken;
                dispatcher.AuthenticationCompletedEvent += (sender, token) => dispatcher.RefreshAuthenticationToken(token);
                dispatcher.TaskStatusEvent += (sender, e) =>
                {
                    if (!string.IsNullOrEmpty(e?.StatusMessage))
                    {
                        Console.WriteLine(e.StatusMessage);
                    }
                };
                dispatcher.StartAsync();
                Console.WriteLine("{0} client started: jobs in {1}, service {2}. Press Enter to stop.", MainApplicationContext.ObrefenCloudServicesName, taskDispatcherParam.JobPath, taskDispatcherParam.CloudServiceUrl);
                SynchronizationContext uiContext = SynchronizationContext.Current;
                new Thread(() =>
                {
                    Console.ReadLine();
                    // Closes the forms and ends the sign-in form's loop if it is open; then the
                    // main loop.
                    uiContext.Send(state => Application.Exit(), null);
                    uiContext.Post(state => Application.ExitThread(), null);
                }) { IsBackground = true }.Start();
                Application.Run();
                dispatcher.Stop();
            }
        }
    }
}
