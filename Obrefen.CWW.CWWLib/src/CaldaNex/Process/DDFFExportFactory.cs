namespace CaldaNex.Process
{
    /// <summary>
    /// Creation point of the device data (DDFF) export, as ADFFExportFactory is of the application data export,
    /// so callers depend only on the interface.
    /// </summary>
    public class DDFFExportFactory
    {
        public static IDeviceDataExportDDFF CreateDDFFExportLib()
        {
            return new DeviceDataExportDDFF();
        }
    }
}
