using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Principal;

using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.CWWLibService
{
    /// <summary>
    /// A tray query result sent to the client; when invalid, it carries no entry list and Message
    /// can explain why.
    /// </summary>
    [DataContract]
    public class TrayInfo
    {
        #region Data Members

        [DataMember]
        public List<TrayEntry> TrayEntries
        {
            get;
            private set;
        }

        [DataMember]
        public bool IsValid
        {
            get;
            private set;
        }

        [DataMember]
        public string Message
        {
            get;
            set;
        }

        #endregion Data Members

        public TrayInfo(bool isValid)
        {
            // TrayEntries stays null when isValid is false, so readers must check IsValid or null
            // before iterating.
            if (isValid)
            {
                TrayEntries = new List<TrayEntry>();
            }

            this.IsValid = isValid;
        }
    }

    /// <summary>
    /// A single paper tray; xSize and ySize are in the unit given by MediaUnit.
    /// </summary>
    [DataContract]
    public class TrayEntry
    {
        #region Data Members

        [DataMember]
        public float xSize;

        [DataMember]
        public float ySize;

        [DataMember]
        public EMediaUnit MediaUnit;

        [DataMember]
        public string MediaType;

        [DataMember]
        public string TrayDescription;

        [DataMember]
        public string TrayName;

        [DataMember]
        public EPaperLevel PaperLevel;

        #endregion Data Members
    }

    /// <summary>
    /// Credentials for a directory lookup; Codeword is passed as plain text in the contract.
    /// </summary>
    [DataContract]
    public class LdapUserQuery
    {
        #region Data Members
        [DataMember]
        public string DomainName { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Codeword { get; set; }
        #endregion Data Members
    }

    /// <summary>
    /// A directory user as returned to the client, including the looked-up e-mail address.
    /// </summary>
    [DataContract]
    public class LdapUser
    {
        #region Data Members
        [DataMember]
        public string DomainName { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Codeword { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }
        #endregion Data Members
    }

    /// <summary>
    /// A log line with its severity, sent across the service boundary.
    /// </summary>
    [DataContract]
    public class AppMessageLogEntry
    {
        #region Data Members
        [DataMember]
        public TraceEventSeverity Severity { get; set; }

        [DataMember]
        public string Message { get; set; }

        #endregion Data Members
    }
}
