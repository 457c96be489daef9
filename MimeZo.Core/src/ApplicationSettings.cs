namespace MimeZo.Core
{
    public class ApplicationSettings
    {
        private static ApplicationSettings instance;
        private static object sync = new object();

        public static ApplicationSettings Instance
        {
            get
            {
                // The lock ensures only one instance is ever created, even when several threads
                // read Instance for the first time at once.
                lock (sync)
                {
                    if (instance == null)
                    {
                        instance = new ApplicationSettings();
                    }
                }
                return instance;
            }
        }

        private ApplicationSettings()
        {
        }

        /// <summary>
        /// One process-wide value; every caller of Instance sees the same server name and
        /// secure-connection choice.
        /// </summary>
        private bool isSecureConnection;
        public bool IsSecureConnection
        {
            set { isSecureConnection = value; }
            get { return isSecureConnection; }
        }

        public string ServerName { get; set; }

    }
}
