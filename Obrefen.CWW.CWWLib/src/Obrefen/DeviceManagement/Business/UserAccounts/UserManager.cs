using System;
using System.Collections.Generic;
using System.Linq;
using Obrefen.DeviceManagement.Enums.UserAccounts;
using CWWLib = Obrefen.CWW.CWWLib;

namespace Obrefen.DeviceManagement.Business.UserAccounts
{
    /// <summary>
    /// Static class for managing customer accounts.
    /// Adds / Removes / Validates Customer Accounts
    /// Validates LDAP Accounts
    /// </summary>
    public static class UserManager
    {   
        #region Retrieve By
        /// <summary>
        /// Looks up a customer by email. A customer is always returned: when nothing matches, the
        /// record gets a fresh UserID and the entity is built from that ID. Callers cannot tell
        /// "not found" from the result being null.
        /// </summary>
        public static Entities.UserAccounts.User GetUserByEmail(string email)
        {
            Data.Users.IUser foundUser = Data.Users.User.GetByEmail(email);
            // An empty UserID means the data layer found no match. A new Guid is assigned so the
            // entity below is never built on Guid.Empty.
            if (foundUser.UserID == Guid.Empty)
                foundUser.UserID = Guid.NewGuid();
            Entities.UserAccounts.User user = new Entities.UserAccounts.User(foundUser.UserID);
            // The lookup key is copied onto the result, so even an unmatched lookup carries the
            // email it was asked for.
            user.Email = email;
            return user;
        }

		/// <summary>
		/// Unlike the other lookups, this one returns null when no mobile print record has the PIN,
		/// instead of building a new customer.
		/// </summary>
		public static Entities.UserAccounts.User GetUserByMobilePrintPIN(string pin)
		{
			Data.Users.IMobilePrintUser foundUser = Data.Users.MobilePrintUser.GetByPIN(pin);
			if (foundUser.IsNew)
				return null;
			else
			{
				Entities.UserAccounts.User user = new Entities.UserAccounts.User(foundUser.UserID);
				return user;
			}
		}

        /// <summary>
        /// Same pattern as GetUserByEmail. An unmatched network user name yields a customer with a
        /// fresh UserID and the name filled in.
        /// </summary>
        public static Entities.UserAccounts.User GetUserByNetworkUserName(string networkUserName)
        {
            Data.Users.IUser foundUser = Data.Users.User.GetByNetworkUserName(networkUserName);
            if (foundUser.UserID == Guid.Empty)
                foundUser.UserID = Guid.NewGuid();
            Entities.UserAccounts.User user = new Entities.UserAccounts.User(foundUser.UserID);
            user.NetworkUserName = networkUserName;
            return user;
        }

        /// <summary>
        /// Same pattern as GetUserByEmail. An unmatched accounting user name yields a customer with
        /// a fresh UserID and the name filled in.
        /// </summary>
        public static Entities.UserAccounts.User GetUserByAccountingUserName(string accountingUserName)
        {
            Data.Users.IUser foundUser = Data.Users.User.GetByAccountingUserName(accountingUserName);
            if (foundUser.UserID == Guid.Empty)
                foundUser.UserID = Guid.NewGuid();
            Entities.UserAccounts.User user = new Entities.UserAccounts.User(foundUser.UserID);
            user.AccountingUserName = accountingUserName;
            return user;
        }

        /// <summary>
        /// An unmatched UID yields a customer with a fresh UserID. The UID itself is not copied
        /// onto the result.
        /// </summary>
        public static Entities.UserAccounts.User GetUserByUID(Guid uid)
        {
            Data.Users.IUser foundUser = Data.Users.User.GetByUID(uid);
            if (foundUser.UserID == Guid.Empty)
                foundUser.UserID = Guid.NewGuid();
            Entities.UserAccounts.User user = new Entities.UserAccounts.User(foundUser.UserID);
            return user;
            
        }

        /// <summary>
        /// An unmatched UserID yields a customer with a different, freshly generated UserID, not
        /// the one asked for.
        /// </summary>
        public static Entities.UserAccounts.User GetUserByUserID(Guid userID)
        {
            Data.Users.IUser foundUser = Data.Users.User.GetByUserID(userID);
            if (foundUser.UserID == Guid.Empty)
                foundUser.UserID = Guid.NewGuid();
            Entities.UserAccounts.User user = new Entities.UserAccounts.User(foundUser.UserID);
            return user;
        }
        #endregion

