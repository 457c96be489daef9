using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// db access for the accounting users
    /// </summary>
    public class UserDB : BaseDB, IUserDB
    {
        IUserDB userDB;

        public UserDB(string Dsn) : base(Dsn)
        {
            // The user store is either SQL Server or Compact, chosen by CreateDatabaseObject.
            this.userDB = CreateDatabaseObject( typeof(Obrefen.CWW.CWWLib.Sql.UserDB), typeof(Obrefen.CWW.CWWLib.SqlCe.UserDB), null) as IUserDB;
        }
        /// <summary>
        /// The Guid returned is the id to use with Get, Update and Delete.
        /// </summary>
        public Guid Add(User user)
        {
            return userDB.Add(user);
        }
        public void Delete(Guid userId)
        {
            userDB.Delete(userId);
        }
        public ArrayList Enumerate()
        {
            return userDB.Enumerate();
        }
        public User Get(Guid userId)
        {
            return userDB.Get(userId);
        }
        public User GetByAccountingUserName(string accountingUserName)
        {
            return userDB.GetByAccountingUserName(accountingUserName);
        }
        public User GetByFirstNameAndLastName(string firstName, string lastName)
        {
            return userDB.GetByFirstNameAndLastName(firstName, lastName);
        }
        public User GetByNetworkUserName(string networkUserName)
        {
            return userDB.GetByNetworkUserName(networkUserName);
        }
        public ArrayList GetEnabledUsers()
        {
            return userDB.GetEnabledUsers();
        }
        public void Update(User user)
        {
            userDB.Update(user);
        }
        public List<string> GetAllUsers()
        {
            return this.userDB.GetAllUsers();
        }
        /// <summary>
        /// whereClause is forwarded as text without any checking, so build it only from values the
        /// code controls.
        /// </summary>
        public void DeleteAll(string whereClause)
        {
            this.userDB.DeleteAll(whereClause);
        }
        /// <summary>
        /// The flags ending in M form a second group that is forwarded beside the first group, in
        /// the same order.
        /// </summary>
        public void SetAvailabilityForUsers(string whereClause, bool isEnabled, bool isMPrintenabled, bool userChallengeNonEipEnabled,
            bool isEnabledM, bool isMPrintenabledM, bool userChallengeNonEipEnabledM)
        {
            this.userDB.SetAvailabilityForUsers(whereClause, isEnabled, isMPrintenabled, userChallengeNonEipEnabled, 
                isEnabledM, isMPrintenabledM, userChallengeNonEipEnabledM);
        }
        /// <summary>
        /// Each Specified flag is sent together with its value, and the store uses it to decide
        /// whether that value applies.
        /// </summary>
        public void SetQuotaAllocation(string whereClause, int totalImpression, int colorImpression, decimal budget, bool totalImpressionsSpecified, 
            bool colorImpressionsSpecified, bool budgetSpecified, bool useQuotaSpecified)
        {
            this.userDB.SetQuotaAllocation(whereClause, totalImpression, colorImpression, budget, totalImpressionsSpecified, colorImpressionsSpecified, 
                budgetSpecified, useQuotaSpecified);
        }
        public void SetCurrentQuota(string whereClause, int totalImpression, int colorImpression, decimal budget)
        {
            this.userDB.SetCurrentQuota(whereClause, totalImpression, colorImpression, budget);
        }
    }
}
