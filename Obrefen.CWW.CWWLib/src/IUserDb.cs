using System;
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Objects.Accounting;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Accounting users, keyed by Guid.
    /// </summary>
    internal interface IUserDB
    {
        Guid Add(User user);

        void Delete(Guid userId);

        /// <summary>
        /// whereClause is SQL text passed straight into the statement.
        /// </summary>
        void DeleteAll(string whereClause);

        ArrayList Enumerate();

        User Get(Guid userId);

        User GetByAccountingUserName(string accountingUserName);

        User GetByFirstNameAndLastName(string firstName, string lastName);

        User GetByNetworkUserName(string networkUserName);

        ArrayList GetEnabledUsers();

        List<string> GetAllUsers();

        void Update(User user);

        /// <summary>
        /// Each flag appears twice; the M-suffixed set is a separate set of values, and the two
        /// must not be swapped.
        /// </summary>
        void SetAvailabilityForUsers(string whereClause, bool isEnabled, bool isMPrintenabled, bool userChallengeNonEipEnabled, bool isEnabledM, bool isMPrintenabledM, bool userChallengeNonEipEnabledM);

        /// <summary>
        /// Each Specified flag says whether its value should be applied.
        /// </summary>
        void SetQuotaAllocation(string whereClause, int totalImpression, int colorImpression, decimal budget,
            bool totalImpressionsSpecified, bool colorImpressionsSpecified, bool budgetSpecified, bool useQuotaSpecified);

        void SetCurrentQuota(string whereClause, int totalImpression, int colorImpression, decimal budget);
    }
}
