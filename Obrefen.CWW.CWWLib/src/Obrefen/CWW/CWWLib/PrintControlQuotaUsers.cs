#region Using Directives
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
#endregion Using Directives

using Obrefen.DeviceManagement.Data.PrintControl;

using Obrefen.DeviceManagement.PrintControl;

namespace Obrefen.CWW.CWWLib
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506") ]
    public class PrintControlQuotaUsers
    {
        /// <summary>
        /// Works out the quota settings that apply to a user right now, in the order user, then
        /// group, then default.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502") ]
        public static Obrefen.DeviceManagement.Data.PrintControl.QuotaSettingsUser
                                                              GetUserQuotaValueLimitCurrent(
                                                                                 string networkUserName)
        {
            Obrefen.DeviceManagement.Data.PrintControl.QuotaSettingsUser quotaSettingsUser = 
                      normalizeUser(networkUserName);

            quotaSettingsUser = normalizeGroup(networkUserName, quotaSettingsUser);
            quotaSettingsUser = normalizeSettingsDefault(quotaSettingsUser);

            return quotaSettingsUser;
        }

        static Obrefen.DeviceManagement.Data.PrintControl.QuotaSettingsUser normalizeSettingsDefault(
                    Obrefen.DeviceManagement.Data.PrintControl.QuotaSettingsUser quotaSettingsUser)
        {
            // if the quota set for the group has already gone through
            // the SettingDefault scenario... no need to do the same thing
            // again
            if (quotaSettingsUser.UseQuotaSpecified)
                return quotaSettingsUser;

            quotaSettingsUser.UseQuotaSpecified = true;

            QuotaSettingsDefault qsd = PrintControlQuotaManager.GetQuotaSettingsDefaultByItem(PrintControlQuotaMode.User);

            // A user with no settings of their own, or from any group with quotas, takes the
            // defaults.
            quotaSettingsUser.UseQuotaSpecified = true;

            if (!qsd.TotalImpressionsSpecified)
                quotaSettingsUser.TotalImpressionsSpecified = false;
            else
            {
                // Here the larger value wins, so a default can raise a limit but never lower it.
                if (qsd.TotalImpressions > quotaSettingsUser.TotalImpressions)
                    quotaSettingsUser.TotalImpressions = qsd.TotalImpressions;
            }

            if (!qsd.ColorImpressionsSpecified)
                quotaSettingsUser.ColorImpressionsSpecified = false;
            else
            {
                if (qsd.ColorImpressions > quotaSettingsUser.ColorImpressions)
                    quotaSettingsUser.ColorImpressions = qsd.ColorImpressions;
            }

            if (!qsd.BudgetSpecified)
                quotaSettingsUser.BudgetSpecified = false;
            else
            {
                if (qsd.Budget > quotaSettingsUser.Budget)
                    quotaSettingsUser.Budget = qsd.Budget;
            }

            return quotaSettingsUser;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502")]
        static Obrefen.DeviceManagement.Data.PrintControl.QuotaSettingsUser normalizeGroup(string networkUserName, Obrefen.DeviceManagement.Data.PrintControl.QuotaSettingsUser quotaSettingsUser)
        {
            // Own user settings skip all group handling.
            if (quotaSettingsUser.UseQuotaSpecified)
                return quotaSettingsUser;

            List<QuotaValueGroup> qvgll = QuotaValueGroup.ListAll();
            var candidateQSGroups = qvgll.Where(c => IsUserInGroup(networkUserName, c.CustomerGroupID));

            foreach (QuotaValueGroup quotaValueGroup in candidateQSGroups)
            {
                QuotaValueGroup qvg = PrintControlQuotaManager.GetGroupQuotaValueByGroupID(quotaValueGroup.CustomerGroupID);

                QuotaSettingsGroup qsg = PrintControlQuotaManager.GetGroupQuotaSettingsByGroupID(quotaValueGroup.CustomerGroupID);

                // if there is no quota because the group doesn't have quotas set...
                if (!qsg.UseQuotaSpecified)
                {
                    // A group with no quotas is skipped here, unlike in the cycle analysis, which
                    // applies the defaults at that point.
                    continue;
                }

                quotaSettingsUser.UseQuotaSpecified = true;

                // need to reset the users's quota to the group's if this flag isn't specified

                if (!qsg.TotalImpressionsSpecified)
                    quotaSettingsUser.TotalImpressionsSpecified = false;
                else
                {
                    // The limits come from the group's current quota value, not its settings, and
                    // the largest value across the groups wins.
                    if (qvg.TotalImpressions > quotaSettingsUser.TotalImpressions)
                        quotaSettingsUser.TotalImpressions = qvg.TotalImpressions;
                }

                if (!qsg.ColorImpressionsSpecified)
                    quotaSettingsUser.ColorImpressionsSpecified = false;
                else
                {
                    if (qvg.ColorImpressions > quotaSettingsUser.ColorImpressions)
                        quotaSettingsUser.ColorImpressions = qvg.ColorImpressions;
                }

                if (!qsg.BudgetSpecified)
                    quotaSettingsUser.BudgetSpecified = false;
                else
                {
                    if (qvg.Budget > quotaSettingsUser.Budget)
                        quotaSettingsUser.Budget = qvg.Budget;
                }
            }

            return quotaSettingsUser;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502")]
        static Obrefen.DeviceManagement.Data.PrintControl.QuotaSettingsUser normalizeUser(string networkUserName)
        {
            Obrefen.DeviceManagement.Entities.UserAccounts.User user =
                           Obrefen.DeviceManagement.Business.UserAccounts.UserManager.GetUserByNetworkUserName(networkUserName);

            Obrefen.DeviceManagement.Data.PrintControl.QuotaSettingsUser quotaSettingsUser =
                                PrintControlQuotaManager.GetUserQuotaSettingsByUserID(user.UserID);
            
            // if there is no quota for this user leave it to be normalized later
            if (!quotaSettingsUser.UseQuotaSpecified)
            {
                return quotaSettingsUser;
            }

            Obrefen.DeviceManagement.Data.PrintControl.QuotaValueUser qvu =
                                PrintControlQuotaManager.GetUserQuotaValueByUserID(user.UserID);
                            
            // Current value limits are used in place of the configured settings, so any rollover
            // already added is included.
            quotaSettingsUser.TotalImpressions = qvu.TotalImpressions;
            quotaSettingsUser.ColorImpressions = qvu.ColorImpressions;
            quotaSettingsUser.Budget = qvu.Budget;

            return quotaSettingsUser;
        }

        /// <summary>
        /// Two membership checks exist. The group cycle uses the New list while this class uses the
        /// other one, and they must not be swapped without checking both lists.
        /// </summary>
        public static bool IsUserInGroup(string networkUserName, int groupID)
        {
            StringCollection networkUserNames = CustomerGroupManager.getInstance().GetByID(groupID).GetAssignedCustomerNetworkUserNames();
            return networkUserNames.Contains(networkUserName);
        }

        public static bool IsUserInGroupNew(string networkUserName, int groupID)
        {
            StringCollection networkUserNames = CustomerGroupManager.getInstance().GetByID(groupID).GetAssignedCustomerNetworkUserNamesNew();
            return networkUserNames.Contains(networkUserName);
        }
    }

}
