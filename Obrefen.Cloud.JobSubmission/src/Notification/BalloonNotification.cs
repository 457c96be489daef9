using System;
using System.Threading;
using System.Windows.Forms;

using Obrefen.Cloud.JobSubmission.Task;
using Obrefen.Cloud.CommonVPClient.Notification;

namespace Obrefen.Cloud.JobSubmission.Notification
{
    /// <summary>
    /// Balloon notification is Toast notification implementation.
    /// </summary>
    public class BalloonNotification : IVPToastNotification
    {
        private NotifyIcon _trayIcon;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="trayIcon"></param>
        public BalloonNotification(NotifyIcon trayIcon)
        {
            _trayIcon = trayIcon;
            _trayIcon.BalloonTipClicked -= new EventHandler(_trayIcon_BalloonTipClicked);
            _trayIcon.BalloonTipClosed -= new EventHandler(_trayIcon_BalloonTipClosed);
            _trayIcon.BalloonTipClicked += new EventHandler(_trayIcon_BalloonTipClicked);
            _trayIcon.BalloonTipClosed += new EventHandler(_trayIcon_BalloonTipClosed);
        }
        public event SendOrPostCallback ActionHandler;

        /// <summary>
        /// Show Toast notification.
        /// </summary>
        /// <param name="taskData">Information for Toast notification.</param>
        /// <param name="timeout">Timeout.</param>
        public void ShowToast(VPToastTaskData taskData, int timeout)
        {
            // Every icon other than Info is shown as an error icon.
            _trayIcon.BalloonTipIcon = taskData.Icon == VPNotificationIcon.Info ? ToolTipIcon.Info : ToolTipIcon.Error;
            _trayIcon.BalloonTipTitle = taskData.Title;
            string infoText = string.Empty;
            // Each line is prefixed with one space. For example, lines "A" and "B" give " A B".
            // With no lines the text stays empty and no balloon is shown.
            foreach (string text in taskData.InfoLines)
            {
                infoText = string.Format("{0} {1}", infoText, text);
            }
            _trayIcon.BalloonTipText = infoText;
            // The task data is kept on the tray icon so the click and close handlers can recover
            // the job. The next toast replaces it.
            _trayIcon.Tag = taskData;
            if (!string.IsNullOrEmpty(_trayIcon.BalloonTipText))
            {
                _trayIcon.ShowBalloonTip(timeout);
            }
        }

        /// <summary>
        /// Event handler for <seealso cref="NotifyIcon.BalloonTipClosed"/>.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">The event data.</param>
        private void _trayIcon_BalloonTipClosed(object sender, EventArgs e)
        {
            // A closed balloon for an offline error reports the job as Ignored. Any other toast
            // reports None.
            VPNotificationTaskData taskData = new VPNotificationTaskData() { Action = VPNotificationAction.None };
            NotifyIcon trayIcon = sender as NotifyIcon;
            if (trayIcon != null)
            {
                VPToastTaskData offlineTask = trayIcon.Tag as VPToastTaskData;
                if (offlineTask != null && offlineTask.IsOfflineError)
                {
                    taskData = new VPNotificationTaskData() { JobFolder = offlineTask.JobSubmission.JobFolder, Action = VPNotificationAction.Ignored, JobStatus = offlineTask.JobSubmission.Status };
                }
            }
            // The callback runs directly on the thread that raised the tray event. It is not
            // posted.
            if (ActionHandler != null)
            {
                ActionHandler(taskData);
            }
        }

        /// <summary>
        /// Event handler for <seealso cref="NotifyIcon.BalloonTipClicked"/>.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">The event data.</param>
        private void _trayIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            VPNotificationTaskData taskData = new VPNotificationTaskData() { Action = VPNotificationAction.None };
            NotifyIcon trayIcon = sender as NotifyIcon;
            if (trayIcon != null)
            {
                VPToastTaskData offlineTask = trayIcon.Tag as VPToastTaskData;
                if (offlineTask != null && offlineTask.IsOfflineError)
                {
                    // OfflinePrinting is requested only when the job has offline devices.
                    // Otherwise the click counts as Ignored, the same as closing.
                    if (offlineTask.JobSubmission.HasOfflineDevices)
                    {
                        taskData = new VPNotificationTaskData() { JobFolder = offlineTask.JobSubmission.JobFolder, Action = VPNotificationAction.OfflinePrinting, JobStatus = offlineTask.JobSubmission.Status };
                    }
                    else
                    {
                        taskData = new VPNotificationTaskData() { JobFolder = offlineTask.JobSubmission.JobFolder, Action = VPNotificationAction.Ignored, JobStatus = offlineTask.JobSubmission.Status };
                    }
                }
            }
            if (ActionHandler != null)
            {
                ActionHandler(taskData);
            }
        }
    }
}
