namespace Obrefen.CWW.CWWLib.PrinterClone
{
    public class PrinterClonePolling
    {
        public PrinterClonePolling()
        {
        }

        /// <summary>
        /// Empty body. Calling it does nothing.
        /// </summary>
        public void PollCloneInstallStatus()
        {
        }
    }
}
