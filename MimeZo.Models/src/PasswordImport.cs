namespace MimeZo.Models
{
    /// <summary>
    /// One parsed row of an imported password file; failed rows keep their line number and message
    /// instead of being dropped.
    /// </summary>
    public class PasswordImport
    {
        public int LineNumber { get; set; }
        public string Password { get; set; }
        public string SerialNumber { get; set; }
        public string MACAddress { get; set; }
        public bool IsErrorOccurred { get; set; }
        public string ErrorMessage { get; set; }

    }
}
