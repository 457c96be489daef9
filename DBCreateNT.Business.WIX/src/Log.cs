namespace DBCreateNT.Business.WIX
{
	using Obrefen.Installer.Platform.InfoLogging;
    using DBCreateNT.Interfaces;

	/// <summary>
	/// Wraps a separate inner logger; the verbose level set here is passed on every write.
	/// </summary>
	public class Log : HTMLLogger, ILog
	{
        private HTMLLogger log;

        public int VerboseLevel { get; set; }
		public string LogFileName
		{
			get
            {
                // Reads and writes the inner logger's file, not the one inherited from the base
                // class.
                return this.log.logFile;
            }

            set
            {
                this.log.logFile = value;
            }
        }

		public bool EnableLog { get; set; }

        public Log()
        {
            this.log = new HTMLLogger();
			// Default verbose level applied to all messages written through this wrapper.
			this.VerboseLevel = 4;
        }

		public void WriteLog(string message)
		{
            this.log.Output(message, this.VerboseLevel);
        }

		public void WriteLogWarning(string message)
		{
            this.log.OutputWarning(message, this.VerboseLevel);
        }

		public void WriteLogError(string message)
		{
            this.log.OutputError(message, this.VerboseLevel);
        }
	}
}
