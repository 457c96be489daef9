using System;
using System.Runtime.Serialization;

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
        /// Builds an 8-character upper-case hex PIN from the string hash of the user id. The hash
        /// comes from string.GetHashCode, which is not guaranteed stable across runtimes or
        /// processes, so the same id may yield a different PIN elsewhere.
        /// </summary>
        public static string GeneratePinFromUserId(Guid userid)
        {
            string hash = "";
            int Length = 8;
            // One hash formatted as "x" gives up to 8 hex digits and may give fewer, so the loop
            // appends repeats until there are at least 8 characters.
            while (hash.Length < Length)
            {
                hash += userid.ToString().GetHashCode().ToString("x");
            }

            if (Length <= 0 || Length > hash.Length)
                throw new ArgumentException("Length must be between 1 and " + hash.Length);
            return hash.Substring(0, Length).ToUpper();
        }

    }
}
