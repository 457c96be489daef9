#region Includes

using System;
using System.Collections.Generic;
using System.Reflection;
using CaldaNex.Process.DDFF;
using Obrefen.GALDELOR.RemoteDeviceManagement;
#endregion

namespace CaldaNex.Process
{
    /// <summary>
    /// The CounterDataDDFF class builds the billing/usage counter records of a device in the
    /// Diagnostics Data Feed Format (DDFF) from its basic and extended meters;
    /// DeviceDataExportDDFF sends them as the Usage.Counter topic.
    /// </summary>
    public class CounterDataDDFF : DeviceDataExportDDFF, IDisposable
    {
        #region Counter
        /// <summary>
        /// Prepares the Counter array from the device's meters; null when the device has no basic meter.
        /// </summary>
        public Counter[] PrepareCounterObject(DeviceDataContainer deviceToExport)
        {
            if (deviceToExport == null || deviceToExport.device == null || deviceToExport.device.printer2Base == null
                || deviceToExport.device.printer2Base.printerBasicMeter == null)
            {
                return null;
            }
            List<Counter> counters = new List<Counter>();
            string ipAddress = deviceToExport.device.deviceIdentification.ipAddress;
            AddCounters(counters, deviceToExport.device.printer2Base.printerBasicMeter, ipAddress);
            AddCounters(counters, deviceToExport.device.printer2Base.printerExtendedMeter, ipAddress);
            return counters.ToArray();
        }

        /// <summary>
        /// Prepares the Counter array from the printer's meters; null when the printer has no basic meter.
        /// </summary>
        public Counter[] PrepareCounterObject(PrinterDataContainer deviceToExport)
        {
            if (deviceToExport == null || deviceToExport.printer == null || deviceToExport.printer.printerBasicMeter == null)
            {
                return null;
            }
            List<Counter> counters = new List<Counter>();
            string ipAddress = deviceToExport.printer.printerIdentification.ipAddress;
            AddCounters(counters, deviceToExport.printer.printerBasicMeter, ipAddress);
            AddCounters(counters, deviceToExport.printer.printerExtendedMeter, ipAddress);
            return counters.ToArray();
        }

        /// <summary>
        /// Adds one Counter for each long meter X of the meter object whose XSpecified flag is set,
        /// with its unit (XUnit) and reading date (XDate) where those are specified. A meter the
        /// device did not report is left out; a value beyond the feed's uint range is logged and left out.
        /// </summary>
        private void AddCounters(List<Counter> counters, object meter, string ipAddress)
        {
            if (meter == null)
            {
                return;
            }
            Type meterType = meter.GetType();
            foreach (PropertyInfo property in meterType.GetProperties())
            {
                if (property.PropertyType != typeof(long) || !IsSpecified(meter, meterType, property.Name))
                {
                    continue;
                }
                long value = (long)property.GetValue(meter, null);
                if (value < 0 || value > UInt32.MaxValue)
                {
                    Logger.logWarning(String.Format("Counter.{0} out of range: {1} for IP: {2}", property.Name, value, ipAddress));
                    continue;
                }
                Counter counter = new Counter();
                counter.Name = property.Name;
                counter.Value = (uint)value;
                counter.CoherenceName = GetDDFFValueByName(property.Name, CoherenceNameType.unknown);
                PropertyInfo unit = meterType.GetProperty(property.Name + "Unit");
                if (unit != null && IsSpecified(meter, meterType, unit.Name))
                {
                    counter.Units = GetDDFFValueByName(unit.GetValue(meter, null).ToString(), CounterUnitsType.unknown);
                }
                PropertyInfo date = meterType.GetProperty(property.Name + "Date");
                if (date != null && IsSpecified(meter, meterType, date.Name))
                {
                    counter.CounterValueTimeStamp = (DateTime)date.GetValue(meter, null);
                    counter.CounterValueTimeStampSpecified = true;
                }
                counters.Add(counter);
            }
        }

        /// <summary>
        /// The value of the meter's "NameSpecified" flag; false when it has none.
        /// </summary>
        private static bool IsSpecified(object meter, Type meterType, string name)
        {
            PropertyInfo specified = meterType.GetProperty(name + "Specified");
            return specified != null && (bool)specified.GetValue(meter, null);
        }
        #endregion

        /// <summary>
        /// Nothing is held; implemented so the object can be used in a using block.
        /// </summary>
        void IDisposable.Dispose()
        {
        }
    }
}
