using System;
using System.Collections.Generic;
using System.Web;
using Obrefen.DeviceManagement.Entities.Users;
using Obrefen.DeviceManagement.Enums.Users;
using Obrefen.DeviceManagement.Entities.CustomerImport;
using Obrefen.DeviceManagement.Business.Users;
using XDM = Obrefen.DeviceManagement;

namespace Obrefen.DeviceManagement.Business.Users
{
    /// <summary>
    /// Lookup, duplicate checks, save and bulk import of customers. Every lookup finishes by
    /// filling chargeback fields through AddChargeback.
    /// </summary>
    public static class UserManager
    {
        /// <summary>
        /// Get a User by email.
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        public static  User GetUserByEmail(System.String email)
        {
            User user = new User();

            XDM.Data.Users.IUser dataUser = XDM.Data.Users.User.GetByEmail(email);
            // An unknown e-mail yields an unsaved user with an empty ID. That user is given a new
            // ID so callers never get Guid.Empty back. The e-mail is set afterwards so the new
            // user keeps the value it was looked up by.
            if (dataUser.UserID == Guid.Empty)
            {
                dataUser.UserID = Guid.NewGuid();
            }

            BusinessManager.CopyPropertiesTo<XDM.Data.Users.IUser>(dataUser, user);
            user.Email = email;

            return MobilePrintUserManager.AddChargeback(user);
        }

        /// <summary>
        /// Gets a User by the MobilePrint pin.
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        public static  User GetUserByMobilePrintPIN(System.String pin)
        {
            XDM.Data.Users.IMobilePrintUser mobilePrintUser = XDM.Data.Users.MobilePrintUser.GetByPIN(pin);
            User user = new User();
            // An unknown PIN yields a blank User with no ID filled in.
            if (!mobilePrintUser.IsNew)
            {
                user = new User(mobilePrintUser.UserID);
            }
            
            return MobilePrintUserManager.AddChargeback(user);
        }


        /// <summary>
        /// Get a User by UserID.
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static User GetUserByUserID(Guid userid)
        {
            XDM.Data.Users.User dataUser = XDM.Data.Users.User.GetByIdentity(userid);
            User user = new User();

            // The data object's properties are copied onto a new business User. Whether it was
            // found shows in the copied IsNew.
            BusinessManager.CopyPropertiesTo<XDM.Data.Users.IUser>(dataUser, user);
            return MobilePrintUserManager.AddChargeback(user);
        }

        public static User GetUserByNetworkUserName(System.String networkUserName)
        {
            User user = new User();

            XDM.Data.Users.IUser dataUser = XDM.Data.Users.User.GetByNetworkUserName(networkUserName);
            if (dataUser.UserID == Guid.Empty)
            {
                dataUser.UserID = Guid.NewGuid();
            }

            BusinessManager.CopyPropertiesTo<XDM.Data.Users.IUser>(dataUser, user);
            user.NetworkUserName = networkUserName;

            return MobilePrintUserManager.AddChargeback(user);
        }
        public static User GetUserByAccountingUserName(System.String accountingUserName)
        {
            User user = new User();

            XDM.Data.Users.IUser dataUser = XDM.Data.Users.User.GetByAccountingUserName(accountingUserName);
            if (dataUser.UserID == Guid.Empty)
            {
                dataUser.UserID = Guid.NewGuid();
            }

            BusinessManager.CopyPropertiesTo<XDM.Data.Users.IUser>(dataUser, user);
            user.AccountingUserName = accountingUserName;
            return MobilePrintUserManager.AddChargeback(user);
        }

        
        /// <summary>
        /// Get a User by UID.
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static User GetUserByUID(System.Guid uid)
        {
            User user = new User();

            XDM.Data.Users.IUser dataUser = XDM.Data.Users.User.GetByUID(uid);
            if (dataUser.UserID == Guid.Empty)
            {
                dataUser.UserID = Guid.NewGuid();
            }

            BusinessManager.CopyPropertiesTo<XDM.Data.Users.IUser>(dataUser, user);
            return MobilePrintUserManager.AddChargeback(user);
        }


