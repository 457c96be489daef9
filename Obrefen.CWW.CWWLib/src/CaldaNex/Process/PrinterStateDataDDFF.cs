using System;
using System.Collections.Generic;
using System.Linq;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using Obrefen.CWW.CWWLib;
using CaldaNex.Process.DDFF;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace CaldaNex.Process
{
    /// <summary>
    /// Builds the printer state record, adding the hr device status and detected error state from
    /// the discovery database, since the platform readers do not supply them.
    /// </summary>
    public class PrinterStateDataDDFF : DeviceDataExportDDFF, IDisposable
    {
        #region Internal Public Method

        /// <summary>
        /// Create a PrinterState Data Object
        /// </summary>
        /// <param name="deviceToExport"></param>
        /// <returns></returns>
        public PrinterState[] PreparePrinterStateObject(DeviceDataContainer deviceToExport)
        {
            // A null container throws here instead of returning null, unlike the other exporters.
            if (deviceToExport == null)
                throw new ArgumentNullException("deviceToExport object is null");



            try
            {
                //List is made to make it easy to append an array of PrinterState Objects
                IList<PrinterState> intermediateList = new List<PrinterState>();

                PrinterState o = new PrinterState();
                // PrinterStatus is set to 2 whenever a status ID is present, whatever its value.
                // Without one, it is left at its default.
                if (deviceToExport.device.deviceStatus.statusIDSpecified)
                {
                    o.PrinterStatus = 2;
                }

                //Getting data that is not provided by the platform readers
                DiscoDB db = new DiscoDB(GS.DiscoDsn);
                DiscoveryData discoveryData = db.getDiscoveryDataByIPDecimal(deviceToExport.device.deviceIdentification.ipAddress);
                // A missing database row makes the null-conditional comparison false, so both hr
                // fields stay unspecified rather than causing a throw.
                if (discoveryData?.HrDeviceStatus > -1)
                {
                    o.hrDeviceStatus = Convert.ToUInt32(discoveryData.HrDeviceStatus);
                    o.hrDeviceStatusSpecified = true;
                }

                if (discoveryData?.HrPrinterDetectedErrorState > -1)
                {
                    o.DetectedErrorState = Convert.ToUInt32(discoveryData.HrPrinterDetectedErrorState);
                    o.DetectedErrorStateSpecified = true;

                }

                o.PrinterStatusIcon = deviceToExport.device.deviceStatus.icon.ToString();
                // The communication times are copied to the second, so milliseconds are dropped.
                // They are always marked Specified, even when the source holds a default date.
                o.LastComm = new DateTime(
                    deviceToExport.device.deviceStatus.lastComm.Year,
                    deviceToExport.device.deviceStatus.lastComm.Month,
                    deviceToExport.device.deviceStatus.lastComm.Day,
                    deviceToExport.device.deviceStatus.lastComm.Hour,
                    deviceToExport.device.deviceStatus.lastComm.Minute,
                    deviceToExport.device.deviceStatus.lastComm.Second,
                    DateTimeKind.Local);

                o.LastCommSpecified = true;

                o.LastCommAttempt = new DateTime(
                    deviceToExport.device.deviceStatus.lastCommAttempt.Year,
                    deviceToExport.device.deviceStatus.lastCommAttempt.Month,
                    deviceToExport.device.deviceStatus.lastCommAttempt.Day,
                    deviceToExport.device.deviceStatus.lastCommAttempt.Hour,
                    deviceToExport.device.deviceStatus.lastCommAttempt.Minute,
                    deviceToExport.device.deviceStatus.lastCommAttempt.Second,
                    DateTimeKind.Local);

                o.LastCommAttemptSpecified = true;




                intermediateList.Add(o);

                return intermediateList.ToArray();

            }

            catch (InvalidOperationException ex)
            {
                Logger.logError("Exception on PrinterStateDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress +
                    "\n" + ex.Message, ex, "PrinterStateDataDDFF");
                return null;
            }
            catch (InvalidCastException ex)
            {
                Logger.logError("Exception on PrinterStateDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress +
                    "\n" + ex.Message, ex, "PrinterStateDataDDFF");
                return null;
            }
        }

        /// <summary>
        /// Create a PrinterState Data Object
        /// </summary>
        /// <param name="deviceToExport"></param>
        /// <returns></returns>
        public PrinterState[] PreparePrinterStateObject(PrinterDataContainer deviceToExport)
        {
            if (deviceToExport == null)
                throw new ArgumentNullException("deviceToExport object is null");

            try
            {
                //List is made to make it easy to append an array of PrinterState Objects
                IList<PrinterState> intermediateList = new List<PrinterState>();

                PrinterState o = new PrinterState();
                if (deviceToExport.printer.printerStatus.statusIDSpecified)
                {
                    o.PrinterStatus = 2;
                }


                //Getting data that is not provided by the platform readers
                DiscoDB db = new DiscoDB(GS.DiscoDsn);
                // The printer identification is dereferenced without a check. The database lookup
                // is keyed by this IP address string.
                DiscoveryData discoveryData = db.getDiscoveryDataByIPDecimal(deviceToExport.printer.printerIdentification.ipAddress);
                if (discoveryData?.HrDeviceStatus > -1)
                {
                    o.hrDeviceStatus = Convert.ToUInt32(discoveryData.HrDeviceStatus);
                    o.hrDeviceStatusSpecified = true;
                }

                if (discoveryData?.HrPrinterDetectedErrorState > -1)
                {
                    o.DetectedErrorState = Convert.ToUInt32(discoveryData.HrPrinterDetectedErrorState);
                    o.DetectedErrorStateSpecified = true;

                }


                // Status, identification and the timestamps are read without null checks, so a
                // missing part throws a NullReferenceException, which neither catch handles.
                o.PrinterStatusIcon = deviceToExport.printer.printerStatus.icon.ToString();
                o.LastComm = new DateTime(
                    deviceToExport.printer.printerStatus.lastComm.Year,
                    deviceToExport.printer.printerStatus.lastComm.Month,
                    deviceToExport.printer.printerStatus.lastComm.Day,
                    deviceToExport.printer.printerStatus.lastComm.Hour,
                    deviceToExport.printer.printerStatus.lastComm.Minute,
                    deviceToExport.printer.printerStatus.lastComm.Second,
                    DateTimeKind.Local);

                o.LastCommSpecified = true;

                o.LastCommAttempt = new DateTime(
                    deviceToExport.printer.printerStatus.lastCommAttempt.Year,
                    deviceToExport.printer.printerStatus.lastCommAttempt.Month,
                    deviceToExport.printer.printerStatus.lastCommAttempt.Day,
                    deviceToExport.printer.printerStatus.lastCommAttempt.Hour,
                    deviceToExport.printer.printerStatus.lastCommAttempt.Minute,
                    deviceToExport.printer.printerStatus.lastCommAttempt.Second,
                    DateTimeKind.Local);

                o.LastCommAttemptSpecified = true;




                intermediateList.Add(o);


                return intermediateList.ToArray();



            }

            catch (InvalidOperationException ex)
            {
                Logger.logError("Exception on PrinterStateDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress +
                    "\n" + ex.Message, ex, "PrinterStateDataDDFF");
                return null;
            }
            catch (InvalidCastException ex)
            {
                Logger.logError("Exception on PrinterStateDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress +
                    "\n" + ex.Message, ex, "PrinterStateDataDDFF");
                return null;
            }
        }
        #endregion

        void IDisposable.Dispose()
        {
        }
    }

}
