namespace MimeZo.Services.WebAPI.Model
{
    /// <summary>
    /// Body of a FormatString call: the format, whether the values go into SQL, and the values.
    /// </summary>
    public class FormatStringRequest
    {
        public string ActualFormat { get; set; }
        public bool ValidateSQL { get; set; }
        public string[] Args { get; set; }
    }

    public class FormatStringResponse
    {
        public string FormattedString { get; set; }
    }
}