        /// <summary>
        /// Check to see if the User exists.
        /// The user paramenter will be replaced with an existing User if it exists.
        /// </summary>
        /// <param name="user"></param>
        public static User GetUserIfExists (User user)
        {
            XDM.Data.Users.IUser dataUser = null;

            // Lookups go in the order ID, UID, network user name, e-mail. The first one that is
            // not new replaces the caller's object with a User loaded by that ID.
            dataUser = GetUserByUserID(user.UserID);
            if (!dataUser.IsNew)
            {
                user = new User(dataUser.UserID);
            }
            else
            {
                dataUser = GetUserByUID(user.UID);
                if (!dataUser.IsNew)
                {
                    user = new User(dataUser.UserID);
                }
                else
                {
                    dataUser = GetUserByNetworkUserName(user.NetworkUserName);
                    if (!dataUser.IsNew)
                    {
                        user = new User(dataUser.UserID);
                    }
                    else
                    {
                        dataUser = GetUserByEmail(user.Email);
                        if (!dataUser.IsNew)
                        {
                            user = new User(dataUser.UserID);
                        }
                    }
                }
            }
            return user;
        }


        /// <summary>
        /// Validation on similar information existing.
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static List<UserErrors> IsSimilarExists (User user)
        {
            // Empty when user is null or nothing clashes. A value only counts as a clash when it
            // belongs to a different UserID, so a user is never flagged against itself.
            List<UserErrors> result = new List<UserErrors>();

            if (user != null)
            {
                //compare UID
                if (user.UID != Guid.Empty && XDM.Data.Users.UserData.UIDExists(user.UID))
                {
                    if(user.UserID != XDM.Data.Users.User.GetByUID(user.UID).UserID)
                        result.Add(UserErrors.UIDAlreadyExists);
                }

                //compare AccountingUserName
                if (user.AccountingUserName.Length > 0 && XDM.Data.Users.UserData.AccountingUserNameExists(user.AccountingUserName))
                {
                    if (user.UserID != XDM.Data.Users.User.GetByAccountingUserName(user.AccountingUserName).UserID)
                        result.Add(UserErrors.AccountingUserNameUserAlreadyExist);
                }

                //compare NetworkUserName
                if (user.NetworkUserName.Length > 0 && XDM.Data.Users.UserData.NetworkUserNameExists(user.NetworkUserName))
                {

                    if (user.UserID != XDM.Data.Users.User.GetByNetworkUserName(user.NetworkUserName).UserID)
                        result.Add(UserErrors.NetworkUserNameUserAlreadyExist);
                }
            }
            return result;
        }


        public static User AddUser(User user, System.Boolean save)
        {
            User foundUser = GetUserIfExists(user);

            // The e-mail check runs only for customers not found in storage. A rejected customer
            // is returned with EmailRejected and is not saved.
            if (foundUser.IsNew && !MobilePrintUserManager.IsEmailValid(user))
            {
                foundUser.Errors.Add(UserErrors.EmailRejected);
                return foundUser;
            }

            // When the caller supplies an ID and the UID differs from the stored one, the caller's
            // object is kept instead of the one found.
            if (foundUser.UID != user.UID && user.UserID != Guid.Empty)
            {
                foundUser = user; 
            }

            if (!foundUser.IsNew)
            {
                user.IsNew = foundUser.IsNew;
                // If the caller had no ID, the stored ID is kept, so the copy below does not blank
                // it.
                if (user.UserID == Guid.Empty)
                    user.UserID = foundUser.UserID;
                BusinessManager.CopyPropertiesTo<User>(user, foundUser);
            }

            // Guarantees a non-empty ID even when save is false.
            if (foundUser.UserID == Guid.Empty)
            {
                foundUser.UserID = Guid.NewGuid();
            }

            //have to do save the changes from out here for groups and departments changes.  I Cant put in the property set because it makes alot of
            //database calls.
            if (save)
            {
                foundUser.Save();
            }

            return MobilePrintUserManager.AddChargeback(foundUser);
        }

