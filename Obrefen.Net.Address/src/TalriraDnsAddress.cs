using System;
using System.Net;

namespace Obrefen.Net.Address
{
    /// <summary>
    /// A host name to discover, with the mask or prefix and comment given with it. TalriraDNS
    /// resolves it; until then IsResolved is false and IpAddress is null.
    /// </summary>
    [System.Serializable]
    public class TalriraDnsAddress
    {
        private string m_name;
        private TalriraIpAddress m_ipAddress;
        private IPAddress m_mask;
        private int m_prefix = -1;
        private string m_comment = string.Empty;
        private bool m_isResolved;

        public TalriraDnsAddress(string name)
        {
            if (string.IsNullOrEmpty(name) || name.Trim().Length == 0)
            {
                throw new ArgumentException("empty host name", "name");
            }
            m_name = name.Trim();
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public bool IsResolved
        {
            get { return m_isResolved; }
            set { m_isResolved = value; }
        }

        /// <summary>The first address the name resolved to, carrying this entry's mask or prefix.</summary>
        public TalriraIpAddress IpAddress
        {
            get { return m_ipAddress; }
            set { m_ipAddress = value; }
        }

        public IPAddress Mask
        {
            get { return m_mask; }
            set
            {
                m_prefix = -1;
                m_mask = value;
            }
        }

        public int Prefix
        {
            get { return m_prefix; }
            set
            {
                m_mask = null;
                m_prefix = value;
            }
        }

        public string Comment
        {
            get { return m_comment; }
            set { m_comment = value; }
        }

        /// <summary>Takes the resolved address, keeping the mask or prefix given with the name.</summary>
        public void SetResolvedAddress(IPAddress address)
        {
            TalriraIpAddress ip = new TalriraIpAddress(address);
            if (m_mask != null)
            {
                ip.Mask = m_mask;
            }
            else if (m_prefix != -1)
            {
                ip.Prefix = m_prefix;
            }
            ip.Comment = m_comment;
            m_ipAddress = ip;
            m_isResolved = true;
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
