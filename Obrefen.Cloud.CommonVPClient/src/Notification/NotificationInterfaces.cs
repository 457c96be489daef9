using System;
using System.Threading;
using System.Windows.Forms;
using Obrefen.Cloud.CommonVPClient.Task;

namespace Obrefen.Cloud.CommonVPClient.Notification
{
    /// <summary>
    /// Form shown when the client is offline
    /// </summary>
    public interface IOfflineForm
    {
        bool Modal { get; }

        DialogResult ShowDialog(VPOfflineTaskBase data);
    }

    /// <summary>
    /// Toast notification
    /// </summary>
    public interface IVPToastNotification
    {
        /// <summary>
        /// SendOrPostCallback fits SynchronizationContext.Post, so the handler can be posted to the
        /// UI thread.
        /// </summary>
        event SendOrPostCallback ActionHandler;

        void ShowToast(VPToastTaskData taskData, int timeout);
    }

    /// <summary>
    /// Creates toast notifications for the operating system
    /// </summary>
    public interface IVPToastNotificationFactory
    {
        /// <summary>
        /// Takes the operating system, so which notification is created can depend on it.
        /// </summary>
        IVPToastNotification CreateNotification(OperatingSystem os);
    }
}