        #region Search and Validate Users
        /// <summary>
        /// This method will search the RDM database given a set of criteria in the supplied user object.
        /// </summary>
        public static Entities.UserAccounts.User GetUserIfExists(Entities.UserAccounts.User user)
        {
			// Matching is done against the cached AllUsers list, in this order: UID, then network
			// user name, then email. The first match found decides the result.
			Data.Users.IUser foundUser = null;
			bool found = false;
			foundUser = null;
            // UID. An empty UID is not used for matching.
            foundUser = Data.Users.UserData.Instance.AllUsers.Find(result => user.UID != Guid.Empty && result.UID == user.UID);
            if (foundUser != null)
            {
                user = new Entities.UserAccounts.User(foundUser.UserID);
				found = true;
            }
            else
            {
                //Network username
                foundUser = Data.Users.UserData.Instance.AllUsers.Find(result => !string.IsNullOrEmpty(user.NetworkUserName) && result.NetworkUserName == user.NetworkUserName);
                // A match on network user name is accepted only if no other user already owns the
                // same accounting user name. When another user does own it, the error is recorded
                // on the incoming user and the user is returned unmatched.
                if (foundUser != null)
                {
					Data.Users.IUser foundAcntUser = null;
					foundAcntUser = Data.Users.UserData.Instance.AllUsers.Find(result => result.AccountingUserName == user.AccountingUserName);
					if ((foundAcntUser != null) && (foundAcntUser.NetworkUserName != user.NetworkUserName))
					{
						user.Errors.Add(UserErrors.AccountingUserNameUserAlreadyExist);
					}
                    else
                    {
						user = new Entities.UserAccounts.User(foundUser.UserID);
						found = true;
                    }

                }
                else
                {
					// Email. An empty email is not used for matching.
					foundUser = Data.Users.UserData.Instance.AllUsers.Find(result => !string.IsNullOrEmpty(user.Email) && result.Email == user.Email);
					if (foundUser != null)
					{
						user = new Entities.UserAccounts.User(foundUser.UserID);
						found = true;
					}
                }
            }
            // When nothing matches, the caller's own object comes back, with any errors added
            // above. When something matches, a new entity is loaded from the matched UserID.
            return user;
        }

        /// <summary>
        /// Returns one error for each identifier (UID, accounting user name, network user name)
        /// that already belongs to a different UserID. A null user gives an empty list.
        /// </summary>
        public static List<UserErrors> IsSimilarExists(Entities.UserAccounts.User user)
        {
            List<UserErrors> userErrors = new List<UserErrors>();
            if (user != null)
            {
                if (user.UID != Guid.Empty)
                {
                    if (Data.Users.UserData.UIDExists(user.UID))
                    {
                        if (user.UserID != Data.Users.User.GetByUID(user.UID).UserID)
                            userErrors.Add(UserErrors.UIDAlreadyExists);
                    }
                }
                // Reads Length directly, so a null AccountingUserName would throw here. An empty
                // name skips the check.
                if (user.AccountingUserName.Length > 0)
                {
                    if (Data.Users.UserData.AccountingUserNameExists(user.AccountingUserName))
                    {
                        if (user.UserID != Data.Users.User.GetByAccountingUserName(user.AccountingUserName).UserID)
                            userErrors.Add(UserErrors.AccountingUserNameUserAlreadyExist);
                    }
                }
                // Reads Length directly, so a null NetworkUserName would throw here. An empty name
                // skips the check.
                if (user.NetworkUserName.Length > 0)
                {
                    if (Data.Users.UserData.NetworkUserNameExists(user.NetworkUserName))
                    {
                        if (user.UserID != Data.Users.User.GetByNetworkUserName(user.NetworkUserName).UserID)
                            userErrors.Add(UserErrors.NetworkUserNameUserAlreadyExist);
                    }
                }
                
                return userErrors;
            }
            else
                return userErrors;
        }
        #endregion


