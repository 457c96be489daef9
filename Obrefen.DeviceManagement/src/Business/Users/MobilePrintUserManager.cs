using System;
using System.Linq;
using Obrefen.DeviceManagement.Entities.Users;
using Obrefen.DeviceManagement.Data.SQL;
using User = Obrefen.DeviceManagement.Entities.Users.User;
using System.Diagnostics;
using System.Data.Linq.SqlClient;

namespace Obrefen.DeviceManagement.Business.Users
{
    /// <summary>
    /// Fills a user's ChargebackCode and ChargebackPin from stored chargebacks, and checks e-mails
    /// against the restrict patterns.
    /// </summary>
    public class MobilePrintUserManager
    {
        public static User AddChargeback(User user)
        {
            // A null user is passed straight back.
            if(user == null)
                return user;

            // These three exception types are swallowed. The user is returned with whatever
            // chargeback fields were set before the failure.
            try
            {
                if (user.IsChargebackEntryRestricted)
                {
                    user = addChargebackRestricted(user);
                }
                else
                {
                    user = addChargebackNotRestricted(user);
                }
               
            }
            catch (ArgumentException)
            {

            }
            catch (NotSupportedException)
            {

            }
            catch (NotImplementedException)
            {

            }

            return user;
        }

        #region Private Methods
        private static User addChargebackRestricted(User user)
        {
            XDMObjectsDataContext xdmObjectsDataContext = new XDMObjectsDataContext();
            // A restricted user gets only chargebacks assigned to them. The lowest PIN in sort
            // order wins.
            var chargebacksQuery =
                        from u in xdmObjectsDataContext.CustomerChargebackEntryXrefs
                        where u.CustomerID == user.UserID
                        orderby u.CustomerChargebackEntry.ChargebackPIN
                        select new { chargebackCode = u.CustomerChargebackEntry.Name, chargebackPin = u.CustomerChargebackEntry.ChargebackPIN };

            try
            {
                // First() throws InvalidOperationException when there are no rows. That case is
                // logged at Information level and the user's fields stay unchanged.
                var firstChargeback = chargebacksQuery.First();
                if (firstChargeback != null)
                {
                    user.ChargebackCode = firstChargeback.chargebackCode;
                    user.ChargebackPin = firstChargeback.chargebackPin;
                }
            }
            catch (ArgumentNullException argEx)
            {
                EventLog.WriteEntry(argEx.Source, argEx.Message, EventLogEntryType.Information);
            }
            catch (InvalidOperationException invalidOpEx)
            {
                EventLog.WriteEntry(invalidOpEx.Source, invalidOpEx.Message, EventLogEntryType.Information);
            }

            return user;
        }

        private static User addChargebackNotRestricted(User user)
        {
            XDMObjectsDataContext xdmObjectsDataContext = new XDMObjectsDataContext();
            // An unrestricted user gets the lowest-PIN entry from the whole table, whatever is
            // assigned to them.
            var chargebacksQuery =
                        from u in xdmObjectsDataContext.CustomerChargebackEntries
                        orderby u.ChargebackPIN
                        select new { chargebackCode = u.Name, chargebackPin = u.ChargebackPIN };
            try
            {
                var firstChargeback = chargebacksQuery.First();
                if (firstChargeback != null)
                {
                    user.ChargebackCode = firstChargeback.chargebackCode;
                    user.ChargebackPin = firstChargeback.chargebackPin;
                }
            }
            catch (ArgumentNullException argEx)
            {
                EventLog.WriteEntry(argEx.Source, argEx.Message, EventLogEntryType.Information);
            }
            catch (InvalidOperationException invalidOpEx)
            {
                EventLog.WriteEntry(invalidOpEx.Source, invalidOpEx.Message, EventLogEntryType.Information);
            }
            return user;
        }
        #endregion

        /// <summary>
        /// Returns true when e-mail restriction is off, or when the e-mail matches at least one
        /// pattern.
        /// </summary>
        public static bool IsEmailValid(User customer)
        {
            XDMObjectsDataContext xdmObjectsDataContext = new XDMObjectsDataContext();
            bool? result = (from m in xdmObjectsDataContext.MobilePrintAdmins
                            select m).FirstOrDefault().EmailRestricted;

            // A null EmailRestricted is treated as "not restricted".
            if (!(result.HasValue ? result.GetValueOrDefault() : false))
            {
                return true;
            }
            else
            {
                try
                {
                    var patternMatches =
                                from r in xdmObjectsDataContext.MobilePrintEmailRestricts
                                where (SqlMethods.Like(customer.Email, "%" + r.Pattern))
                                select r;

                    int count = patternMatches.Count();
                    if (count > 0)
                    {
                        return true;
                    }
                }
                catch (ArgumentNullException argEx)
                {
                    EventLog.WriteEntry(argEx.Source, argEx.Message, EventLogEntryType.Information);
                }
                catch (InvalidOperationException invalidOpEx)
                {
                    EventLog.WriteEntry(invalidOpEx.Source, invalidOpEx.Message, EventLogEntryType.Information);
                }
                // No match, or a logged query error, rejects the e-mail.
                return false;
            }
        }
    }
}
