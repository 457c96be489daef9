using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace Config_Utility.Domain
{
    /// <summary>
    /// The domains and workgroups a run account can be taken from: this computer itself (its
    /// local accounts) first, then the domain the computer and the current user belong to.
    /// </summary>
    public sealed class DomainList
    {
        private readonly List<string> m_domains = new List<string>();

        public DomainList()
        {
            Add(Environment.MachineName);
            try
            {
                Add(IPGlobalProperties.GetIPGlobalProperties().DomainName);
            }
            catch (NetworkInformationException)
            {
            }
            Add(Environment.UserDomainName);
        }

        /// <summary>
        /// Never empty: the local computer is always the first entry.
        /// </summary>
        public IList<string> Domains
        {
            get { return m_domains.AsReadOnly(); }
        }

        private void Add(string domain)
        {
            if (string.IsNullOrEmpty(domain))
                return;
            domain = domain.ToUpperInvariant();
            if (!m_domains.Contains(domain))
                m_domains.Add(domain);
        }
    }
}
