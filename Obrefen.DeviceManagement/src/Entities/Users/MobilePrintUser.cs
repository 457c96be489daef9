using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using Obrefen.DeviceManagement.Data.Users;

namespace Obrefen.DeviceManagement.Entities.Users
{
    /// <summary>
    /// This entity class is the primary class used to work with mobile print users,
    /// exiting and new.  This class contains properties and methods for working with
    /// mobile print users.  If an existing mobile print user is retrieved, modified, 
    /// and then saved, the existing user will be updated.  If a new mobile print user
    /// is created, and the save method is called, a new mobile print user will be created.
    /// There are no remove or delete functions for this entity.  The removal/deletion of
    /// a mobile print user is handled by the corresponding user.  In fact, if the user is 
    /// deleted, the attached mobile print user record is also deleted (See <see cref="Obrefen.DeviceManagement.Data.User">User</see> for more detail).
    /// </summary>
    [Serializable]
    [DataContract(Name = "MobilePrintUser")]
    public class MobilePrintUser : Data.Users.MobilePrintUser, IMobilePrintUser
    {
        public MobilePrintUser(System.Guid userID)
            : base(userID)
        {
        }

        public MobilePrintUser()
            : base()
        {
        }

        public static string GeneratePinFromUserId(Guid userid)
        {
            string retValue = "";
            int length = 8;
            while (retValue.Length < length)
            {
                byte[] bytes = new byte[4];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(bytes);
                }
                retValue += BitConverter.ToUInt32(bytes, 0).ToString("x");
            }

            if ((length <= 0) || (length > retValue.Length))
            {
                throw new ArgumentException("Length must be between 1 and " + retValue.Length);
            }
            return retValue.Substring(0, length).ToUpper();

        }
    }
}
