namespace MimeZo.Models
{
    /// <summary>
    /// Filter selections for the calendar view, kept as raw strings.
    /// </summary>
    public class CalendarFilters
    {
        public string PolicyFilter { get; set; }
        public string FirmwareFilter { get; set; }
        public string PasswordFilter { get; set; }
        public string SelectedView { set; get; }
    }
}
