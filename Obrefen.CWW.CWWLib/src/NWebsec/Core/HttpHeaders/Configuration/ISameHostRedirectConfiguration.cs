/*
 * Declares same-host redirect settings as an on/off flag plus an array of port numbers.
 */
namespace NWebsec.Core.HttpHeaders.Configuration
{
    public interface ISameHostRedirectConfiguration
    {
        bool Enabled { get; set; }
        int[] Ports { get; set; }
    }
}
