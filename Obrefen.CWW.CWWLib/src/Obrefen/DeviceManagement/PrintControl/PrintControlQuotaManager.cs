using System;
using Obrefen.DeviceManagement.Data.PrintControl;
using Obrefen.DeviceManagement.Data.Users;
using Obrefen.DeviceManagement.Business.Users;

namespace Obrefen.DeviceManagement.PrintControl
{
    public class PrintControlQuotaManager
    {
        /// <summary>
        /// The factory methods construct the records by ID and return them without checking whether
        /// a stored record exists.
        /// </summary>
        public static QuotaSettingsGroup GetGroupQuotaSettingsByGroupID(int groupID)
        {
            return new QuotaSettingsGroup(groupID);
        }

        public static QuotaValueGroup GetGroupQuotaValueByGroupID(int groupID)
        {
            return new QuotaValueGroup(groupID);
        }

        public static QuotaSettingsUser GetUserQuotaSettingsByUserID(Guid uerID)
        {
            return new QuotaSettingsUser (uerID);
        }

        public static QuotaValueUserExt GetUserQuotaValueByUserID(Guid userID)
        {
            return new QuotaValueUserExt (userID);
        }

        public static QuotaSettingsDefault GetQuotaSettingsDefaultByItem(PrintControlQuotaMode item)
        {
            return new QuotaSettingsDefault((int)item);
        }

        /// <summary>
        /// Get QuotaValueUser by the user's network username
        /// </summary>
        public static QuotaValueUser GetUserQuotaValueByUserName(string networkUserName)
        {
            // If no user is found, an empty new QuotaValueUser comes back instead of null.
            QuotaValueUser quotaValueUser = new QuotaValueUser();
                
            Obrefen.CWW.CWWLib.Objects.Accounting.User user;
            Obrefen.CWW.CWWLib.UserBusiness _UserBusiness = new Obrefen.CWW.CWWLib.UserBusiness(Obrefen.CWW.CWWLib.GlobalSettings.getInstance());
            Obrefen.CWW.CWWLib.UserBusiness.ReturnCode userReturnCode = _UserBusiness.GetByNetworkUserName(networkUserName, out user);
            if (userReturnCode == Obrefen.CWW.CWWLib.UserBusiness.ReturnCode.Success && user != null)
            {
                quotaValueUser =  GetUserQuotaValueByUserID(user.UserID);
            }
            return quotaValueUser;
        }

