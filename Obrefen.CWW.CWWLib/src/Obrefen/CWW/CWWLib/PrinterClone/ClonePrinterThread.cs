using System;

namespace Obrefen.CWW.CWWLib.PrinterClone
{
    public class ClonePrinterThread
    {
        private PrinterClone _printer;

        public ClonePrinterThread(PrinterClone printer)
        {
            _printer = printer;
        }

        /// <summary>
        /// Catches every exception so that a failure on one printer is logged instead of ending the
        /// thread-pool thread.
        /// </summary>
        public void ThreadPoolCallback(Object threadContext)
        {
            try
            {
                _printer.clone();
            }
            catch (ArgumentException argExp)
            {
                // The specific catches log the same thing as the general one. They only separate
                // the exception types.
                ErrorLog.getInstance().logError(argExp.ToString());
            }
            catch (AggregateException aggregateException)
            {
                ErrorLog.getInstance().logError(aggregateException.ToString());
            }
            catch (Exception e)
            {
                ErrorLog.getInstance().logError(e.ToString());
            }
        }
    }
}
