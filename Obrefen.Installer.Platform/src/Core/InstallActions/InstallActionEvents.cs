using System;
using System.Collections.Generic;

namespace Obrefen.Installer.Platform.Core.InstallActions
{
    public class ProgressUpdateEventArgs
        : EventArgs
    {
        /// <summary>
        /// Progress is reported on a 0 to 100 scale, as shown by the values sent by the actions.
        /// </summary>
        public float Progress;

        public String ProgressText;
    }

    public class EstimatedRemainingExecutionTimeUpdateEventArgs
        : EventArgs
    {
        public long EstimatedRemainingExecutionTimeInSeconds;
    }

    public class ProgressDetailsUpdateEventArgs
        : EventArgs
    {
        public String ProgressDetailsUpdate;
    }

    public class ActionUIMessageEventArgs
        : EventArgs
    {
        public enum UIMessageType
        {
            Generic,
            Info,
            Question,
            Warning,
            Error
        }

        public String Message;
        public UIMessageType MessageType;

        /// <summary>
        /// MessageButtons and Result let the handler return the user's answer to the action that
        /// raised the message.
        /// </summary>
        public System.Windows.Forms.MessageBoxButtons MessageButtons;
        public System.Windows.Forms.DialogResult Result;

        /// <summary>
        /// The number of the button selected by default, counting from 1.
        /// </summary>
        public int DefaultButton = 1;
    }

    public class CancellableUpdateEventArgs
        : EventArgs
    {
        public bool IsCancellable;
    }

    public class FilesInUseEventArgs
        : EventArgs
    {
        public List<String> Applications;
        public bool UseRestartManager;
        public System.Windows.Forms.DialogResult Result;
    }
}
