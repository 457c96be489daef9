using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace Obrefen.DeviceManagement.Entities.UserAccounts
{
    [DataContract(Name = "MobilePrintUser")]
    [Serializable()]
    public class MobilePrintUser : Obrefen.DeviceManagement.Data.Users.MobilePrintUser, Obrefen.DeviceManagement.Data.Users.IMobilePrintUser
    {
        public MobilePrintUser(Guid userID) : base(userID) { }
        public MobilePrintUser()
        { }

        /// <summary>
        /// Builds an 8-character upper-case hex PIN from cryptographically random bytes, so the
        /// PIN cannot be derived from the user id.
        /// </summary>
        public static string GeneratePinFromUserId(Guid userid)
        {
            string hash = "";
            int Length = 8;
            // One random value formatted as "x" gives up to 8 hex digits and may give fewer, so
            // the loop appends more until there are at least 8 characters.
            while (hash.Length < Length)
            {
                byte[] bytes = new byte[4];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(bytes);
                }
                hash += BitConverter.ToUInt32(bytes, 0).ToString("x");
            }

            if (Length <= 0 || Length > hash.Length)
                throw new ArgumentException("Length must be between 1 and " + hash.Length);
            return hash.Substring(0, Length).ToUpper();
        }

    }
}
