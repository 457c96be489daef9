using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;

using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace CaldaNex.Process
{
    /// <summary>
    /// Converts alert records into DDFF.Alert objects, clamping each numeric field into its
    /// unsigned or allowed range and logging a warning whenever it substitutes a fallback value.
    /// </summary>
    public class AlertDataDDFF : DeviceDataExportDDFF, IDisposable
    {
        #region Private methods
        /// <summary>
        /// A negative code overflows and becomes 0 with a warning; the other two catches cannot
        /// occur for an Int32 argument.
        /// </summary>
        private UInt32 GetAlertCode(Int32 alertCode, String ipAddress)
        {
            try
            {
                return Convert.ToUInt32(alertCode);
            }
            catch(OverflowException)
            {
                Logger.logWarning(string.Format("Alert.AlertCode out of range: {0} for IP: {1}", alertCode, ipAddress));
                return 0;
            }
            catch(InvalidCastException)
            {
                Logger.logWarning(string.Format("Alert.AlertCode out of range: {0} for IP: {1}", alertCode, ipAddress));
                return 0;
            }
            catch(FormatException)
            {
                Logger.logWarning(string.Format("Alert.AlertCode out of range: {0} for IP: {1}", alertCode, ipAddress));
                return 0;
            }
        }

        /// <summary>
        /// Same rule as the alert code: a negative index becomes 0.
        /// </summary>
        private UInt32 GetAlertIndex(Int32 alertIndex, String ipAddress)
        {
            try
            {
                return Convert.ToUInt32(alertIndex);
            }
            catch(OverflowException)
            {
                Logger.logWarning(string.Format("Alert.AlertIndex out of range: {0} for IP: {1}", alertIndex, ipAddress));
                return 0;
            }
            catch(InvalidCastException)
            {
                Logger.logWarning(string.Format("Alert.AlertIndex out of range: {0} for IP: {1}", alertIndex, ipAddress));
                return 0;
            }
            catch(FormatException)
            {
                Logger.logWarning(string.Format("Alert.AlertIndex out of range: {0} for IP: {1}", alertIndex, ipAddress));
                return 0;
            }
        }

        /// <summary>
        /// Accepts 1 to 5; anything else, 0 included, becomes 2.
        /// </summary>
        private UInt32 GetAlertSeverityLevel(Int32 severityLevel, String ipAddress)
        {
            if(0 < severityLevel && 6 > severityLevel)
            {
                return Convert.ToUInt32(severityLevel);
            }
            else
            {
                Logger.logWarning(string.Format("Alert.AlertSeverityLevel out of range: {0} for IP: {1}", severityLevel, ipAddress));
                return 2;
            }
        }

        /// <summary>
        /// Accepts 1 to 18 or 30 to 33; values from 19 to 29 and all others become 2.
        /// </summary>
        private UInt32 GetAlertGroup(Int32 alertGroup, String ipAddress)
        {
            if((0 < alertGroup && 19 > alertGroup) ||
                    29 < alertGroup && 34 > alertGroup)
            {
                return Convert.ToUInt32(alertGroup);
            }
            else
            {
                Logger.logWarning(string.Format("Alert.AlertGroup out of range: {0} for IP: {1}", alertGroup, ipAddress));
                return 2;
            }
        }

        /// <summary>
        /// Accepts 1 to 7; anything else, 0 included, becomes 2.
        /// </summary>
        private UInt32 GetAlertTrainingLevel(Int32 trainingLevel, String ipAddress)
        {
            if(0 < trainingLevel && 8 > trainingLevel)
            {
                return Convert.ToUInt32(trainingLevel);
            }
            else
            {
                Logger.logWarning(string.Format("Alert.AlertTrainingLevel out of range: {0} for IP: {1}", trainingLevel, ipAddress));
                return 2;
            }
        }

        /// <summary>
        /// Accepts 0 to UInt32.MaxValue; a larger or negative Int64 becomes 0, e.g. 4294967296
        /// gives 0.
        /// </summary>
        private UInt32 GetAlertTime(Int64 time, String ipAddress)
        {
            try
            {
                return Convert.ToUInt32(time);
            }
            catch (OverflowException)
            {
                Logger.logWarning(string.Format("Alert.AlertTime out of range: {0} for IP: {1}", time, ipAddress));
                return 0;
            }
            catch(InvalidCastException)
            {
                Logger.logWarning(string.Format("Alert.AlertTime out of range: {0} for IP: {1}", time, ipAddress));
                return 0;
            }
            catch(FormatException)
            {
                Logger.logWarning(string.Format("Alert.AlertTime out of range: {0} for IP: {1}", time, ipAddress));
                return 0;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Throws only for a null container; an empty or missing alert array gives null, and a
        /// conversion error gives null after logging.
        /// </summary>
        public DDFF.Alert[] PrepareAlertObject(DeviceDataContainer deviceToExport)
        {
            if(null == deviceToExport)
            {
                throw new ArgumentNullException("deviceToExport object is null");
            }

            if(null == deviceToExport.alert ||
                0 == deviceToExport.alert.Count())
            {
                return null;
            }

            try
            {
                AlertType[] arrAlertType = deviceToExport.alert;
                IList<DDFF.Alert> arrDDFFAlert = new List<DDFF.Alert>();
                // The list index i matches the array index because exactly one alert is added per
                // iteration.
                for (Int32 i = 0; i < arrAlertType.Count(); ++i)
                {
                    arrDDFFAlert.Add(new DDFF.Alert());
                    // Rebuilt field by field so the result has Local kind to the millisecond
                    // whatever kind the source had; sub-millisecond ticks are dropped.
                    arrDDFFAlert[i].AlertTimestamp = new DateTime(arrAlertType[i].alertDate.Year, arrAlertType[i].alertDate.Month, arrAlertType[i].alertDate.Day,
                        arrAlertType[i].alertDate.Hour, arrAlertType[i].alertDate.Minute, arrAlertType[i].alertDate.Second, arrAlertType[i].alertDate.Millisecond, DateTimeKind.Local);
                    // The device, its identification and the IP are dereferenced without null
                    // checks, and a NullReferenceException is not among the caught types.
                    arrDDFFAlert[i].AlertCode = GetAlertCode(arrAlertType[i].code, deviceToExport.device.deviceIdentification.ipAddress);

                    arrDDFFAlert[i].Description = arrAlertType[i].description;

                    arrDDFFAlert[i].Index = GetAlertIndex(arrAlertType[i].index, deviceToExport.device.deviceIdentification.ipAddress);

                    arrDDFFAlert[i].PollDate = new DateTime(arrAlertType[i].pollDate.Year, arrAlertType[i].pollDate.Month, arrAlertType[i].pollDate.Day,
                        arrAlertType[i].pollDate.Hour, arrAlertType[i].pollDate.Minute, arrAlertType[i].pollDate.Second, arrAlertType[i].pollDate.Millisecond, DateTimeKind.Local);
                    arrDDFFAlert[i].PollDateSpecified = true;

                    arrDDFFAlert[i].SeverityLevel = GetAlertSeverityLevel(arrAlertType[i].severityLevel, deviceToExport.device.deviceIdentification.ipAddress);

                    arrDDFFAlert[i].AlertGroup = GetAlertGroup(arrAlertType[i].subUnit, deviceToExport.device.deviceIdentification.ipAddress);

                    arrDDFFAlert[i].GroupIndex = arrAlertType[i].subUnitIndex;

                    arrDDFFAlert[i].Location = arrAlertType[i].subUnitLocation;

                    // A negative time leaves Time unset and TimeSpecified false, so the value is
                    // left out of the output.
                    if(0 > arrAlertType[i].time)
                    {
                        //shouldn't get here based on the schema check
                    }
                    else
                    {
                        arrDDFFAlert[i].Time = GetAlertTime(arrAlertType[i].time, deviceToExport.device.deviceIdentification.ipAddress);
                        arrDDFFAlert[i].TimeSpecified = true;
                    }

                    // A negative training level leaves TrainingLevel at its default; a value of 0
                    // reaches the helper, which turns it into 2.
                    if(0 > arrAlertType[i].trainingLevel)
                    {
                        //shouldn't get here based on the schema check
                    }
                    else
                    {
                        arrDDFFAlert[i].TrainingLevel = GetAlertTrainingLevel(arrAlertType[i].trainingLevel, deviceToExport.device.deviceIdentification.ipAddress);
                    }
                }

                return arrDDFFAlert.ToArray();
            }
            catch(ArgumentNullException ex)
            {
                Logger.logError("Exception on AlertDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ex.Message, ex, "AlertDataDDFF");
                return null;
            }
            catch(ArgumentOutOfRangeException ex)
            {
                Logger.logError("Exception on AlertDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ex.Message, ex, "AlertDataDDFF");
                return null;
            }
            catch (ArgumentException ex)
            {
                Logger.logError("Exception on AlertDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ex.Message, ex, "AlertDataDDFF");
                return null;
            }
            catch (OverflowException ex)
            {
                Logger.logError("Exception on AlertDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ex.Message, ex, "AlertDataDDFF");
                return null;
            }
            catch(NotSupportedException ex)
            {
                Logger.logError("Exception on AlertDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ex.Message, ex, "AlertDataDDFF");
                return null;
            }
        }

        /// <summary>
        /// Same conversion as the DeviceDataContainer overload, with the IP taken from
        /// printer.printerIdentification.
        /// </summary>
        public DDFF.Alert[] PrepareAlertObject(PrinterDataContainer deviceToExport)
        {
            if(null == deviceToExport)
            {
                throw new ArgumentNullException("deviceToExport object is null");
            }

            if(null == deviceToExport.alert ||
                0 == deviceToExport.alert.Count())
            {
                return null;
            }

            try
            {
                AlertType[] arrAlertType = deviceToExport.alert;
                IList<DDFF.Alert> arrDDFFAlert = new List<DDFF.Alert>();
                for(Int32 i = 0; i < arrAlertType.Count(); ++i)
                {
                    arrDDFFAlert.Add(new DDFF.Alert());
                    arrDDFFAlert[i].AlertTimestamp = new DateTime(arrAlertType[i].alertDate.Year, arrAlertType[i].alertDate.Month, arrAlertType[i].alertDate.Day,
                        arrAlertType[i].alertDate.Hour, arrAlertType[i].alertDate.Minute, arrAlertType[i].alertDate.Second, arrAlertType[i].alertDate.Millisecond, DateTimeKind.Local);
                    arrDDFFAlert[i].AlertCode = GetAlertCode(arrAlertType[i].code, deviceToExport.printer.printerIdentification.ipAddress);

                    arrDDFFAlert[i].Description = arrAlertType[i].description;

                    arrDDFFAlert[i].Index = GetAlertIndex(arrAlertType[i].index, deviceToExport.printer.printerIdentification.ipAddress);

                    arrDDFFAlert[i].PollDate = new DateTime(arrAlertType[i].pollDate.Year, arrAlertType[i].pollDate.Month, arrAlertType[i].pollDate.Day,
                        arrAlertType[i].pollDate.Hour, arrAlertType[i].pollDate.Minute, arrAlertType[i].pollDate.Second, arrAlertType[i].pollDate.Millisecond, DateTimeKind.Local);
                    arrDDFFAlert[i].PollDateSpecified = true;

                    arrDDFFAlert[i].SeverityLevel = GetAlertSeverityLevel(arrAlertType[i].severityLevel, deviceToExport.printer.printerIdentification.ipAddress);

                    arrDDFFAlert[i].AlertGroup = GetAlertGroup(arrAlertType[i].subUnit, deviceToExport.printer.printerIdentification.ipAddress);

                    arrDDFFAlert[i].GroupIndex = arrAlertType[i].subUnitIndex;

                    arrDDFFAlert[i].Location = arrAlertType[i].subUnitLocation;

                    if(0 > arrAlertType[i].time)
                    {
                        //shouldn't get here based on the schema check
                    }
                    else
                    {
                        arrDDFFAlert[i].Time = GetAlertTime(arrAlertType[i].time, deviceToExport.printer.printerIdentification.ipAddress);
						arrDDFFAlert[i].TimeSpecified = true;
                    }

                    if(0 > arrAlertType[i].trainingLevel)
                    {
                        //shouldn't get here based on the schema check
                    }
                    else
                    {
                        arrDDFFAlert[i].TrainingLevel = GetAlertTrainingLevel(arrAlertType[i].trainingLevel, deviceToExport.printer.printerIdentification.ipAddress);
                    }
                }

                return arrDDFFAlert.ToArray();
            }
            catch(ArgumentNullException ex)
            {
                Logger.logError("Exception on AlertDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + ex.Message, ex, "AlertDataDDFF");
                return null;
            }
            catch(ArgumentOutOfRangeException ex)
            {
                Logger.logError("Exception on AlertDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + ex.Message, ex, "AlertDataDDFF");
                return null;
            }
            catch (ArgumentException ex)
            {
                Logger.logError("Exception on AlertDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + ex.Message, ex, "AlertDataDDFF");
                return null;
            }
            catch(OverflowException ex)
            {
                Logger.logError("Exception on AlertDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + ex.Message, ex, "AlertDataDDFF");
                return null;
            }
            catch(NotSupportedException ex)
            {
                Logger.logError("Exception on AlertDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + ex.Message, ex, "AlertDataDDFF");
                return null;
            }
        }
        #endregion

        #region IDisposable implementation
        /// <summary>
        /// Explicit implementation with nothing to release; it can only be called through an
        /// IDisposable reference.
        /// </summary>
        void IDisposable.Dispose()
        {
        }
        #endregion
    }
}
