namespace MimeZo.Models
{
    /// <summary>
    /// Options for one custom column; the misspelled EnforceUniqness must stay, since binding uses
    /// the name.
    /// </summary>
    public class CustomColumns
    {
        public int CCId { get; set; }
        public bool FilterEnabled { get; set; }
        public bool EnforceUniqness { get; set; }
        public bool enabled { get; set; }
    }
}
