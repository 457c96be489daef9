namespace MimeZo.Core
{
    /// <summary>
    /// Provides parameters for connection to the Database
    /// </summary>
    public class DbSettings
    {
        /// <summary>
        /// Defaults are an empty connection string with encryption off until the caller sets them.
        /// </summary>
        private string m_ConnectionString = string.Empty;
        private bool m_EncryptionEnabled = false;

        /// <summary>
        /// Gets or sets the ConnectionString.
        /// </summary>
        public string ConnectionString
        {
            set
            {
                m_ConnectionString = value;
            }
            get
            {
                if (EncryptionEnabled)
                {
                }

                return m_ConnectionString;
            }
        }

        /// <summary>
        /// Enables Encryption for the connection string
        /// </summary>
        public bool EncryptionEnabled
        {
            // Setting this only records the flag; the stored connection string is left unchanged.
            set
            {
                m_EncryptionEnabled = value;
            }
            get
            {
                return m_EncryptionEnabled;
            }
        }

    }
}
