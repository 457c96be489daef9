// The times the time settings control of the web pages shows for a time zone (GMT now, the zone's offset and
// the local time there), as the client web service's GetCalculatedTime returns them (Time.GetCalculatedTime).
namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    public class CalculatedDateTimeDisplay
    {
        public string GmtTime { get; set; }

        public string GmtOffset { get; set; }

        public string LocalTime { get; set; }
    }
}
