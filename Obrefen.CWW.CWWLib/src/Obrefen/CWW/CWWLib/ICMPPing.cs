// CWWLib's ICMP echo check (not among the files), written from its callers (Proxy, Picture): whether a host answers
// a ping within the given time, over the framework's System.Net.NetworkInformation.Ping.
using System;
using System.Net.NetworkInformation;

namespace Obrefen.CWW.CWWLib
{
    public class ICMPPing
    {
        private string statusEnum = "";

        /// <summary>The name of the last answer's status (Success, TimedOut, ...; BadDestination when none came), which the server page shows through the language table.</summary>
        public string StatusEnum
        {
            get { return statusEnum; }
        }

        /// <summary>True when the host (name or address) answers an echo request within timeout milliseconds.</summary>
        public bool Send(string host, int timeout)
        {
            statusEnum = IPStatus.BadDestination.ToString();
            if (string.IsNullOrEmpty(host))
                return false;
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = ping.Send(host, timeout);
                    if (reply != null) statusEnum = reply.Status.ToString();
                    return reply != null && reply.Status == IPStatus.Success;
                }
            }
            catch (PingException)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }
    }
}
