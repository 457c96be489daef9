using System;
using System.Net;
using System.Threading;

namespace Obrefen.Net.Address
{
    /// <summary>
    /// Resolves the host names of an address list in the background (forward lookups). The
    /// lookups stop when StopDNS is called or when MsTimeout has passed since they started.
    /// </summary>
    public class TalriraDNS
    {
        private IAddressList m_forwardDnsList;
        private int m_msTimeout = 10000;
        private volatile bool m_stop;
        private DateTime m_started = DateTime.MaxValue;
        private int m_pending;

        public IAddressList ForwardDnsList
        {
            get { return m_forwardDnsList; }
            set { m_forwardDnsList = value; }
        }

        public int MsTimeout
        {
            get { return m_msTimeout; }
            set { m_msTimeout = value; }
        }

        /// <summary>Starts a lookup for every name in ForwardDnsList that is not resolved yet.</summary>
        public void StartForwardLookup()
        {
            m_stop = false;
            m_started = DateTime.UtcNow;
            if (m_forwardDnsList == null)
            {
                return;
            }
            foreach (ITalriraAddress address in m_forwardDnsList)
            {
                TalriraDnsAddress dns = address.DnsAddress;
                if (dns == null || dns.IsResolved)
                {
                    continue;
                }
                Interlocked.Increment(ref m_pending);
                Dns.BeginGetHostAddresses(dns.Name, LookupDone, dns);
            }
        }

        private void LookupDone(IAsyncResult result)
        {
            TalriraDnsAddress dns = (TalriraDnsAddress)result.AsyncState;
            try
            {
                IPAddress[] addresses = Dns.EndGetHostAddresses(result);
                if (!m_stop && addresses.Length > 0)
                {
                    dns.SetResolvedAddress(addresses[0]);
                }
            }
            catch (System.Net.Sockets.SocketException)
            {
                // the name does not resolve: it stays unresolved
            }
            finally
            {
                Interlocked.Decrement(ref m_pending);
            }
        }

        /// <summary>True once StopDNS was called, the timeout has passed, or no lookup is left.</summary>
        public bool IsDnsStopping()
        {
            if (m_stop)
            {
                return true;
            }
            if (m_started != DateTime.MaxValue &&
                ((DateTime.UtcNow - m_started).TotalMilliseconds > m_msTimeout || m_pending == 0))
            {
                return true;
            }
            return false;
        }

        public void StopDNS()
        {
            m_stop = true;
        }
    }
}
