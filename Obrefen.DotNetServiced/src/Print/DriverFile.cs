using System;

namespace Obrefen.DotNetServiced.Print
{
    /// <summary>
    /// Driver File object
    /// </summary>
    public class DriverFile : System.EnterpriseServices.ServicedComponent
    {
        /// <summary>
        /// Holds the path exactly as given. No existence check or normalisation is done.
        /// </summary>
        private String m_fullPath;

        /// <summary>
        /// Constructor to initalize driver file object
        /// </summary>
        public DriverFile()
        {
        }

        /// <summary>
        /// Full Path for driver
        /// </summary>
        public String FullPath
        {
            get
            {
                return m_fullPath;
            }
            set
            {
                m_fullPath = value;
            }
        }
    }
}
