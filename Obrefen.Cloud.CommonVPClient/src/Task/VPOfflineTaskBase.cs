using Obrefen.Cloud.CommonVPClient.Notification;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// A task that asks the user what to do with a job that could not reach the cloud. It is started
    /// on the UI thread through StartOfflineTask, with the access token as its state.
    /// </summary>
    public abstract class VPOfflineTaskBase : VirtualPrintTask
    {
        /// <summary>
        /// The job folder, its submission status and the action the notification offered.
        /// </summary>
        public VPNotificationTaskData TaskData { get; set; }

        /// <summary>
        /// SendOrPostCallback form of Start.
        /// </summary>
        public void StartOfflineTask(object state)
        {
            Start(state as string);
        }
    }
}