        #region Add Users
        /// <summary>
        /// Processes a single user.  If a matching user is already in the system, updates the user.
        /// If not, create a new one.
        /// </summary>
        public static Entities.UserAccounts.User AddUser(Entities.UserAccounts.User user, bool save, out Entities.UserAccounts.User prevUser)
        {
            // On a match, foundUser is a freshly loaded entity. With no match, it is the very same
            // object the caller passed in.
            Entities.UserAccounts.User foundUser = GetUserIfExists(user);
			// prevUser is loaded again from storage before any values are copied over, so it keeps
			// the stored values for audit comparison.
			prevUser = new Entities.UserAccounts.User(foundUser.UserID);
			if (!foundUser.IsNew)
            {
                user.IsNew = false;

                // The incoming user must take the stored UserID before CopyToUser. Otherwise the
                // copy would overwrite the found user's ID with Guid.Empty.
                if (user.UserID == Guid.Empty)
                    user.UserID = foundUser.UserID;

                // if extended data is not being updated, keep the foundUser's extended data
                if (string.IsNullOrEmpty(user.MobilePrintUser.ExtendedData) && (!string.IsNullOrEmpty(foundUser.MobilePrintUser.ExtendedData)))
                    user.MobilePrintUser.ExtendedData = foundUser.MobilePrintUser.ExtendedData;

                // if PIN is not being updated, keep the foundUser's PIN
                if (string.IsNullOrEmpty(user.MobilePrintUser.PIN) && (!string.IsNullOrEmpty(foundUser.MobilePrintUser.PIN)))
                    user.MobilePrintUser.PIN = foundUser.MobilePrintUser.PIN;

                // if mobile print history is not being updated, keep the foundUser's mobile print history
                if (string.IsNullOrEmpty(user.MobilePrintUser.MobilePrintHistory) && (!string.IsNullOrEmpty(foundUser.MobilePrintUser.MobilePrintHistory)))
                    user.MobilePrintUser.MobilePrintHistory = foundUser.MobilePrintUser.MobilePrintHistory;

                // This copies every readable and writable property from user onto foundUser. That
                // includes IsNew, which was set to false above.
                foundUser = CopyToUser(foundUser, user);

            }

            // A brand-new user coming from the caller may still have Guid.Empty. It gets an ID
            // here whether or not it is saved.
            if (foundUser.UserID == Guid.Empty)
                foundUser.UserID = Guid.NewGuid();

            if (save)
            {
                foundUser.Save();
            }

            return foundUser;
        }

        /// <summary>
        /// Merges one imported customer and updates importStats. It adds to CustomersTotal and to
        /// exactly one of ErrorCount, CustomersAdded or CustomersUpdated. A user that is unchanged,
        /// or not allowed by the settings, counts only in the total.
        /// </summary>
        public static Entities.UserAccounts.User ImportUser(Entities.UserAccounts.User importUser, CWWLib.CustomerImportSettings settings, ref CWWLib.CustomerImportStats importStats, string lastEditedBy, bool validateOnly, out Entities.UserAccounts.User prevUser)
        {
            // Nothing is saved at this point. Saving happens below only if the settings allow it
            // and the user has changed.
            Entities.UserAccounts.User user = AddUser(importUser, false, out prevUser);
            // Existing users skip the duplicate check on save, since they were matched to their
            // own stored record.
            user.IgnoreCheckForSimilar = !user.IsNew;

			// Because this is set for every user, the validateOnly branches below do not change
			// behaviour.
			user.IgnoreSaveOnlyValidate = true; // already done in the AD service
            user.LastUpdateBy = lastEditedBy;
            importStats.CustomersTotal++;
            // Errors from matching in AddUser are checked before saving. A blocking error stops
            // the user from being saved.
            if (CheckForImportErrors(user))
            {
                importStats.ErrorCount += 1;
            }
            else
                
            {

                if ((user.IsNew) && (settings.CreateNewCustomers))
                {
                    if (user.Changed)
                    {

						// New users are stamped with local time, while the update branch below
						// uses UtcNow.
						user.LastUpdate = DateTime.Now;
						user.DateCreated = DateTime.Now;

                        if (validateOnly)
                        {
                            user.IgnoreSaveOnlyValidate = true;
                        }
                        user.Save();
                        // Errors are checked again because Save can add validation errors to the
                        // user.
                        if (CheckForImportErrors(user))
                        {
                            importStats.ErrorCount += 1;
                        }
                        else
                            importStats.CustomersAdded++;
                    }
                }
                else if ((user.IsNew == false) && (settings.UpdateExistingCustomers))
                {
                    if (user.Changed)
                    {
                        user.LastUpdate = DateTime.UtcNow;

                        if (validateOnly)
                        {
                            user.IgnoreSaveOnlyValidate = true;
                        }
                        user.Save();
                        if (CheckForImportErrors(user))
                        {
                            importStats.ErrorCount += 1;
                        }
                        else
                            importStats.CustomersUpdated++;
                    }
                    
                }
                
            }

            return user;
        }