        public static User ImportUser(User importUser, CustomerImportSettings settings, ref CustomerImportStats importStats, string lastEditedBy)
        {
            //savebeforecheckforsimilar = false, also save before Assignchargeback seems to 
            //be causing problems with new entries (either a RMW issue or some processing timing)
            User user = AddUser(importUser, false);
            user.IgnoreCheckForSimilar = true;
            user.IgnoreSaveOnlyValidate = true;//Required since AddUser saves the similar validation error and therefore Save() always fails
            user.LastUpdateBy = lastEditedBy;

            // Every record counts toward the total, including ones that fail.
            importStats.CustomersTotal++;

            // Errors found while matching mean the record is counted as an error and never saved.
            if (CheckForImportErrors(user))
            {
                importStats.ErrorCount++;
            }
            else
            {
                // New customers are only created if CreateNewCustomers is set, and existing ones
                // only updated if UpdateExistingCustomers is set. Unchanged records are neither
                // saved nor counted. Each record adds at most one to Added, Updated or ErrorCount.
                if (user.IsNew && settings.CreateNewCustomers)
                {
                    if (user.Changed)
                    {
                        user.Save();
                        // Saving can add errors, so they are checked again before the record is
                        // counted as added.
                        if (CheckForImportErrors(user))
                            importStats.ErrorCount++;
                        else
                            importStats.CustomersAdded++;
                    }
                }
                else
                {
                    if (!user.IsNew && settings.UpdateExistingCustomers)
                    {
                        if (user.Changed)
                        {
                            user.Save();
                            if (CheckForImportErrors(user))
                                importStats.ErrorCount++;
                            else
                                importStats.CustomersUpdated++;
                        }
                    }
                }
            }

            return user;
        }

        /// <summary>
        /// Set the User availablity.  This sets various Operation/Solution Configurations
        /// on / off.
        /// </summary>
        /// <param name="userIDList"></param>
        /// <param name="availability"></param>
        public static void SetAvailability (List<Guid> userIDList, Availability availability)
        {
            // Each user is loaded and saved separately, so a failure partway leaves earlier users
            // already changed. Only switches whose Enabled flag is set are touched.
            foreach (Guid userid in userIDList)
            {
                User user = new User(userid);
                if (availability.UserEnableEnabled)
                {
                    user.IsEnabled = availability.UserEnableValue;
                }
                if (availability.MobilePrintUserEnabled)
                {
                    user.MobilePrintUser.Enabled = availability.MobilePrintUserValue;
                }
                if (availability.MobilePrintUserChallengeNonEipEnabled)
                {
                    user.MobilePrintUser.ChallengeNonEip = availability.MobilePrintUserChallengeNonEipValue;
                }

                user.Save();
            }
        }

        /// <summary>
        /// This will create an unique NetworkUserName.  You can call this with an email address,
        /// this will break the email address and create a unique network user name based off
        /// the first part of the email address.
        /// 
        /// When the nextedWorkUserName exists, the method will check the last character on 
        /// network user name and increment and check to see if that NetworkUserName
        /// exists.
        /// 
        /// This will recursively do this until a unique NetworkUserName is created.
        /// </summary>
        /// <param name="networkUserName"></param>
        /// <returns></returns>
        public static string GetUniqueNetworkUserName(string networkUserName)
        {
                // Each attempt is one database lookup. Only the last character is incremented. For
                // example, "jsmith" taken gives "jsmith1", then "jsmith2", and "jsmith9" taken
                // gives "jsmith10".
                User user = GetUserByNetworkUserName(networkUserName);
                string uniqueName = networkUserName;

                if (!user.IsNew)
                {
                    int networkUserNamelastChar = 0;

                    if (int.TryParse(networkUserName.Substring(networkUserName.Length - 1, 1), out networkUserNamelastChar))
                    {
                        networkUserNamelastChar++;
                        uniqueName = GetUniqueNetworkUserName(networkUserName.Substring(0, networkUserName.Length - 1) + networkUserNamelastChar);
                    }
                    else
                    {
                        networkUserNamelastChar++;
                        uniqueName = GetUniqueNetworkUserName(uniqueName + networkUserNamelastChar.ToString());
                    }
                }
                return uniqueName;
        }

