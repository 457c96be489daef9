// Members of the generated base ExternalServerLdapBase that ExternalServerLdap uses beyond what its interface declares
// (settings added to the device after the interface was generated), in the same generated form.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    public partial class ExternalServerLdapBase
    {
        /// <summary>
        /// The credentials the device logs in to the LDAP server with (ServerLoginCredentialsValue), in the order
        /// the LDAP control lists them: none, the authenticated user, or the system account (the case in which
        /// the control shows the login name and password).
        /// </summary>
        public enum ServerLoginCredentialsValues
        {
            SDE_NONE = 0,
            SDE_AUTHENTICATED_USER = 1,
            SDE_SYSTEM = 2
        }

        protected bool _PrependDomainNameFilterEnabled;

        /// <summary>The settings record of one LDAP server (by index) of a policy.</summary>
        public ExternalServerLdapBase(int policyId, int serverIndex)
        {
            PolicyID = policyId;
            _LdapServerIndex = serverIndex;
        }

        [DataMember]
        [XmlAttribute]
        public virtual bool PrependDomainNameFilterEnabled
        {
            get { return _PrependDomainNameFilterEnabled; }
            set
            {
                _Changed = _Changed || !Equals(value, _PrependDomainNameFilterEnabled);
                _PrependDomainNameFilterEnabled = value;
            }
        }
    }
}
