using System;
using System.Linq;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Data;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Process.DDFF;

namespace CaldaNex.Process
{
    /// <summary>
    /// Builds the productivity counters of one device for export. Each counter is added only when
    /// its "Specified" flag is set, so a counter the device did not report is left out instead of
    /// being sent as zero.
    /// </summary>
    public class ProductivityDataDDFF : DeviceDataExportDDFF, IDisposable
    {
        /// <summary>
        /// Gives the counter value as the uint the export record holds. A negative value cannot fit
        /// in a uint, so it is logged with the device IP and sent as 0 instead of throwing. Every
        /// non-negative int fits, so here only values below zero fall back.
        /// </summary>
        private uint GetProductivityCounterValue(int value, string ipAddress)
        {
            if (value <= UInt32.MaxValue && value >= 0)
            {
                return Convert.ToUInt32(value);
            }
            else
            {
                Logger.logWarning(String.Format("Productivity.ProductivityCounterValue out of range: {0} for IP: {1}", value, ipAddress));
                return (uint) 0;
            }
        }

        /// <summary>
        /// Same rule for long input. Values from 0 to 4294967295 pass through, and 4294967296 or
        /// anything negative is logged and sent as 0.
        /// </summary>
        private uint GetProductivityCounterValue(long value, string ipAddress)
        {
            if (value <= UInt32.MaxValue && value >= 0)
            {
                return Convert.ToUInt32(value);
            }
            else
            {
                Logger.logWarning(String.Format("Productivity.ProductivityCounterValue out of range: {0} for IP: {1}", value, ipAddress));
                return (uint)0;
            }
        }

        /// <summary>
        /// Same rule for decimal input, which the coverage figures use after scaling.
        /// Convert.ToUInt32 rounds a fractional value to the nearest integer, with halves going to
        /// the even one, so 12.345 * 100 = 1234.5 becomes 1234.
        /// </summary>
        private uint GetProductivityCounterValue(decimal value, string ipAddress)
        {
            // The range check runs before conversion, so Convert.ToUInt32 never gets a value
            // outside the uint range from here.
            if (value <= UInt32.MaxValue && value >= 0)
            {
                return Convert.ToUInt32(value);
            }
            else
            {
                Logger.logWarning(String.Format("Productivity.ProductivityCounterValue out of range: {0} for IP: {1}", value, ipAddress));
                return (uint)0;
            }
        }

        #region ProductivityData DDFF object
        /// <summary>
        /// Returns null when the container, its device, printer2Base or basic meter is missing. An
        /// empty array means the meter exists but reported no counters. Callers must handle both
        /// cases.
        /// </summary>
        public Productivity[] PrepareProductivityObject(DeviceDataContainer deviceToExport)
        {
            if (deviceToExport == null)
            {
                return null;
            }
            if (deviceToExport.device == null)
            {
                return null;
            }
            if (deviceToExport.device.printer2Base == null)
            {
                return null;
            }
            if (deviceToExport.device.printer2Base.printerBasicMeter == null)
            {
                return null;
            }

            // The catches cover only these exception types. A missing deviceIdentification throws
            // NullReferenceException, which is not caught here and goes to the caller.
            try
            {
                IList<Productivity> possibleProductivity = new List<Productivity>();
                #region Basic meter
                if (deviceToExport.device.printer2Base.printerBasicMeter.utilizationRateSpecified == true)
                {
                    Productivity utilRate = new Productivity();
                    utilRate.ProductivityCounterName = ProductivityCounterNameType.utilizationRate;
                    // ipAddress is used only in the warning message. The device's identification
                    // must be present, because reading it is not null-checked.
                    utilRate.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.device.printer2Base.printerBasicMeter.utilizationRate, deviceToExport.device.deviceIdentification.ipAddress);
                    possibleProductivity.Add(utilRate);
                }

                if (deviceToExport.device.printer2Base.printerBasicMeter.targetVolumeSpecified == true)
                {
                    Productivity targetVol = new Productivity();
                    targetVol.ProductivityCounterName = ProductivityCounterNameType.targetVolume;
                    targetVol.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.device.printer2Base.printerBasicMeter.targetVolume, deviceToExport.device.deviceIdentification.ipAddress);
                    possibleProductivity.Add(targetVol);
                }

                if (deviceToExport.device.printer2Base.printerBasicMeter.powerOnCountSpecified == true)
                {
                    Productivity powerOnCnt = new Productivity();
                    powerOnCnt.ProductivityCounterName = ProductivityCounterNameType.intervalPowerOnCount;
                    powerOnCnt.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.device.printer2Base.printerBasicMeter.powerOnCount, deviceToExport.device.deviceIdentification.ipAddress);
                    possibleProductivity.Add(powerOnCnt);
                }