        /// <summary>
        /// Updates the user quota value. If the record does not exist, it creates the record.
        /// </summary>
        public static bool UpdateUserQuotaValueByUserID(Guid userID, int BWPageCount, int ColorPageCount, double JobPrice)
        {
            bool retVal = false;
            if (AreUserQuotasEnabled())
            {
                QuotaValueUser quotaUser = GetUserQuotaValueByUserID(userID);             
                if (quotaUser.IsNew == true)
                {                    
                    // A missing record is seeded only when the user has a network name. Otherwise
                    // the new, unsaved record is updated and saved below.
                    User user = new User(userID);
                    if (string.IsNullOrEmpty(user.NetworkUserName) == false)
                    {
                        QuotaValueUser newRecord = CWW.CWWLib.PrintControlQuotaCycleAnalysis.UserQuotaValueReset(user.NetworkUserName);
                            try
                            {
                                newRecord.Save();
                                quotaUser = newRecord;
                            }
                            catch (System.Data.SqlClient.SqlException except)
                            {
                                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(except.Message);
                            }
                            catch (System.NotSupportedException except)
                            {
                                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(except.Message);
                            }
                            catch (ArgumentException except)
                            {
                                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(except.Message);
                            }
                            catch (InvalidOperationException except)
                            {
                                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(except.Message);
                            }
                            catch (FormatException except)
                            {
                                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(except.Message);
                            }
                            catch (InvalidCastException except)
                            {
                                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(except.Message);
                            }
                            catch (OverflowException except)
                            {
                                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(except.Message);
                            }
                     }
                }
                if (quotaUser != null)
                {
                    // Example: 3 black-and-white pages and 2 colour pages add 5 to the total and 2
                    // to the colour count.
                    quotaUser.TotalImpressionsUsed += (BWPageCount + ColorPageCount);
                    quotaUser.ColorImpressionsUsed += ColorPageCount;
                    quotaUser.BudgetUsed += JobPrice;
                    // Stored in UTC, unlike User.Save, which uses local time.
                    quotaUser.DateModified = DateTime.UtcNow;
                    quotaUser.Save();
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns quota impression perecentage, e.g., 39
        /// Returns 0 when impression limit is 0
        /// </summary>
        public static double GetUserQuotaPercentageUsedTotalImpressions(QuotaValueUser quotaValueUser)
        {
            double retVal= 0;
            if(quotaValueUser.TotalImpressions != 0 )
            {
                // Example: 39 used of 100 gives 39.0. The result can go over 100 once usage passes
                // the limit.
                retVal = ((double)quotaValueUser.TotalImpressionsUsed/(double)quotaValueUser.TotalImpressions) *100;
            }
            return retVal;
        }

        /// <summary>
        /// Returns quota impression perecentage, e.g., 39
        /// Returns 0 when impression limit is 0.
        /// </summary>
        public static double GetUserQuotaPercentageUsedColorImpressions(QuotaValueUser quotaValueUser)
        {
            double retVal = 0;
            if(quotaValueUser.ColorImpressions != 0 )
            {
                retVal = ((double)quotaValueUser.ColorImpressionsUsed/(double)quotaValueUser.ColorImpressions) *100;
            }
            return retVal;
        }

        /// <summary>
        /// Returns quota budget perecentage, e.g., 39
        /// Returns 0 when budget limit is 0.
        /// </summary>
        public static double GetUserQuotaPercentageUsedPrice(QuotaValueUser quotaValueUser)
        {
            double retVal = 0;
            // Comparing a double with 0 exactly means any non-zero budget, even a tiny one, counts
            // as a limit.
            if(quotaValueUser.Budget != 0 ) // has a limit
            {
                retVal = ((double)quotaValueUser.BudgetUsed/(double)quotaValueUser.Budget) *100;
            }
            return retVal;
        }

        /// <summary>
        /// returns boolean value to indicate whether quota used is passed a given percentage.
        /// Returns false if percentage is negative.
        /// </summary>
        public static bool IsUserQuotaPercentageUsedTotalImpressions(QuotaValueUser quotaValueUser,int percentage)
        {
            bool retVal = false;
            if (percentage >= 0)
            {
                // A strict greater-than, so usage exactly at the percentage is not past it. A
                // limit of 0 yields 0%, which is never past any threshold.
                retVal = (GetUserQuotaPercentageUsedTotalImpressions(quotaValueUser) > percentage);
            }            
            return retVal;
        }

        /// <summary>
        /// returns boolean value to indicate whether quota used is passed a given percentage.
        /// Returns false if percentage is negative.
        /// </summary>
        public static bool IsUserQuotaPercentageUsedColorImpressions(QuotaValueUser quotaValueUser,int percentage)
        {
            bool retVal = false;
            if(percentage >= 0 )
            {
                retVal = (GetUserQuotaPercentageUsedColorImpressions(quotaValueUser) > percentage);
            }            
            return retVal;
        }

        /// <summary>
        /// returns boolean value to indicate whether quota used is passed a given percentage.
        /// Returns false if percentage is negative.
        /// </summary>
        public static bool IsUserQuotaPercentageUsedPrice(QuotaValueUser quotaValueUser,int percentage)
        {
            bool retVal = false;
            if(percentage >= 0 )
            {
                retVal = (GetUserQuotaPercentageUsedPrice(quotaValueUser) > percentage);
            }            
            return retVal;
        }

        /// <summary>
        /// Check an aspect of this Quota Value to see if it is past your limit
        /// If you want to ignore a paramter, pass in -1
        /// </summary>
        /// <returns>A bool that will be true if any cap has been reached</returns>
        public static bool IsAnyQuotaPastLimit(QuotaValueUser quotaValueUser, int totalImpressionsLimitPercentage, int colorImpressionsLimitPercentage, int priceLimitPercentage)
        {
            bool retVal = false;
            if (IsUserQuotaPercentageUsedTotalImpressions(quotaValueUser, totalImpressionsLimitPercentage) == true ||
                IsUserQuotaPercentageUsedColorImpressions(quotaValueUser, colorImpressionsLimitPercentage) == true ||                
                IsUserQuotaPercentageUsedPrice(quotaValueUser, priceLimitPercentage) == true)
            {
                retVal= true;
            }
            return retVal;

        }

        /// <summary>
        /// Returns true if quota value is either enabled on a user or mixed mode.
        /// (Global value is User or Mixed)
        /// </summary>        
        public static bool AreUserQuotasEnabled()
        {
            bool IsEnabled = false;
            // Only User and Mixed modes enable per-user quotas. Every other mode value disables
            // them.
            PrintControlQuotaMode globalSetting = (PrintControlQuotaMode)CWW.CWWLib.GlobalSettings.getInstance().gs_PrintControlQuotaMode;
            if (globalSetting == PrintControlQuotaMode.User || globalSetting == PrintControlQuotaMode.Mixed)
            {
                IsEnabled = true;
            }
            return IsEnabled;
        }
        
    }
    /// <summary>
    /// Adds roll-over amounts and a Specified flag to the user quota record.
    /// </summary>
    public class QuotaValueUserExt : QuotaValueUser
    {
        public bool Specified { get; set;}
        public int TotalImpressionsRollOver { get; set; }
        public int ColorImpressionsRollOver { get; set; }
        public double BudgetRollOver { get; set; }

        public QuotaValueUserExt(Guid userid) : base(userid) { }
        
    }    

}
