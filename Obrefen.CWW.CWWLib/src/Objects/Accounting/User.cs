using System;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.Objects.Accounting
{
    /// <summary>
    /// Marked serializable with public fields, so renaming a field changes the serialized form.
    /// </summary>
    [Serializable()]
    public class User
    {
        public String NetworkUserName;
        public String AccountingUserName;
        public String FirstName;
        public String LastName;
        public Boolean AccountEnabled;
        /// <summary>
        /// Guid.Empty means no ID has been assigned yet.
        /// </summary>
        public Guid UserID = Guid.Empty;
        public Guid UID = Guid.Empty;
        public String EmailAddress;
        public String FileStore;
        public bool IsChargebackEntryRestricted;
        /// <summary>
        /// Null until filled in; callers need to check it before use.
        /// </summary>
        public Dictionary<int, UserPrintPolicyDetails> UsersPrintPolicyDetails;
    }
 }
