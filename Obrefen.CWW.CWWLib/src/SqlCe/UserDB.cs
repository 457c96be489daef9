/*
 * Implements IUserDB over BaseDB for the SqlCe store, taking its connection string in the
 * constructor and exposing user operations reached three ways: by Guid (Add, Get, Update, Delete),
 * by name lookups (accounting user name, network user name, first and last name), and by a
 * whereClause string for changes that apply to many users at once.
 */
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Objects.Accounting;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	internal class UserDB : BaseDB, IUserDB
	{
		/// <summary>
		/// The connection string goes straight to BaseDB; the class keeps no fields of its own.
		/// </summary>
		public UserDB(string Dsn) : base(Dsn)
		{
				
		}
		
		public System.Guid Add(User user)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}
		
		public void Delete(System.Guid userId)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}
		
		/// <summary>
		/// Enumerate and GetEnabledUsers return an untyped ArrayList, while GetAllUsers returns a
		/// List of strings, so callers of the first two cast the elements themselves.
		/// </summary>
		public System.Collections.ArrayList Enumerate()
		{
			throw new System.Exception("The method or operation is not implemented.");
		}
		
		public User Get(System.Guid userId)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}
		
		public User GetByAccountingUserName(string accountingUserName)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}
		
		public User GetByFirstNameAndLastName(string firstName, string lastName)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}
		
		public User GetByNetworkUserName(string networkUserName)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}
		
		public ArrayList GetEnabledUsers()
		{
			throw new System.Exception("The method or operation is not implemented.");
		}
		
		public void Update(User user)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}

        public List<string> GetAllUsers()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Here and in the methods below, the users affected are chosen by a plain whereClause
        /// string rather than by typed criteria.
        /// </summary>
        public void DeleteAll(string whereClause)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The six flags come in two groups of three, the second repeating the first three names
        /// with an M suffix.
        /// </summary>
        public void SetAvailabilityForUsers(string whereClause, bool isEnabled,
            bool isMPrintenabled, bool userChallengeNonEipEnabled, bool isEnabledM, bool isMPrintenabledM,
                                            bool userChallengeNonEipEnabledM)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Each of totalImpression, colorImpression and budget has a matching Specified flag, while
        /// useQuotaSpecified has no value parameter beside it.
        /// </summary>
        public void SetQuotaAllocation(string whereClause, int totalImpression, int colorImpression,
                                      decimal budget, bool totalImpressionsSpecified, bool colorImpressionsSpecified,
                                      bool budgetSpecified, bool useQuotaSpecified)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This method set the current quota value after a job is validated
        /// </summary>
        public void SetCurrentQuota(string whereClause, int totalImpression, int colorImpression,
                                                                decimal budget)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
    }
}