        /// <summary>
        /// Returns true only if at least one blocking error is present. Accounting user name
        /// errors, and any error not listed here, never stop an import.
        /// </summary>
        internal static bool CheckForImportErrors(Entities.UserAccounts.User user)
        {
            bool badErrors = false;
            foreach (UserErrors userError in user.Errors)
            {
                switch (userError)
                {
                    case UserErrors.InvalidEmail:
                    case UserErrors.InvalidPIN:
                    case UserErrors.NetworkUserNameTooShort:
                    case UserErrors.AccountingUserNameTooShort:
                    case UserErrors.FirstNameTooShort:
                    case UserErrors.LastNameTooShort:
                    case UserErrors.PINExceedsMaxLength:
                    case UserErrors.PINTooShort:
                    case UserErrors.UIDAlreadyExists:
					case UserErrors.NetworkUserNameUserAlreadyExist:
						badErrors = true;
                        break;
					case UserErrors.AccountingUserNameUserAlreadyExist:
                    case UserErrors.AccountingUserNameRequired:
                        //AD for Print customers can have network users but no accounting username, which is okay.
                        break;
                    default:
                        break;
                }
            }
            return badErrors;
        }

        /// <summary>
        /// Bulk import without audit logging. Users that already carry errors are counted and
        /// skipped. The rest go through ImportUser and are collected into batches for a bulk save.
        /// </summary>
        public static CWWLib.CustomerImportStats ImportUsers(List<Entities.UserAccounts.User> userList, CWWLib.CustomerImportSettings settings, string lastEditedBy)
        {
            CWWLib.CustomerImportStats currImportStats = new CWWLib.CustomerImportStats(CWWLib.CustomerImportStatus.Processing, 0, 0, 0, 0, 0, 0);

            List<Data.Users.IUser> mongoUsersToUpdate = new List<Data.Users.IUser>();
            List<Data.Users.IUser> mongoUsersToAdd = new List<Data.Users.IUser>();
            List<Data.Users.IMobilePrintUser> redisUsersToUpdate = new List<Data.Users.IMobilePrintUser>();
            List<Data.Users.IMobilePrintUser> redisUsersToAdd = new List<Data.Users.IMobilePrintUser>();
			List<Entities.UserAccounts.User> prepareChargebackUsers = new List<Entities.UserAccounts.User>();

            foreach (Entities.UserAccounts.User user in userList)
            {
                // Errors present before import, for example from directory parsing, count as one
                // error each and skip ImportUser entirely.
                if (user.Errors.Count > 0)
                {
                    currImportStats.ErrorCount++;
                }
                else
                {
                    //validate and add
					Entities.UserAccounts.User prevUser;
                    Entities.UserAccounts.User importedUser = ImportUser(user, settings, ref currImportStats, lastEditedBy, false, out prevUser);

                    //If MobilePrint Setting is set to specific users all have Print enabled will be set to true
                    //If MobilePrint Setting is set to Imported Users will Mobile Print Enabled = True, will set Print Enabled = False
                    if (importedUser.Email != "")
                    {
                        // Mobile print is decided by the LDAP setting. SpecificUser turns it on
                        // and ImportedUsers turns it off. LdapAttributeValue copies the value read
                        // from the directory. Any other value leaves it unchanged.
                        if (settings.MobilePrintSettingLdap == (int)CWWLib.MobilePrintSelectionOption.SpecificUser)
                        {
                            // These settings go onto the caller's user object, not importedUser,
                            // and the caller's object is what gets queued for saving. For a
                            // matched user the two are different objects.
                            user.MobilePrintUser.Enabled = true;
                        }
                        else if (settings.MobilePrintSettingLdap == (int)CWWLib.MobilePrintSelectionOption.ImportedUsers)
                        {
                            user.MobilePrintUser.Enabled = false;
                        }
                        else if (settings.MobilePrintSettingLdap == (int)CWWLib.MobilePrintSelectionOption.LdapAttributeValue)
                        {
                            user.MobilePrintUser.Enabled = user.MobilePrintSettingValue;
                        }
                    }
                    else
                    {
                        // A customer without an email never has mobile print enabled.
                        user.MobilePrintUser.Enabled = false;
                    }
					user.IsChargebackEntryRestricted = settings.ChargebackSettingLdap;
                    // Users are queued for saving only when there are no errors at all, not just
                    // no blocking errors. A non-blocking error such as AccountingUserNameRequired
                    // therefore keeps the user out of the bulk save.
                    if (importedUser.Errors.Count == 0)
                    {
                        if ((importedUser.IsNew) && (settings.CreateNewCustomers))
                        {
                            // The same user object is added to the user batch and its
                            // MobilePrintUser to the mobile print batch, so the two stores receive
                            // matching records.
                            mongoUsersToAdd.Add(user);
                            redisUsersToAdd.Add(user.MobilePrintUser);
							if (user.IsChargebackEntryRestricted)
								prepareChargebackUsers.Add(user);

                        }
                        else if ((importedUser.IsNew == false) && (settings.UpdateExistingCustomers))
                        {
                            mongoUsersToUpdate.Add(user);
                            redisUsersToUpdate.Add(user.MobilePrintUser);
							if (user.IsChargebackEntryRestricted)
								prepareChargebackUsers.Add(user);

                        }
                    }
                }
            }


            // bulk save the update users
            if (mongoUsersToUpdate.Count > 0)
                Data.Users.User.BulkSave(mongoUsersToUpdate, true);
            // bulk save the add users
            if (mongoUsersToAdd.Count > 0)
                Data.Users.User.BulkSave(mongoUsersToAdd, true);
            // bulk save the update redis users
            if (redisUsersToUpdate.Count > 0)
            {
                Data.Users.MobilePrintUser.BulkSave(redisUsersToUpdate, true);
            }
            // bulk save the add redis users
            if (redisUsersToAdd.Count > 0)
            {
                // The batch of new mobile print users is sent without waiting for a reply, so a
                // failure there is not reflected in the import stats.
                Data.Users.MobilePrintUser.BulkSave(redisUsersToAdd, false);//don't wait for reply
            }

			// Assign the chargeback ListGroup that was selected in ImportUser Settings
			if (prepareChargebackUsers.Count > 0)
				ChargebackManager.BulkAssignPendingChargebackList(ref prepareChargebackUsers, ref currImportStats, settings);
			
            // Status becomes CompletedWithErrors whenever any user, before or during import, added
            // to ErrorCount.
            currImportStats.PercentCompleted = 100;
            currImportStats.Status = (currImportStats.ErrorCount == 0 ? CWWLib.CustomerImportStatus.Completed : CWWLib.CustomerImportStatus.CompletedWithErrors);

            // The cached AllUsers list is emptied after the import, so the next lookup sees the
            // newly saved data.
            Data.Users.UserData.Instance.AllUsers.Clear();
            return currImportStats;


        }

