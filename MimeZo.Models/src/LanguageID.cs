namespace MimeZo.Models
{
    /// <summary>
    /// A localised string row for one culture.
    /// </summary>
    public class LanguageID
    {
        public int id { get; set; }
        public string le_Culture { get; set; }
        public string le_String { get; set; }
    }

}
