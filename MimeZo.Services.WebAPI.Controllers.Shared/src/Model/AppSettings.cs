namespace MimeZo.Services.WebAPI.Model
{
    /// <summary>
    /// The service's settings, bound from its configuration: the extra characters that text
    /// validation accepts for each language.
    /// </summary>
    public class AppSettings
    {
        public string AllowedEsChar { get; set; }
        public string AllowedJaChar { get; set; }
        public string AllLanguageChar { get; set; }
    }
}