        /// <summary>
        /// Same as the other overload, with one audit entry per imported user whose logged fields
        /// changed. A summary entry is written when nothing was added or updated.
        /// </summary>
        public static CWWLib.CustomerImportStats ImportUsers(List<Entities.UserAccounts.User> userList, CWWLib.CustomerImportSettings settings, string lastEditedBy, short eventID, CWWLib.Entities.LogEntrySubSubCategories logEntrySubSubCategoryID)
        {
            CWWLib.CustomerImportStats currImportStats = new CWWLib.CustomerImportStats(CWWLib.CustomerImportStatus.Processing, 0, 0, 0, 0, 0, 0);

            List<Data.Users.IUser> mongoUsersToUpdate = new List<Data.Users.IUser>();
            List<Data.Users.IUser> mongoUsersToAdd = new List<Data.Users.IUser>();
            List<Data.Users.IMobilePrintUser> redisUsersToUpdate = new List<Data.Users.IMobilePrintUser>();
            List<Data.Users.IMobilePrintUser> redisUsersToAdd = new List<Data.Users.IMobilePrintUser>();
            List<Entities.UserAccounts.User> prepareChargebackUsers = new List<Entities.UserAccounts.User>();
            CWWLib.Entities.LogEntryTypes logType = CWWLib.Entities.LogEntryTypes.Operations;
            int updatedUsers = 0; // keeps track of how many users have been updated, used for logging purposes

            foreach (Entities.UserAccounts.User user in userList)
            {
                if (user.Errors.Count > 0)
                {
                    currImportStats.ErrorCount++;
                }
                else
                {
                    //validate and add
                    bool userImported = false; //False => no updates to User, no logging needed

                    Entities.UserAccounts.User prevUser;
                    Entities.UserAccounts.User importedUser = ImportUser(user, settings, ref currImportStats, lastEditedBy, false, out prevUser);

                    //If MobilePrint Setting is set to specific users all have Print enabled will be set to true
                    //If MobilePrint Setting is set to Imported Users will Mobile Print Enabled = True, will set Print Enabled = False
                    if (importedUser.Email != "")
                    {
                        if (settings.MobilePrintSettingLdap == (int)CWWLib.MobilePrintSelectionOption.SpecificUser)
                        {
                            user.MobilePrintUser.Enabled = true;
                        }
                        else if (settings.MobilePrintSettingLdap == (int)CWWLib.MobilePrintSelectionOption.ImportedUsers)
                        {
                            user.MobilePrintUser.Enabled = false;
                        }
                        else if (settings.MobilePrintSettingLdap == (int)CWWLib.MobilePrintSelectionOption.LdapAttributeValue)
                        {
                            user.MobilePrintUser.Enabled = user.MobilePrintSettingValue;
                        }
                    }
                    else
                    {
                        user.MobilePrintUser.Enabled = false;
                    }
                    user.IsChargebackEntryRestricted = settings.ChargebackSettingLdap;
                    if (importedUser.Errors.Count == 0)
                    {
                        if ((importedUser.IsNew) && (settings.CreateNewCustomers))
                        {
                            mongoUsersToAdd.Add(user);
                            redisUsersToAdd.Add(user.MobilePrintUser);
                            if (user.IsChargebackEntryRestricted)
                                prepareChargebackUsers.Add(user);
                            userImported = true;
                        }
                        else if ((importedUser.IsNew == false) && (settings.UpdateExistingCustomers))
                        {
                            mongoUsersToUpdate.Add(user);
                            redisUsersToUpdate.Add(user.MobilePrintUser);
                            if (user.IsChargebackEntryRestricted)
                                prepareChargebackUsers.Add(user);
                            userImported = true;
                        }
                    }

                    // log that the user has been updated
                    if (userImported)
                    {
                        // log the update
                        string userImportMessageID = "";
                        // common to all types of import entries
                        List<CWWLib.Logging.LogEntryDetailChange> logEntryDetailChangeList = new List<CWWLib.Logging.LogEntryDetailChange>();
                        CWWLib.Logging.LogEntryDetailChange logEntryDetailsChanged;

                        // New users log an empty previous value, so every logged field shows as
                        // changed and an entry is always written for them.
                        string prevEnabled = (user.IsNew ? String.Empty : prevUser.IsEnabled.ToString());
                        logEntryDetailsChanged = CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ENABLED", prevEnabled, user.IsEnabled.ToString());
                        logEntryDetailChangeList.Add(logEntryDetailsChanged);

                        string prevFirstName = (user.IsNew ? String.Empty : prevUser.FirstName);
                        logEntryDetailsChanged = CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_FIRST_NAME", prevFirstName, user.FirstName);
                        logEntryDetailChangeList.Add(logEntryDetailsChanged);

                        string prevLastName = (user.IsNew ? String.Empty : prevUser.LastName);
                        logEntryDetailsChanged = CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_LAST_NAME", prevLastName, user.LastName);
                        logEntryDetailChangeList.Add(logEntryDetailsChanged);

                        string prevNetworkUserName = (user.IsNew ? String.Empty : prevUser.NetworkUserName);
                        logEntryDetailsChanged = CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_NETWORK_USER_NAME", prevNetworkUserName, user.NetworkUserName);
                        logEntryDetailChangeList.Add(logEntryDetailsChanged);

                        string prevAccountingUserName = (user.IsNew ? String.Empty : prevUser.AccountingUserName);
                        logEntryDetailsChanged = CWWLib.Logging.LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ACCOUNTING_USER_NAME", prevAccountingUserName, user.AccountingUserName);
                        logEntryDetailChangeList.Add(logEntryDetailsChanged);


                        // different message ID depending on the type of user
                        if ((prevEnabled != user.IsEnabled.ToString()) || (prevFirstName != user.FirstName) || (prevLastName != user.LastName) || (prevNetworkUserName != user.NetworkUserName) || (prevAccountingUserName != user.AccountingUserName))
                        {
                            // The message is chosen by the import settings, not by whether this
                            // user is new. When both flags are set, updated users are also logged
                            // as creations and are not counted in updatedUsers.
                            if (settings.CreateNewCustomers)
                            {
                                userImportMessageID = "SDE_ACTIVE_DIRECTORY_CUSTOMER2";
                                logType = CWWLib.Entities.LogEntryTypes.Create;
                            }
                            else if (settings.UpdateExistingCustomers)
                            {
                                userImportMessageID = "SDE_ACTIVE_DIRECTORY_CUSTOMER3";
                                logType = CWWLib.Entities.LogEntryTypes.StatusSuccess;
                                updatedUsers++;
                            }

                            CWWLib.Logging.LogAnActivity.LogCustomers(CWWLib.Entities.LogEntrySources.Agent, settings.EventLogUsername, logEntryDetailChangeList, settings.EventLogSourceIPAddress, userImportMessageID, eventID, String.Empty, logType, logEntrySubSubCategoryID);
                        }
                    }
                }
            }

            // log the import
            string importMessageID = "";
            // The summary entry is written when creation is enabled and nobody was queued for
            // adding, or when updating is enabled and no update was logged. Example: with both
            // flags set, 3 adds and 0 logged updates still produce the summary entry.
            if (((mongoUsersToAdd.Count == 0) && (settings.CreateNewCustomers)) || ((updatedUsers == 0) && ((settings.UpdateExistingCustomers))))
            {
                List<CWWLib.Logging.LogEntryDetailChange> logEntryDetailChangeList = new List<CWWLib.Logging.LogEntryDetailChange>();
                importMessageID = "SDE_CUSTOMER_IMPORT_PERFORMED";
                logType = CWWLib.Entities.LogEntryTypes.Operations;
                CWWLib.Logging.LogAnActivity.LogCustomers(CWWLib.Entities.LogEntrySources.Agent, settings.EventLogUsername, logEntryDetailChangeList, settings.EventLogSourceIPAddress, importMessageID, eventID, String.Empty, logType, logEntrySubSubCategoryID);
            }

            // bulk save the update users
            if (mongoUsersToUpdate.Count > 0)
                Data.Users.User.BulkSave(mongoUsersToUpdate, true);
            // bulk save the add users
            if (mongoUsersToAdd.Count > 0)
                Data.Users.User.BulkSave(mongoUsersToAdd, true);
            // bulk save the update redis users
            if (redisUsersToUpdate.Count > 0)
            {
                Data.Users.MobilePrintUser.BulkSave(redisUsersToUpdate, true);
            }
            // bulk save the add redis users
            if (redisUsersToAdd.Count > 0)
            {
                Data.Users.MobilePrintUser.BulkSave(redisUsersToAdd, false);//don't wait for reply
            }

            // Assign the chargeback ListGroup that was selected in ImportUser Settings
            if (prepareChargebackUsers.Count > 0)
                ChargebackManager.BulkAssignPendingChargebackList(ref prepareChargebackUsers, ref currImportStats, settings);

            currImportStats.PercentCompleted = 100;
            currImportStats.Status = (currImportStats.ErrorCount == 0 ? CWWLib.CustomerImportStatus.Completed : CWWLib.CustomerImportStatus.CompletedWithErrors);

            Data.Users.UserData.Instance.AllUsers.Clear();
            return currImportStats;

        }

