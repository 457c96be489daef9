using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using Obrefen.DeviceManagement.Entities.Users;
using Obrefen.DeviceManagement.Services.Interfaces;
using Entities = Obrefen.DeviceManagement.Entities.Users;
using Obrefen.DeviceManagement.Data.Users;
using Obrefen.DeviceManagement.Business.Users;

namespace Obrefen.DeviceManagement.Services
{
    /// <summary>
    /// This class handles user settings related functions, such as get, set and delete functions.
    /// </summary>
    public class User : IUserService
    {

        private static object _UserLock = new object();

        public static int numEntersForUser = 0;
        public static int numExistsForUser = 0;
        public static object countUserLock = new Object();

        #region Methods

        /// <summary>
        /// This method returns the User instance that was created by calling method UpdateUser(User)
        /// of the implementation class earlier.
        /// </summary>
        /// <param name="userid">the id of the user.</param>
        /// <returns>If successful, the instance of User.
        /// Otherwise return null.</returns>
        public Entities.Users.User GetUserByUserID(Guid userid)
        {
            lock (_UserLock)
            {
                MessageInterceptor.ValidateExternalService();
                return UserManager.GetUserByUserID(userid);
            }
        }

        public Entities.Users.User GetUserByNetworkUserName(string networkUserName)
        {
            Entities.Users.User user = null;
            lock (_UserLock)
            {
                MessageInterceptor.ValidateExternalService();
                user = UserManager.GetUserByNetworkUserName(networkUserName);
            }

            return user;
        }

        public Entities.Users.User GetUserByEmail(string email)
        {
            Entities.Users.User user = null;
            lock (_UserLock)
            {
                MessageInterceptor.ValidateExternalService();
                user = UserManager.GetUserByEmail(email);
            }

            return user;
        }

        public Entities.Users.User GetUserByMobilePrintPIN(string pin)
        {
            Entities.Users.User user = null;
            lock (_UserLock)
            {
                MessageInterceptor.ValidateExternalService();
                user = UserManager.GetUserByMobilePrintPIN(pin);
            }
            return user;
        }


        /// <summary>
        /// This method adds or updates the given user and returns the stored User instance.
        /// </summary>
        /// <param name="user">the user to add or update.</param>
        /// <returns>Return the stored instance of User.</returns>
        public Entities.Users.User AddUpdateUser(Entities.Users.User user)
        {
            lock (_UserLock)
            {
                MessageInterceptor.ValidateExternalService();

                ((Data.Users.User)user).LastUpdateBy = MessageInterceptor.GetExternalSourceName();

                user = UserManager.AddUser(user, true);
            }
            return user;
        }


        /// <summary>
        /// This method returns all Mobile Print User IDs in the database
        /// </summary>
        /// <returns>If successful returns a list of all Mobile Print user ids. Otherwise returns null.</returns>
        public List<Guid> GetAllMobilePrintUserIds()
        {
            List<Guid> mobilePrintUserIds = null;
            lock (_UserLock)
            {
                mobilePrintUserIds = Data.Users.MobilePrintUser.ListAllIds();
            }
            return mobilePrintUserIds;
        }

        public List<Guid> GetAllUserIds()
        {
            List<Guid> userIds = null;
            lock (_UserLock)
            {
                userIds = Data.Users.User.ListAllIds();
                
            }
            return userIds;
        }

        public List<Obrefen.DeviceManagement.Entities.Users.User> GetUsersByUserIDs(List<Guid> userids)
        {
            List<Obrefen.DeviceManagement.Entities.Users.User> users = new List<Entities.Users.User>();

            lock (_UserLock)
            {
                foreach (Guid guid in userids)
                {
                    Obrefen.DeviceManagement.Entities.Users.User user = UserManager.GetUserByUserID(guid);
                    if (user != null)
                    {
                        users.Add(user);
                    }
                }
            }

            return users;
        }

    }

    #endregion
}
