using System;
using System.Collections.Generic;
using Obrefen.DeviceManagement.Entities;
using Obrefen.DeviceManagement.Entities.Users;
using XDM = Obrefen.DeviceManagement;

namespace Obrefen.DeviceManagement.Business.Users
{
    /// <summary>
    /// Business rules for chargeback entries (a name/PIN pair) and their assignment to customers
    /// through a cross-reference row.
    /// </summary>
    public class ChargebackManager
    {

        /// <summary>
        /// Get AssignedCustomerChargeback list for a specific User ID.
        /// </summary>
        /// <param name="userid">User Id</param>
        /// <returns></returns>
        internal static List<AssignedCustomerChargeback> GetListByUserID(System.Guid userid)
        {
            List<AssignedCustomerChargeback> myResult = new List<AssignedCustomerChargeback>();

            // Creates one AssignedCustomerChargeback per cross-reference row for this customer.
            // Returns an empty list, not null, when there are none.
            foreach (XDM.Data.CustomerChargeback.CustomerChargebackEntryXref entryXref in XDM.Data.CustomerChargeback.CustomerChargebackEntryXref.GetListByCustomerID(userid))
            {
                AssignedCustomerChargeback customerChargeback = new AssignedCustomerChargeback();
                customerChargeback.CustomerChargebackEntryID = entryXref.CustomerChargebackEntryID;
                customerChargeback.CustomerID = entryXref.CustomerID;
                customerChargeback.IsNew = entryXref.IsNew;
                myResult.Add(customerChargeback);
            }
            return myResult;

        }

        /// <summary>
        /// Check to see if a chargeback is assigned to a User
        /// </summary>
        /// <param name="customerChargeback"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        internal static bool IsAssignedToUser(AssignedCustomerChargeback customerChargeback, User user)
        {
            bool result = false;

            foreach (AssignedCustomerChargeback item in user.ChargebackList)
            {
                // This compares references, so only the same instance counts as assigned. A
                // separate object with equal IDs returns false.
                if ((object)item == (object)customerChargeback)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Add/Update a CustomerChargeback Enttry.
        /// </summary>
        /// <param name="customerChargebackEntry"></param>
        /// <returns></returns>
        public static CustomerChargebackEntry AddUpdateCustomerChargebackEntry(CustomerChargebackEntry customerChargebackEntry)
        {
            // Returns the same instance that was passed in, after it has been saved.
            customerChargebackEntry.Save();
            return customerChargebackEntry;
        }


        /// <summary>
        /// This will add or update or do nothing to the CustomerChargebackEntry.
        /// After the CustomerChargebackEntry object has been created or updated, a AssignedCustomerChargeback object will be created
        /// and attached the the User.
        /// </summary>
        /// <param name="customerChargebackEntry"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public static User AssignCustomerChargebackEntry(CustomerChargebackEntry customerChargebackEntry, User user)
        {
            bool nameInTable = false;
            bool pinInTable = false;
            CustomerChargebackEntry nameEntry = null;
            CustomerChargebackEntry pinEntry = null;
            CustomerChargebackEntry resultEntry = null;

            // An empty or null name skips the lookup and leaves nameEntry null. The same applies
            // to the PIN below.
            if (!string.IsNullOrEmpty(customerChargebackEntry.Name))
            {
                nameEntry = GetByName(customerChargebackEntry.Name);
            }

            if (!string.IsNullOrEmpty(customerChargebackEntry.ChargebackPIN))
            {
                pinEntry = GetByChargebackPin(customerChargebackEntry.ChargebackPIN);
            }

            if (nameEntry != null && nameEntry.CustomerChargebackEntryID != System.Guid.Empty)
            {
                nameInTable = true;
            }

            if (pinEntry != null && pinEntry.CustomerChargebackEntryID != System.Guid.Empty)
            {
                pinInTable = true;
            }

            if (nameInTable && pinInTable)
            {
                resultEntry = nameEntry;
            }
            else if (nameInTable && !pinInTable)
            {
                resultEntry = nameEntry;
            }
            else if (!nameInTable && pinInTable)
            {
                resultEntry = pinEntry;
            }
            else
            {
                // The new entry gets a fresh ID and is saved before the cross-reference below
                // points at it.
                CustomerChargebackEntry newEntry = new CustomerChargebackEntry();
                newEntry.CustomerChargebackEntryID = System.Guid.NewGuid();
                newEntry.ChargebackPIN = customerChargebackEntry.ChargebackPIN;
                newEntry.Name = customerChargebackEntry.Name;
                newEntry.Description = customerChargebackEntry.Description;
                newEntry.Save();
                resultEntry = newEntry;
            }

            // A cross-reference is only written when at least one of PIN, Name or Description is
            // non-empty. An entry that is blank in all three is never assigned.
            if (!(string.IsNullOrEmpty(resultEntry.ChargebackPIN) && string.IsNullOrEmpty(resultEntry.Name) && string.IsNullOrEmpty(resultEntry.Description)))
            {
                AssignedCustomerChargeback aChargeback = new AssignedCustomerChargeback();
                aChargeback.CustomerChargebackEntryID = resultEntry.CustomerChargebackEntryID;
                aChargeback.CustomerID = user.UserID;
                aChargeback.Save();
            }

            // The assignment is saved to the database, but user.ChargebackList is not changed
            // here.
            return user;
        }


        /// <summary>
        /// Find an AssignedCustomerChargeback in a list.
        /// </summary>
        /// <param name="chargebackList"></param>
        /// <param name="customerChargebackEntryID"></param>
        /// <returns></returns>
        public static AssignedCustomerChargeback FindAddAssignedCustomerChargeback(List<AssignedCustomerChargeback> chargebackList, System.Guid customerChargebackEntryID)
        {
            // Returns the first entry with a matching ID, or null when none matches.
            return chargebackList.Find(result => result.CustomerChargebackEntryID == customerChargebackEntryID);
        }

        /// <summary>
        /// Fetch a CustomerChargebackEntry by Name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static CustomerChargebackEntry GetByName(string name)
        {
            XDM.Data.CustomerChargeback.ICustomerChargebackEntry entry = XDM.Data.CustomerChargeback.CustomerChargebackEntry.GetByName(name);
            CustomerChargebackEntry resultEntry = null;

            // The data layer hands back a new, unsaved object when nothing matches. IsNew
            // therefore means "not found", and the method returns null in that case.
            if (!entry.IsNew)
            {
                resultEntry = new CustomerChargebackEntry();
                BusinessManager.CopyPropertiesTo<XDM.Data.CustomerChargeback.ICustomerChargebackEntry>(entry, resultEntry);
            }

            return resultEntry;
        }

        /// <summary>
        /// Fetch a CustomerChargebackEntry by PIN.
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        public static CustomerChargebackEntry GetByChargebackPin(string pin)
        {
            XDM.Data.CustomerChargeback.ICustomerChargebackEntry entry = XDM.Data.CustomerChargeback.CustomerChargebackEntry.GetByChargebackPIN(pin);
            CustomerChargebackEntry resultEntry = null;

            // As in GetByName, the method returns null when no entry has this PIN.
            if (!entry.IsNew)
            {
                resultEntry = new CustomerChargebackEntry();
                BusinessManager.CopyPropertiesTo<XDM.Data.CustomerChargeback.ICustomerChargebackEntry>(entry, resultEntry);
            }

            return resultEntry;
        }
    }
}