        /// <summary>
        /// Each user is reloaded by UserID through the entity constructor, so this costs one load
        /// per user on top of ListAll.
        /// </summary>
        public static List<Entities.UserAccounts.User> GetAllUsers()
        {
            List<Entities.UserAccounts.User> allUsers = new List<Entities.UserAccounts.User>();
            List<Data.Users.User> dataUsers = Data.Users.User.ListAll();
            foreach (Data.Users.User dataUser in dataUsers)
            {
                Entities.UserAccounts.User newUser = new Entities.UserAccounts.User(dataUser.UserID);
                allUsers.Add(newUser);
            }
            return allUsers;
        }
        #endregion



        #region helpers
        /// <summary>
        /// Overwrites every public readable and writable property of foundUser with the values from
        /// user, including IDs and flags. Read-only properties and fields keep foundUser's values.
        /// </summary>
        static internal Entities.UserAccounts.User CopyToUser(Entities.UserAccounts.User foundUser, Entities.UserAccounts.User user)
        {


            IEnumerable<System.Reflection.PropertyInfo> properties = from prop in typeof(Entities.UserAccounts.User).GetProperties() where prop.CanRead && prop.CanWrite select prop;
            foreach (System.Reflection.PropertyInfo property in properties)
            {
                property.SetValue(foundUser, property.GetValue(user, null), null);
            }

            return foundUser;
        }

