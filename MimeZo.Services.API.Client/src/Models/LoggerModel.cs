namespace MimeZo.Services.API.Client.Models
{
    public class LoggerModel
    {
        /// <summary>
        /// Defaults to "text" output. The default file path and app path are empty.
        /// </summary>
        public string Type { get; set; } = "text";
        public string LogfilePath { get; set; } = string.Empty;
        /// <summary>
        /// Zero is the default event log type when none is set.
        /// </summary>
        public int EventLogType { get; set; } = 0;
        public string AppPath { get; set; } = string.Empty;
        public string URL { get; set; }
        public string Level { get; set; }
        public string Source { get; set; }
        public string Message { get; set; }
    }
}
