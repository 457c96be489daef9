using System;
using System.Collections.Generic;
using System.Linq;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Process.DDFF;

namespace CaldaNex.Process
{
    /// <summary>
    /// Builds the front-panel console record for a printer container.
    /// </summary>
    public class PrinterConsoleDataDDFF : DeviceDataExportDDFF, IDisposable
    {
        #region Private Methods

        /// <summary>
        /// Encodes the lock flag as 1 for locked and 2 for unlocked; 0 is never produced.
        /// </summary>
        private uint GetConsoleLocked(bool Locked)
        {
            if (Locked)
                return 1;
            else
                return 2;
        }
        #endregion
        #region Internal Public Method

        /// <summary>
        /// Create a PrinterConsole Data Object
        /// </summary>
        /// <param name="deviceToExport"></param>
        /// <returns></returns>
        public PrinterConsole[] PreparePrinterConsoleObject(PrinterDataContainer deviceToExport)
        {

            if (deviceToExport == null) return null;
            if (deviceToExport.printer == null) return null;
            if (deviceToExport.printer.printerInformation == null) return null;

            if (deviceToExport.printer.printerInformation == null) return null;
            if (deviceToExport.advancedPrinterStatus == null) return null;
            if (deviceToExport.advancedPrinterStatus.printerConsole == null) return null;



            try
            {
                //List is made to make it easy to append an array of printerConsoleLine Objects
                IList<PrinterConsole> intermediateList = new List<PrinterConsole>();

                intermediateList.Add(new PrinterConsole());
                // This value is overwritten on the next line, so the language always comes from
                // the console data.
                intermediateList[0].Language = deviceToExport.printer.printerInformation.deviceLanguage;
                intermediateList[0].Language = deviceToExport.advancedPrinterStatus.printerConsole.language;
                intermediateList[0].Country = deviceToExport.advancedPrinterStatus.printerConsole.country;

                // A negative character count leaves DisplayCharactersCount unset instead of
                // overflowing the unsigned conversion.
                if (deviceToExport.advancedPrinterStatus.printerConsole.displayCharactersCount >= 0)
                {
                    intermediateList[0].DisplayCharactersCount = Convert.ToUInt32(deviceToExport.advancedPrinterStatus.printerConsole.displayCharactersCount);
                    intermediateList[0].DisplayCharactersCountSpecified = true;
                }

                intermediateList[0].Locked = GetConsoleLocked(deviceToExport.advancedPrinterStatus.printerConsole.locked);
                // The console line list is assigned by reference, so the export record shares the
                // same list instance as the source.
                intermediateList[0].LineList = deviceToExport.advancedPrinterStatus.printerConsole.lines;



                return intermediateList.ToArray();
            }
            catch (NotSupportedException ex)
            {
                Logger.logError("Exception on PrinterConsoleDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress +
                    "\n" + ex.Message, ex, "PrinterConsoleDataDDFF");
                return null;
            }
            catch (OverflowException ex)
            {
                Logger.logError("Exception on PrinterConsoleDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress +
                    "\n" + ex.Message, ex, "PrinterConsoleDataDDFF");
                return null;
            }
        }
        #endregion
        #region IDisposable Members

        void IDisposable.Dispose()
        {
        }

        #endregion
    }
}
