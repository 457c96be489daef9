using Obrefen.CWW.CWWLib;

namespace CaldaNex.Process
{
    /// <summary>
    /// Factory building export objects
    /// </summary>
    public class DeviceDataExporterFactory
    {
        private DeviceDataExporterFactory()
        {

        }

        private static DeviceDataExporter m_DataExporter = null;
        private static object m_lock = new object();

        /// <summary>
        /// Returns one shared instance for the process, created on first call under the lock;
        /// dbString is not used, so later calls get the same object whatever they pass.
        /// </summary>
        public static DeviceDataExporter GetInstance(string dbString)
        {
            lock (m_lock)
            {
                if (m_DataExporter == null)
                {
                    m_DataExporter = new DeviceDataExporterXDM();
                    return m_DataExporter;
                }
                else
                {
                    return m_DataExporter;
                }
            }
        }
    }
}
