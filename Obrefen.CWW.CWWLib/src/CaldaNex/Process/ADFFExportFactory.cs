namespace CaldaNex.Process
{
    public class ADFFExportFactory
    {
        /// <summary>
        /// Single creation point so callers depend only on the interface.
        /// </summary>
        public static IApplicationDataExportADFF CreateADFFExportLib()
        {
            return new ApplicationDataExportADFF();
        }
    }
}
