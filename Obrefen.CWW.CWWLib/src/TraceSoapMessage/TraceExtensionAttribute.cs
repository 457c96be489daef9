namespace TraceSoapMessage
{
    /// <summary>
    /// Marks a web method for SOAP message tracing by TraceExtension; Filename is the log file
    /// TraceExtension.GetInitializer hands on for that method.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public class TraceExtensionAttribute : System.Web.Services.Protocols.SoapExtensionAttribute
    {
        private string filename = CASoapMessage.LogPath;
        private int priority;

        public override System.Type ExtensionType
        {
            get { return typeof(TraceExtension); }
        }

        public override int Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }
    }
}
