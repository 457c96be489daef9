using System;

namespace Obrefen.Parsers.CBPE
{
    /// <summary>
    /// Carries the exit code and exit time of the engine's process when it exits.
    /// </summary>
    public class ProcessExitedEventArgs : System.EventArgs
    {
        public ProcessExitedEventArgs(int exitCode, DateTime exitTime)
        {
            this.ExitCode = exitCode;
            this.ExitTime = exitTime;
        }

        public int ExitCode { get; }
        public DateTime ExitTime { get; }
    }
}
