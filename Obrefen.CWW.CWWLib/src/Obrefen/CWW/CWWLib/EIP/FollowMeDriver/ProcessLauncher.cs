using System;
using System.Text;
using System.Diagnostics;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.EIP.FollowMeDriver
{
    /// <summary>
    /// This class provides methods for launching external processes
    /// </summary>
    public class ProcessLauncher
    {
        #region variables
        private ErrorLog logger = ErrorLog.getInstance();
        #endregion
        /// <summary>
        /// Blocks until the process exits. Any text on stderr counts as failure even when the exit
        /// code is zero, and the exit code is never checked.
        /// </summary>
        public virtual void StartProcess(String processName, String processArgs)
        {
            if (!SecurityCommon.ValidateFiles(processName, SecurityCommon.ProcessValidatorFor.ExeFile))
            {
                throw new ProcessLauncherException("StartProcess: Invalid process supplied");
            }

            if (!SecurityCommon.ValidateArguments(processArgs, SecurityCommon.ArgumentValidatorFor.Generic))
            {
                throw new ProcessLauncherException("StartProcess: Invalid process arguments supplied");
            }

            String processErrorOutput = null;
            String processStandartOutput = null;

            Process proc = new Process();

            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.RedirectStandardError = true;
            proc.StartInfo.RedirectStandardOutput = true;

            proc.StartInfo.FileName = processName;
            proc.StartInfo.Arguments = processArgs;

            try
            {
                proc.Start();
                // Stderr is read on another thread while stdout is read here, so neither pipe
                // can fill up and block the child.
                var errorReadTask = System.Threading.Tasks.Task.Run(() => SecurityCommon.GetFileContent(proc.StandardError));
                processStandartOutput = SecurityCommon.GetFileContent(proc.StandardOutput);
                processErrorOutput = errorReadTask.Result;
                proc.WaitForExit(); 

            }
            catch (Exception e)
            {
                String errorMessage = string.Format("An error has occurred while trying to execute process: {0} with arguments: {1} ", processName, processArgs);
                throw new ProcessLauncherException(errorMessage, e);
               
            }
            finally
            {
                // This also runs when Start or a read threw, so output captured before the failure
                // is still logged.
                if (!String.IsNullOrEmpty(processStandartOutput))
                    logger.logInfo(processStandartOutput); 
                
                if (!String.IsNullOrEmpty(processErrorOutput))
                {
                    StringBuilder errorMessage = new StringBuilder();
                    errorMessage.AppendLine(string.Format("An error has occurred while executing process: {0} with arguments: {1}", processName, processArgs));
                    errorMessage.AppendLine(string.Format("Error output of process is: {0}", processErrorOutput));

                    // Throwing from finally replaces any exception already propagating from the
                    // catch block. It also skips Dispose on this path.
                    throw new ProcessLauncherException(errorMessage.ToString());
                }

                proc.Dispose();
            }

        }
    }

    [Serializable]
    public class ProcessLauncherException : Exception
    {
        public ProcessLauncherException() { }
        public ProcessLauncherException(String message) : base(message) { }
        public ProcessLauncherException(String message, Exception innerException)
            : base(message, innerException) { }
    }
}