        /// <summary>
        /// Converts an RDM customer to an Accounting User, specifically for ICA Native validation.
        /// </summary>
        public static CWWLib.Objects.Accounting.User ConvertToAccountingUser(Entities.UserAccounts.User user)
        {
            CWWLib.Objects.Accounting.User acountingUser = new CWWLib.Objects.Accounting.User();

            acountingUser.UserID = user.UserID;
            acountingUser.UID = user.UID;
            acountingUser.NetworkUserName = user.NetworkUserName;
            acountingUser.AccountingUserName = user.AccountingUserName;

            acountingUser.FirstName = user.FirstName;
            acountingUser.LastName = user.LastName;
            acountingUser.AccountEnabled = user.IsEnabled;
            acountingUser.EmailAddress = user.Email;
            acountingUser.FileStore = user.FileStore;

            acountingUser.IsChargebackEntryRestricted = user.IsChargebackEntryRestricted;

            return acountingUser;
        }

        /// <summary>
        /// Converts an RDM Customer to AssignUser9KId
        /// </summary>
        static internal CWWLib.XdmCustomerIdentificationType ConvertUserToXdmCustomerIdType(Entities.UserAccounts.User user)
        {
            CWWLib.XdmCustomerIdentificationType customerIdentification = new CWWLib.XdmCustomerIdentificationType();

            customerIdentification.AccountingUserName = user.AccountingUserName;
            if (user.DefaultChargebackEntry != null)
            {
                customerIdentification.ChargebackName = user.DefaultChargebackEntry.Name;
                customerIdentification.ChargebackPIN = user.DefaultChargebackEntry.ChargebackPIN;
                if (user.DefaultChargebackEntry.LdapChargebackFieldMapping != null)
                    customerIdentification.ChargebackFields = user.DefaultChargebackEntry.LdapChargebackFieldMapping;
            }
            if (user.PendingChangebackList != null)
            {
				customerIdentification.ChargebackRestrictions = Entities.UserAccounts.CustomerChargebackEntry.MapCustomerChargebackEntry(user.PendingChangebackList);
				customerIdentification.ChargebackRestrictions.IsRestricted = true;
            }
            customerIdentification.City = user.City;
            customerIdentification.Country = user.Country;
            customerIdentification.CountryCode = user.CountryCode;
            customerIdentification.Description = user.Description;
            customerIdentification.Email = user.Email;
            customerIdentification.FileStore = user.FileStore;
            customerIdentification.FirstName = user.FirstName;
            customerIdentification.IsEnabled = user.IsEnabled;
            customerIdentification.LastName = user.LastName;
            // MobilePrintUser is read without a null check, so it must be set before calling this.
            customerIdentification.MobileEnabled = user.MobilePrintUser.Enabled;
            customerIdentification.NetworkUserName = user.NetworkUserName;
            customerIdentification.PhoneFax = user.PhoneFax;
            customerIdentification.PhoneMobile = user.PhoneMobile;
            customerIdentification.PhonePager = user.PhonePager;
            customerIdentification.PhonePrimary = user.PhonePrimary;
            customerIdentification.PostalCode = user.PostalCode;
            customerIdentification.State = user.State;
            customerIdentification.StreetAddress1 = user.StreetAddress1;
            customerIdentification.StreetAddress2 = user.StreetAddress2;
            customerIdentification.StreetAddress3 = user.StreetAddress3;
            // The UID is sent as its string form. Guid.Empty becomes a string of all zeros, not an
            // empty string.
            customerIdentification.uid = user.UID.ToString();
            customerIdentification.UserName = user.UserName;
            

            return customerIdentification;
        }

        #endregion
    }
}
