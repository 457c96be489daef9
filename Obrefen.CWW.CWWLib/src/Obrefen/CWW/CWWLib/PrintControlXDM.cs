using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;

using System.Data;
using System.Data.SqlClient;

using Obrefen.DeviceManagement.Data;
using Obrefen.DeviceManagement.Data.PrintControl;
using Obrefen.DeviceManagement.PrintControl;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Scheduled job that opens a new quota cycle: it rebuilds every user's quota value from
    /// rollover plus the user, group or default limits.
    /// </summary>
    public class PrintControlQuotaCycleXDM
    {
        // wakeup
        public void wakeUp(string strParam, string eventName)
        {
            // The event is looked up under the name the scheduler passed in, so this record is the
            // one the scheduler is running.
            SchedulerEvent SchEvent = new SchedulerEvent(GlobalSettings.getInstance(), eventName, false);

            #region Temporarily setting Param property to avoid any errors in Event Viewer due to Param being empty.

            // Param is filled in and saved before any early return, so the event always carries a
            // non-empty Param.
            SchEvent.Param = "QuotaCycling";
            SchEvent.Save();

            #endregion Temporarily setting Param property to avoid any errors in Event Viewer due to Param being empty.

            // "Replenish" runs the reset even when user quotas are turned off; any other parameter
            // stops here when they are off.
            if (!PrintControlQuotaManager.AreUserQuotasEnabled() && strParam != "Replenish")
            {
                return;
            }
            QuotaSettingsDefault qsd = PrintControlQuotaManager.GetQuotaSettingsDefaultByItem(PrintControlQuotaMode.User);

            // A replenish refills quotas without moving the cycle start date; only a normal cycle
            // records a new start.
            if (strParam != "Replenish")
            {
                qsd.CycleStartDate = DateTime.Now;
                qsd.Save();
            }
        
            // Runs after the start date is saved, so the reset happens under the new cycle.
            QuotaCycle();
        }

        public static void QuotaCycle()
        {
            // Group membership lookups made during the reset are told to use the temp table.
            DomainGroups.UseTempTable();
            List<Obrefen.DeviceManagement.Data.Users.User> l = Obrefen.DeviceManagement.Data.Users.User.ListAll();
            foreach (Obrefen.DeviceManagement.Data.Users.User user in l)
            {
                // Each user gets a freshly computed quota value with used counts at zero and
                // DateModified set to now, which makes every row look changed to the next XPA
                // pass.
                Obrefen.DeviceManagement.Data.PrintControl.QuotaValueUser qvu = PrintControlQuotaCycleAnalysis.UserQuotaValueReset(user.NetworkUserName);
                qvu.Save();
            }
        }
    }

    /// <summary>
    /// Pushes changed quota values to the print servers and the mobile print service, and flags
    /// users who pass a rule trigger percentage.
    /// </summary>
    public class PrintControlQuotaCycleXPA
    {
        public void wakeUp(string strParam, string eventName)
        {
            SchedulerEvent SchEvent = new SchedulerEvent(GlobalSettings.getInstance(), "PrintControlQuotaCycleXDM");
            // Skips the whole pass while the XDM cycle is running, so it never reads quota rows
            // that are half reset.
            if (SchEvent.getScheduler().IsEventRunning("PrintControlQuotaCycleXDM"))
            {
            }
            else if (PrintControlQuotaManager.AreUserQuotasEnabled())
            {
                QuotaCycle();
            }
        }

        /// <summary>
        /// Static, so it lasts only as long as the process; after a restart it is MinValue and
        /// every row counts as changed on the first pass.
        /// </summary>
        private static DateTime m_LastCycleTime = DateTime.MinValue;
        
        
        private enum QuotaValueUserEntryState
        {
            /// <summary>
            /// The values of this enum are stored in QuotaValueUser.Status and compared to it, so
            /// they must not be renumbered.
            /// </summary>
            NONE = -1,
            BELOW_RULE_LIMITS = 0,
            ABOVE_RULE_LIMITS = 1,

            NUM_USER_ENTRY_STATES = 2,
            DEFAULT_USER_ENTRY_STATE = 0
        }

        private void QuotaCycle()
        {
            // Taken before the rows are read, so rows changed while this pass runs are newer than
            // the stored time and are picked up next pass.
            DateTime currentTime = DateTime.UtcNow;

            // These start at zero and are filled in by the rule manager through the ref arguments.
            int minTotalImpressionsTriggerPercentage = 0;
            int minColorImpressionsTriggerPercentage = 0;
            int minPriceTriggerPercentage = 0;
            PrintControlRuleManager.getInstance().GetMinQuotaTriggerPercentages(
                ref minTotalImpressionsTriggerPercentage, 
                ref minColorImpressionsTriggerPercentage, 
                ref minPriceTriggerPercentage);

            List<Obrefen.DeviceManagement.Data.PrintControl.QuotaValueUser> qvuList = Obrefen.DeviceManagement.Data.PrintControl.QuotaValueUser.ListAll();

            List<Obrefen.DeviceManagement.Data.PrintControl.QuotaValueUser> updatedQuotaValueUsers = new List<Obrefen.DeviceManagement.Data.PrintControl.QuotaValueUser>();

            HashSet<Computers> updatedPrintServers = new HashSet<Computers>();

            string mobilePrintComputerEndpoint;
            // The mobile print computer is matched by name, without case, both here and when the
            // data is sent.
            string mobilePrintComputerName = Computers.GetMobilePrintComputerNameAndEndpoint(GlobalSettings.getInstance(), out mobilePrintComputerEndpoint);

            foreach (Obrefen.DeviceManagement.Data.PrintControl.QuotaValueUser quotaValueUser in qvuList)
            {
                // Only rows changed since the last pass are looked at; the rest have not changed
                // state and need not be sent again.
                if (quotaValueUser.DateModified > m_LastCycleTime)
                {
                    QuotaValueUserEntryState state = QuotaValueUserEntryState.BELOW_RULE_LIMITS;
                    if (PrintControlQuotaManager.IsAnyQuotaPastLimit(
                                                                    quotaValueUser,
                                                                    minTotalImpressionsTriggerPercentage,
                                                                    minColorImpressionsTriggerPercentage,
                                                                    minPriceTriggerPercentage))
                    {
                        state = QuotaValueUserEntryState.ABOVE_RULE_LIMITS;
                    }

                    bool send = false;
                    
                    // The row is saved only when its state changes. A user who stays above the
                    // limits is still sent on every pass, because new usage changes the row.
                    if ((int)state != quotaValueUser.Status)
                    {
                        quotaValueUser.Status = (int)state;
                        quotaValueUser.Save();

                        send = true;
                    }
                    else if (state == QuotaValueUserEntryState.ABOVE_RULE_LIMITS)
                    {
                        send = true;
                    }

                    if (send)
                    {
                        updatedQuotaValueUsers.Add(quotaValueUser);
                        // Only servers that report to this server, or the mobile print computer,
                        // get the update; the HashSet keeps each server once even when many users
                        // share it.
                        List<Computers> computers = Computers.GetUserPrintServerIds(GlobalSettings.getInstance(), quotaValueUser.UserID);
                        foreach (var computer in computers)
                        {
                            Computers computersObj = new Computers(GlobalSettings.getInstance());
                            PrintAgentProperties computerAgentProperties = computersObj.getComputerAgentProperties(computer.ComputerID);
                            if (computerAgentProperties.ReportingToThisServer ||
                                string.Compare(computer.Name,
                                               mobilePrintComputerName, true) == 0)
                            {
                                updatedPrintServers.Add(computer);
                            }
                        }
                    }
                }
            }

            PrintAgent printAgent = new PrintAgent(GlobalSettings.getInstance());
            bool anySendFailed = false;

            // send all the updated qvu to those print servers
            foreach (Computers printserver in updatedPrintServers)
            {
                try
                {
                    // Each server gets only its own users, taken from the list of changed users.
                    List<Guid> printServerUsers = Computers.GetPrintServerUserIds(GlobalSettings.getInstance(), printserver.Name);

                    IxteLor.RulesEngine engine = new IxteLor.RulesEngine();
                    // fill out the engine according to users related to that print server
                    foreach (Obrefen.DeviceManagement.Data.PrintControl.QuotaValueUser updatedQuotaValueUser in updatedQuotaValueUsers)
                    {
                        if (printServerUsers.Contains(updatedQuotaValueUser.UserID))
                        {
                            Obrefen.DeviceManagement.Data.Users.User u = Obrefen.DeviceManagement.Data.Users.User.GetByIdentity(updatedQuotaValueUser.UserID);
                            // A user who can no longer be found is left out and does not stop the
                            // other users.
                            if (u != null)
                            {
                                IxteLor.PrintQuotas.UserPrintQuotaInfo info =
                                    new IxteLor.PrintQuotas.UserPrintQuotaInfo(u.NetworkUserName);
                                info.TotalImpressionQuotaAvailable = updatedQuotaValueUser.TotalImpressions;
                                info.TotalImpressionQuotaUsage = updatedQuotaValueUser.TotalImpressionsUsed;

                                info.ColorImpressionQuotaAvailable = updatedQuotaValueUser.ColorImpressions;
                                info.ColorImpressionQuotaUsage = updatedQuotaValueUser.ColorImpressionsUsed;

                                info.PriceQuotaAvailable = updatedQuotaValueUser.Budget;
                                info.PriceQuotaUsage = updatedQuotaValueUser.BudgetUsed;

                                engine.AddOrUpdateUserPrintQuotaInfo(info);
                            }
                        }
                    }

                    // get a quota>.xml (formated with the content above) to send down
                    string quotaData = engine.GetQuotaXmlString();

                    // send it to the messaging service with the name of the print server
                    if (string.Compare(printserver.Name, mobilePrintComputerName, true) == 0)
                    {
                        MessagingServiceManager.UpdateMobilePrintQuotas(mobilePrintComputerEndpoint, quotaData);
                    }
                    else
                    {
                        printAgent.UpdatePrintServerForCurrentRunningPrintQuotas(printserver.Name, quotaData);
                    }
                }
                catch (System.Data.SqlClient.SqlException sqlEx)
                {
                    anySendFailed = true;
                    ErrorLog.getInstance().logError("Exception occured in PrintControlQuotaCycleXPA.QuotaCycle", sqlEx);
                }
                catch (System.NotSupportedException notSupportedEx)
                {
                    anySendFailed = true;
                    ErrorLog.getInstance().logError("Exception occured in PrintControlQuotaCycleXPA.QuotaCycle", notSupportedEx);
                }
                catch (ArgumentException argEx)
                {
                    anySendFailed = true;
                    ErrorLog.getInstance().logError("Exception occured in PrintControlQuotaCycleXPA.QuotaCycle", argEx);
                }
            }

            // Set only after every server has been sent to, so a pass that throws or fails for a
            // server is redone over the same rows.
            if (!anySendFailed)
            {
                m_LastCycleTime = currentTime;
            }
        }
    }

    public class PrintControlQuotaCycleAnalysis
    {
        /// <summary>
        /// New cycle value. A -1 limit means unlimited, so no rollover is added to it, and the used
        /// counts start again at zero. Example: a limit of 100 with rollover 20 gives 120.
        /// </summary>
        public static Obrefen.DeviceManagement.Data.PrintControl.QuotaValueUser UserQuotaValueReset(string networkUserName)
        {
            QuotaValueUserExt quotaValueUserExt = GetUserQuotaValueLimitNew(networkUserName);

            if (quotaValueUserExt.TotalImpressions != -1)
                quotaValueUserExt.TotalImpressions += quotaValueUserExt.TotalImpressionsRollOver;
            quotaValueUserExt.TotalImpressionsUsed = 0;

            if (quotaValueUserExt.ColorImpressions != -1)
                quotaValueUserExt.ColorImpressions += quotaValueUserExt.ColorImpressionsRollOver;
            quotaValueUserExt.ColorImpressionsUsed = 0;

            if (quotaValueUserExt.Budget != -1)
                quotaValueUserExt.Budget += quotaValueUserExt.BudgetRollOver;
            quotaValueUserExt.BudgetUsed = 0;
            quotaValueUserExt.DateModified = DateTime.UtcNow;
            return quotaValueUserExt;
        }

        public static QuotaValueUserExt GetUserQuotaValueLimitNew(string networkUserName)
        {
            // The order matters. Rollover must be read from the old value before the limits are
            // set again, and each normalize step returns at once once Specified is set, so user
            // beats group beats default.
            QuotaValueUserExt quotaValueUserExt = QuotaUserRollOver(networkUserName);

            quotaValueUserExt = normalizeUser(quotaValueUserExt);
            quotaValueUserExt = normalizeGroupSetting(networkUserName, quotaValueUserExt);
            quotaValueUserExt = normalizeSettingsDefault(quotaValueUserExt);

            return quotaValueUserExt;
        }

        /// <summary>
        /// Last fallback: when neither the user nor a group set limits, the default settings apply,
        /// with -1 for any limit they do not specify.
        /// </summary>
        private static QuotaValueUserExt normalizeSettingsDefault(QuotaValueUserExt quotaValueUserExt)
        {
            if (quotaValueUserExt.Specified)
                return quotaValueUserExt;

            quotaValueUserExt.Specified = true;

            QuotaSettingsDefault qsd = PrintControlQuotaManager.GetQuotaSettingsDefaultByItem(PrintControlQuotaMode.User);

            quotaValueUserExt.TotalImpressions = qsd.TotalImpressionsSpecified ? qsd.TotalImpressions : -1;
            quotaValueUserExt.ColorImpressions = qsd.ColorImpressionsSpecified ? qsd.ColorImpressions : -1;
            quotaValueUserExt.Budget = qsd.BudgetSpecified ? qsd.Budget : -1;

            return quotaValueUserExt;
        }

        private static QuotaValueUserExt normalizeGroupSetting(string networkUserName, QuotaValueUserExt quotaValueUserExt)
        {
            if (quotaValueUserExt.Specified)
                return quotaValueUserExt;

            List<Obrefen.DeviceManagement.Data.PrintControl.QuotaSettingsGroup> qvgll = Obrefen.DeviceManagement.Data.PrintControl.QuotaSettingsGroup.ListAll();
            // Only groups whose quota settings exist and that hold the user are looked at.
            var qsGroups = qvgll.Where(c => PrintControlQuotaUsers.IsUserInGroupNew(networkUserName, c.CustomerGroupID));
            foreach (Obrefen.DeviceManagement.Data.PrintControl.QuotaSettingsGroup quotaSettingsGroup in qsGroups)
            {
                Obrefen.DeviceManagement.Data.PrintControl.QuotaSettingsGroup qsg = PrintControlQuotaManager.GetGroupQuotaSettingsByGroupID(quotaSettingsGroup.CustomerGroupID);

                // if there is no quota because the group doesn't have quotas set normalize with settings default
                // NOTE - not with QuotaValueUserExt.Normalize (which defaults from 0 to -1)
                if (!qsg.UseQuotaSpecified)
                {
                    quotaValueUserExt = normalizeSettingsDefault(quotaValueUserExt);
                    continue;
                }

                // for each of {TIF, CIF, and $}: first check if there is indeed a limit set (-1 means that there isn't a limit), then set it to the user's quota value if it's less than the group's quota value
                int limitToCheck;

                // The first group that applies sets the limit outright. Later groups keep the
                // lower finite value, and once a group gives unlimited (-1) no later group can
                // change it.
                if (!quotaValueUserExt.Specified || quotaValueUserExt.TotalImpressions != -1)
                {
                    limitToCheck = qsg.TotalImpressionsSpecified ? qsg.TotalImpressions : -1;
                    // Example: a current limit of 500 and a group limit of 300 give 300; a group
                    // limit of -1 gives -1.
                    if (quotaValueUserExt.TotalImpressions < limitToCheck || limitToCheck == -1)
                        quotaValueUserExt.TotalImpressions = limitToCheck;
                }

                if (!quotaValueUserExt.Specified || quotaValueUserExt.ColorImpressions != -1)
                {
                    limitToCheck = qsg.ColorImpressionsSpecified ? qsg.ColorImpressions : -1;

                    if (quotaValueUserExt.ColorImpressions < limitToCheck || limitToCheck == -1)
                        quotaValueUserExt.ColorImpressions = limitToCheck;
                }

                if (!quotaValueUserExt.Specified || quotaValueUserExt.Budget != -1)
                {
                    double limit = qsg.BudgetSpecified ? qsg.Budget : -1;

                    if (quotaValueUserExt.Budget < limit || limit == -1)
                        quotaValueUserExt.Budget = limit;
                }

                quotaValueUserExt.Specified = true;
            }

            return quotaValueUserExt;
        }

        /// <summary>
        /// Settings of the user's own take first place; when the user has none, Specified stays
        /// false so the group and default steps can fill it in.
        /// </summary>
        private static QuotaValueUserExt normalizeUser(QuotaValueUserExt quotaValueUserExt)
        {
            QuotaSettingsUser qsu = PrintControlQuotaManager.GetUserQuotaSettingsByUserID(quotaValueUserExt.UserID);

            // if there is no quota for this user leave it to be normalized later
            if (!qsu.UseQuotaSpecified)
            {
                return quotaValueUserExt;
            }

            // otherwise, convert all -1 and 0 to the quota value given
            quotaValueUserExt.Specified = true;

            quotaValueUserExt.TotalImpressions = qsu.TotalImpressionsSpecified ? qsu.TotalImpressions : -1;
            quotaValueUserExt.ColorImpressions = qsu.ColorImpressionsSpecified ? qsu.ColorImpressions : -1;
            quotaValueUserExt.Budget = qsu.BudgetSpecified ? qsu.Budget : -1;

            return quotaValueUserExt;
        }

        /// <summary>
        /// Rollover is what was left over times the allocation factor, never below zero. The limits
        /// are then set to zero so the normalize steps must fill them.
        /// </summary>
        private static QuotaValueUserExt QuotaUserRollOver(string networkUserName)
        {
            Obrefen.DeviceManagement.Entities.UserAccounts.User user = Obrefen.DeviceManagement.Business.UserAccounts.UserManager.GetUserByNetworkUserName(networkUserName);

            QuotaValueUserExt quotaValueUserExt = PrintControlQuotaManager.GetUserQuotaValueByUserID(user.UserID);

            // Example: limit 100, used 40, factor 0.5 gives 30. A -1 (unlimited) limit gives a
            // negative amount, which is cut to 0.
            int totalImpressionsRollOver = Convert.ToInt32((quotaValueUserExt.TotalImpressions - quotaValueUserExt.TotalImpressionsUsed) * getAllocationFactor());
            int colorImpressionsRollOver = Convert.ToInt32((quotaValueUserExt.ColorImpressions - quotaValueUserExt.ColorImpressionsUsed) * getAllocationFactor());
            double budgetRollOver = (quotaValueUserExt.Budget - quotaValueUserExt.BudgetUsed) * getAllocationFactor();

            quotaValueUserExt.TotalImpressionsRollOver = totalImpressionsRollOver > 0 ? totalImpressionsRollOver : 0;
            quotaValueUserExt.ColorImpressionsRollOver = colorImpressionsRollOver > 0 ? colorImpressionsRollOver : 0;
            quotaValueUserExt.BudgetRollOver = budgetRollOver > 0 ? budgetRollOver : 0;

            quotaValueUserExt.TotalImpressions = 0;
            quotaValueUserExt.ColorImpressions = 0;
            quotaValueUserExt.Budget = 0;

            return quotaValueUserExt;
        }

        /// <summary>
        /// Returns 0 when there is no rollover, 1 when it is unlimited, and RollOverPercentage/100
        /// when it is limited. Example: 25 gives 0.25.
        /// </summary>
        private static double getAllocationFactor()
        {
            QuotaSettingsDefault qsd = PrintControlQuotaManager.GetQuotaSettingsDefaultByItem(PrintControlQuotaMode.User);

            PrintControlAllocationMode rolloverMode = (PrintControlAllocationMode)qsd.AllocationMode;
            double allocationFactor = 0;

            switch (rolloverMode)
            {
                case PrintControlAllocationMode.None:
                    break;
                case PrintControlAllocationMode.Standard:
                    break;
                case PrintControlAllocationMode.UnlimitedRollover:
                    allocationFactor = 1;
                    break;
                case PrintControlAllocationMode.Rolloverlimited:
                    allocationFactor = (double)(qsd.RollOverPercentage * .01);
                    break;
                default:
                    // shouldn't get here, but just to be sure, default to
                    // standard (no roll-over)
                    break;
            }

            return allocationFactor;
        }
    }
}
