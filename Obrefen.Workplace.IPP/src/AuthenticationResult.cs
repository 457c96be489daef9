using System;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Data holder for a login outcome.
    /// </summary>
    public class AuthenticationResult
    {
        public string PrimaryURL { get; set; }
        public string SecondaryURL { get; set; }
        public string ReturnToken { get; set; }
        public DateTime TokenCreationDate { get; set; }
        public DateTime TokenExpirationDate { get; set; }
        /// <summary>
        /// Holds the raw hashed bytes.
        /// </summary>
        public byte[] HashedPassword { get; set; }
        public string UserPrimaryPin { get; set; }
    }
}