        /// <summary>
        /// Check for critical errors when importing.  If there are critical errors, the
        /// import routine must not attempt to save the user.
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        internal static bool CheckForImportErrors(User user)
        {
            // Any one of the listed errors fails the import. Errors not listed do not block
            // saving.
            bool result = false;
            
            //Go through error and check for errors that constitute failure in import
            foreach (UserErrors error in user.Errors)
            {
                switch (error)
                {
                    case UserErrors.InvalidChargebackCode: 
                    case UserErrors.AccountingUserNameUserAlreadyExist:    
                    case UserErrors.NetworkUserNameUserAlreadyExist:        
                    case UserErrors.UIDAlreadyExists:                       
                    case UserErrors.CantLookupCostCenter:                   
                    case UserErrors.CantLookupDepartment:                      
                    case UserErrors.EmailRejected:
                    case UserErrors.AccountingFormat:
                    case UserErrors.AccountingLimit:
                    case UserErrors.InvalidDepartmentCombination:
                    case UserErrors.InvalidNetworkUserNameCharacters:
                    case UserErrors.InvalidAccountingUserNameCharacters:
                        {
                            result = true;
                            break;
                        }
                }
            }
            return result;
        }

        /// <summary>
        /// Imports users.
        /// </summary>
        /// <param name="userList"></param>
        /// <param name="settings"></param>
        /// <param name="lastEditedBy"></param>
        /// <returns></returns>
        public static CustomerImportStats ImportUsers(List<User> userList, CustomerImportSettings settings, string lastEditedBy)
        {
            // Status starts as InReview with all counters at zero, and is finalised below.
            CustomerImportStats importStats = new CustomerImportStats(CustomerImportStatus.InReview, 0,0,0,0,0);
            List<XDM.Data.Users.IUser> users = new List<XDM.Data.Users.IUser>();
            List<XDM.Data.Users.IUser> savebeforeuser = new List<XDM.Data.Users.IUser>();

            foreach (User user in userList)
            {
                //  Check each user for specific errors, including subentries
                User testUser = ImportUser(user, settings, ref importStats, lastEditedBy);
                //Split calls to DB, 1 for update and 1 for create
                if (testUser.Errors.Count == 0)
                {
                    if (testUser.IsNew)
                    {   
                        savebeforeuser.Add(user);
                    }
                    else
                    {
                        users.Add(user);
                    }
                }
            }

            if (users.Count > 0)
            {
                XDM.Data.Users.User.BulkSave(users, true);
            }

            if (savebeforeuser.Count > 0)
            {
                XDM.Data.Users.User.BulkSave(savebeforeuser, false);
            }

            //if no errors, were finished - dont need the Queued/InProcess states from older import interface
            importStats.PercentCompleted = 100;
            // Success only when no record produced an error. Otherwise the status is
            // FailureWithErrors, even if some records were saved.
            importStats.Status = (importStats.ErrorCount == 0) ? CustomerImportStatus.Success : CustomerImportStatus.FailureWithErrors;

            return importStats;
        }

        /// <summary>
        /// Get's all users.
        /// </summary>
        /// <returns></returns>
        public static List<User> GetAllUsers()
        {
            List<User> users = new List<User>();
        
            foreach (XDM.Data.Users.User user in XDM.Data.Users.User.ListAll())
            {
                // Each user is reloaded separately by ID, so this costs one load per user.
                User u = new User(user.UserID);
                users.Add(u);
            }

            return users;
        }

        /// <summary>
        /// Get's all the MobilePrint UserIds
        /// </summary>
        /// <returns></returns>
        public static List<Guid> GetAllMobilePrintUserIds()
        {
            return XDM.Data.Users.MobilePrintUser.ListAllIds();
        }

        /// <summary>
        /// Get's all the User ids.
        /// </summary>
        /// <returns></returns>
        public static List<Guid> GetAllUserIds()
        {
            return XDM.Data.Users.User.ListAllIds();
        }

        public static Guid CreateCustomerGuid(string uniqueVal)
        {
            // The first 4 bytes come from the string hash and the rest are zero. For example, hash
            // 0x12345678 gives 12345678-0000-0000-0000-000000000000. Different strings can share a
            // hash and so the same Guid.
            return new Guid(CreateHashCode(uniqueVal), 0, 0, new byte[8]);
        }

        private static int CreateHashCode(string uniqueVal)
        {
            // sufficient hashcode generator for this use
            return uniqueVal.GetHashCode();
        }

    }
}
