using MimeZo.ServiceWrapper;

namespace MimeZo.Repository
{
    public class DBConnection
    {
        /// <summary>
        ///     DataSourceString
        /// </summary>
        public static readonly string DSN;

        /// <summary>
        /// Runs once per AppDomain, so DSN is fixed for the life of the process.
        /// </summary>
        static DBConnection()
        {
            DSN = LibCommonServiceProvider.GetDSN();
        }
    }
}
