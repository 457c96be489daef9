namespace MimeZo.Models
{
    /// <summary>
    /// Shared site, account and version data that page view models inherit.
    /// </summary>
    public class ViewModelBase
    {
        public string Site { get; set; }
        public string Account { get; set; }
        public string AppVersion { get; set; }
    }

    public class HomeViewModel : ViewModelBase
    {
    }
}