                if (deviceToExport.device.printer2Base.printerBasicMeter.duplexPctSpecified == true)
                {
                    Productivity dupPct = new Productivity();
                    dupPct.ProductivityCounterName = ProductivityCounterNameType.duplexPrint;
                    dupPct.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.device.printer2Base.printerBasicMeter.duplexPct, deviceToExport.device.deviceIdentification.ipAddress);
                    possibleProductivity.Add(dupPct);
                }
                #endregion

                // The extended meter is optional. Without it, only the basic counters are
                // exported.
                if (deviceToExport.device.printer2Base.printerExtendedMeter == null)
                {
                    return possibleProductivity.ToArray();
                }
                #region extended meter
                if (deviceToExport.device.printer2Base.printerExtendedMeter.cyanCoverageSpecified == true)
                {
                    Productivity cyanCover = new Productivity();
                    cyanCover.ProductivityCounterName = ProductivityCounterNameType.cyanCoverage;
                    // Coverage is multiplied by 100 so that two decimal places survive as an
                    // integer, e.g. 5.25 is sent as 525. A coverage above 42949672.95 is out of
                    // range and is sent as 0.
                    cyanCover.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.device.printer2Base.printerExtendedMeter.cyanCoverage * 100, deviceToExport.device.deviceIdentification.ipAddress);
                    possibleProductivity.Add(cyanCover);
                }

                if (deviceToExport.device.printer2Base.printerExtendedMeter.magentaCoverageSpecified == true)
                {
                    Productivity magentaCover = new Productivity();
                    magentaCover.ProductivityCounterName = ProductivityCounterNameType.magentaCoverage;
                    magentaCover.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.device.printer2Base.printerExtendedMeter.magentaCoverage * 100, deviceToExport.device.deviceIdentification.ipAddress);
                    possibleProductivity.Add(magentaCover);
                }

                if (deviceToExport.device.printer2Base.printerExtendedMeter.yellowCoverageSpecified == true)
                {
                    Productivity yellowCover = new Productivity();
                    yellowCover.ProductivityCounterName = ProductivityCounterNameType.yellowCoverage;
                    yellowCover.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.device.printer2Base.printerExtendedMeter.yellowCoverage * 100, deviceToExport.device.deviceIdentification.ipAddress);
                    possibleProductivity.Add(yellowCover);
                }

                if (deviceToExport.device.printer2Base.printerExtendedMeter.blackCoverageSpecified == true)
                {
                    Productivity blackCover = new Productivity();
                    blackCover.ProductivityCounterName = ProductivityCounterNameType.blackCoverage;
                    blackCover.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.device.printer2Base.printerExtendedMeter.blackCoverage * 100, deviceToExport.device.deviceIdentification.ipAddress);
                    possibleProductivity.Add(blackCover);
                }
                #endregion
                return possibleProductivity.ToArray();
            }
            catch (NotSupportedException ns)
            {
                // Reading the IP inside the catch repeats the same unchecked path. If
                // deviceIdentification is null, this line throws again.
                Logger.logError("Exception on ProductivityDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ns.Message, ns, "ProductivityDataDDFF");
                return null;
            }
            catch (OverflowException ov)
            {
                Logger.logError("Exception on ProductivityDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ov.Message, ov, "ProductivityDataDDFF");
                return null;
            }
            catch (ArgumentNullException an)
            {
                Logger.logError("Exception on ProductivityDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + an.Message, an, "ProductivityDataDDFF");
                return null;
            }
        }

        /// <summary>
        /// Same as the DeviceDataContainer overload, but reads from the printer shape. There is no
        /// printer2Base step, so only the container, printer and basic meter are null-checked.
        /// </summary>
        public Productivity[] PrepareProductivityObject(PrinterDataContainer deviceToExport)
        {
            if (deviceToExport == null)
            {
                return null;
            }
            if (deviceToExport.printer == null)
            {
                return null;
            }
            if (deviceToExport.printer.printerBasicMeter == null)
            {
                return null;
            }

            try
            {
                IList<Productivity> possibleProductivity = new List<Productivity>();
                #region Basic meter
                if (deviceToExport.printer.printerBasicMeter.utilizationRateSpecified == true)
                {
                    Productivity utilRate = new Productivity();
                    utilRate.ProductivityCounterName = ProductivityCounterNameType.utilizationRate;
                    utilRate.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.printer.printerBasicMeter.utilizationRate, deviceToExport.printer.printerIdentification.ipAddress);
                    possibleProductivity.Add(utilRate);
                }

                if (deviceToExport.printer.printerBasicMeter.targetVolumeSpecified == true)
                {
                    Productivity targetVol = new Productivity();
                    targetVol.ProductivityCounterName = ProductivityCounterNameType.targetVolume;
                    targetVol.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.printer.printerBasicMeter.targetVolume, deviceToExport.printer.printerIdentification.ipAddress);
                    possibleProductivity.Add(targetVol);
                }

                if (deviceToExport.printer.printerBasicMeter.powerOnCountSpecified == true)
                {
                    Productivity powerOnCnt = new Productivity();
                    powerOnCnt.ProductivityCounterName = ProductivityCounterNameType.intervalPowerOnCount;
                    powerOnCnt.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.printer.printerBasicMeter.powerOnCount, deviceToExport.printer.printerIdentification.ipAddress);
                    possibleProductivity.Add(powerOnCnt);
                }

                if (deviceToExport.printer.printerBasicMeter.duplexPctSpecified == true)
                {
                    Productivity dupPct = new Productivity();
                    dupPct.ProductivityCounterName = ProductivityCounterNameType.duplexPrint;
                    dupPct.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.printer.printerBasicMeter.duplexPct, deviceToExport.printer.printerIdentification.ipAddress);
                    possibleProductivity.Add(dupPct);
                }
                #endregion

                // Without an extended meter, only the basic counters are returned.
                if (deviceToExport.printer.printerExtendedMeter == null)
                {
                    return possibleProductivity.ToArray();
                }
                #region extended meter
                if (deviceToExport.printer.printerExtendedMeter.cyanCoverageSpecified == true)
                {
                    Productivity cyanCover = new Productivity();
                    cyanCover.ProductivityCounterName = ProductivityCounterNameType.cyanCoverage;
                    // The same *100 scaling applies as in the other overload. The two must stay in
                    // step or the two paths will report the same device differently.
                    cyanCover.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.printer.printerExtendedMeter.cyanCoverage * 100, deviceToExport.printer.printerIdentification.ipAddress);
                    possibleProductivity.Add(cyanCover);
                }

                if (deviceToExport.printer.printerExtendedMeter.magentaCoverageSpecified == true)
                {
                    Productivity magentaCover = new Productivity();
                    magentaCover.ProductivityCounterName = ProductivityCounterNameType.magentaCoverage;
                    magentaCover.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.printer.printerExtendedMeter.magentaCoverage * 100, deviceToExport.printer.printerIdentification.ipAddress);
                    possibleProductivity.Add(magentaCover);
                }

                if (deviceToExport.printer.printerExtendedMeter.yellowCoverageSpecified == true)
                {
                    Productivity yellowCover = new Productivity();
                    yellowCover.ProductivityCounterName = ProductivityCounterNameType.yellowCoverage;
                    yellowCover.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.printer.printerExtendedMeter.yellowCoverage * 100, deviceToExport.printer.printerIdentification.ipAddress);
                    possibleProductivity.Add(yellowCover);
                }

                if (deviceToExport.printer.printerExtendedMeter.blackCoverageSpecified == true)
                {
                    Productivity blackCover = new Productivity();
                    blackCover.ProductivityCounterName = ProductivityCounterNameType.blackCoverage;
                    blackCover.ProductivityCounterValue = GetProductivityCounterValue(deviceToExport.printer.printerExtendedMeter.blackCoverage * 100, deviceToExport.printer.printerIdentification.ipAddress);
                    possibleProductivity.Add(blackCover);
                }
                #endregion
                return possibleProductivity.ToArray();
            }
            catch (NotSupportedException ns)
            {
                Logger.logError("Exception on ProductivityDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + ns.Message, ns, "ProductivityDataDDFF");
                return null;
            }
            catch (OverflowException ov)
            {
                Logger.logError("Exception on ProductivityDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + ov.Message, ov, "ProductivityDataDDFF");
                return null;
            }
            catch (ArgumentNullException an)
            {
                Logger.logError("Exception on ProductivityDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + an.Message, an, "ProductivityDataDDFF");
                return null;
            }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Empty explicit Dispose. It is callable only through IDisposable, so the class can be
        /// used in a using block.
        /// </summary>
        void IDisposable.Dispose() { }
        #endregion
    }
}
