using System;
using System.Collections.Generic;
using System.Linq;
using Obrefen.DeviceManagement.Enums.UserAccounts;
using Obrefen.DeviceManagement.Entities.UserAccounts;
using Obrefen.DeviceManagement.Data.CustomerChargeback;
using CustomerChargebackEntry = Obrefen.DeviceManagement.Entities.UserAccounts.CustomerChargebackEntry;
using CWWLib = Obrefen.CWW.CWWLib;

namespace Obrefen.DeviceManagement.Business.UserAccounts
{
    /// <summary>
    /// Matches imported chargeback codes against stored ones by name and PIN, then links them to
    /// customers. The bulk methods queue every change and write it in three saves at the end. The
    /// single-entry methods save each change as they go.
    /// </summary>
    public class ChargebackManager
    {
        /// <summary>
        /// userid is passed as the customer ID. Each stored link row becomes one
        /// AssignedCustomerChargeback, and the result is empty when the customer has none.
        /// </summary>
        internal static List<AssignedCustomerChargeback> GetListByUserID(Guid userid)
        {
            List<AssignedCustomerChargeback> customerChargebackEntry = new List<AssignedCustomerChargeback>();

            var iCustomerChargebackEntryXrefList = CustomerChargebackEntryXref.GetListByCustomerID(userid);

            foreach (var iCustomerChargebackEntryXref in iCustomerChargebackEntryXrefList)
            {
                AssignedCustomerChargeback customerChargeback = new AssignedCustomerChargeback();
                customerChargeback.CustomerChargebackEntryID = iCustomerChargebackEntryXref.CustomerChargebackEntryID;
                customerChargeback.CustomerID = iCustomerChargebackEntryXref.CustomerID;
                customerChargeback.IsNew = iCustomerChargebackEntryXref.IsNew;

                customerChargebackEntry.Add(customerChargeback);
            }

            return customerChargebackEntry;
        }

        /// <summary>
        /// The loop does not stop at the first match. The result only records whether any element
        /// compared equal with ==.
        /// </summary>
        internal static  bool IsAssignedToUser(AssignedCustomerChargeback customerChargeback, User user)
        {
            bool isAssignedToUser = false;

            foreach (AssignedCustomerChargeback customerChargebackTemp in user.ChargebackList)
            {
                if (customerChargebackTemp == customerChargeback)
                    isAssignedToUser = true;
            }

            return isAssignedToUser;
        }

        /// <summary>
        /// Saves whatever state the entry holds and returns the same instance.
        /// </summary>
        public static CustomerChargebackEntry AddUpdateCustomerChargebackEntry(CustomerChargebackEntry customerChargebackEntry)
        {
            customerChargebackEntry.Save();
            return customerChargebackEntry;
        }

        // This bulk assign function also updates the corresponding chargeback code to always add the latest chargeback code assigned to the customer from file import
        public static void BulkAssignPendingChargebackList(ref List<User> users, ref CWWLib.CustomerImportStats custStats)
        {
            CWWLib.CustomerChargebackCodeDB chargebackCodeDB = new CWWLib.CustomerChargebackCodeDB(CWWLib.GlobalSettings.getInstance().Dsn);

            List<Data.CustomerChargeback.CustomerChargebackEntry> cbeListQuery = Data.CustomerChargeback.CustomerChargebackEntry.ListAll();

            List<ICustomerChargebackEntry> iCustomerChargebackEntryListNew = new List<ICustomerChargebackEntry>();
            List<ICustomerChargebackEntry> iCustomerChargebackEntryListUpdate = new List<ICustomerChargebackEntry>();
            List<ICustomerChargebackEntryXref> iCustomerChargebackEntryXrefListNew = new List<ICustomerChargebackEntryXref>();

            foreach (User user in users)
            {
                if (user.PendingChangebackList != null)
                {
                    if (user.PendingChangebackList.Count != 0)
                    {
                        foreach (CustomerChargebackEntry customerChargebackEntry in user.PendingChangebackList)
                        {
                            // An entry is considered only if at least one of PIN, name or
                            // description is non-empty. Entries with all three empty are ignored
                            // and count no error.
                            if (String.IsNullOrEmpty(customerChargebackEntry.ChargebackPIN) == false || String.IsNullOrEmpty(customerChargebackEntry.Name ) == false ||
                               String.IsNullOrEmpty(customerChargebackEntry.Description) == false)
                            {
                                ICustomerChargebackEntry iCustomerChargebackEntry = null;
                                CustomerChargebackEntry customerChargeback = null;
                                AssignedCustomerChargeback custChargeback = null;
                                Guid chargebackCodeId = System.Guid.Empty;//Gets the Charegback code id of a specific customer

                                // A PIN made only of whitespace counts as blank. Such an entry is
                                // counted as an error and gets no link.
                                if (String.IsNullOrWhiteSpace(customerChargebackEntry.ChargebackPIN))
                                {
                                    user.Errors.Add(UserErrors.ChargebackPinCannotBeBlank);
                                    custStats.ErrorCount++;
                                }
                                else
                                {

                                    //Search for a chargeback code by name
                                    if (String.IsNullOrWhiteSpace(customerChargebackEntry.Name) == false)
                                    {
                                        if (String.IsNullOrEmpty(customerChargebackEntry.Name.Trim()) == false && (String.IsNullOrEmpty(customerChargebackEntry.ChargebackPIN.Trim()) == false))
                                        {
                                            // The first lookup needs an exact, case-sensitive
                                            // match on both name and PIN. Only that match reuses
                                            // an existing code without any conflict check.
                                            iCustomerChargebackEntry = cbeListQuery.Find(delegate(Data.CustomerChargeback.CustomerChargebackEntry result) { return ((result.Name == customerChargebackEntry.Name) && (result.ChargebackPIN == customerChargebackEntry.ChargebackPIN)); });
                                        }
                                        else
                                        { 
                                            iCustomerChargebackEntry = cbeListQuery.Find(delegate(Data.CustomerChargeback.CustomerChargebackEntry result) { return (result.Name == customerChargebackEntry.Name); });
                                        }
                                    }

                                    // If we still havnt found it then do a search by pin.  Make sure we dont already have a code by the sent in pin
                                    if (iCustomerChargebackEntry == null)
                                    {
                                        // Reaching here means no stored code matched name and PIN
                                        // together. A row matching either one alone therefore
                                        // already belongs to a different code, so the entry is
                                        // rejected, not created.
                                        iCustomerChargebackEntry = cbeListQuery.Find(delegate(Data.CustomerChargeback.CustomerChargebackEntry result) { return ((result.Name == customerChargebackEntry.Name) || (result.ChargebackPIN == customerChargebackEntry.ChargebackPIN)); });
                                        if (iCustomerChargebackEntry != null)
                                        {
                                            user.Errors.Add(UserErrors.ChargebackPinAlreadyExists);
                                            custStats.ErrorCount += 1;
                                            // Skipping here means a rejected entry gets no link,
                                            // is not added to the in-memory list and does not
                                            // trigger the unassign call below.
                                            continue;
                                        }
                                        // The new code gets its ID now so the link queued below
                                        // can point at it before anything is saved.
                                        customerChargeback = new CustomerChargebackEntry();
                                        customerChargeback.CustomerChargebackEntryID = Guid.NewGuid();
                                        customerChargeback.ChargebackPIN = customerChargebackEntry.ChargebackPIN;
                                        customerChargeback.Name = customerChargebackEntry.Name;
                                        customerChargeback.Description = customerChargebackEntry.Description;
                                        chargebackCodeId = customerChargeback.CustomerChargebackEntryID;

                                        iCustomerChargebackEntryListNew.Add(customerChargeback);
                                    }
                                    else // If we HAVE found it then do a search by pin
                                    {
                                        // This copy carries the stored ID, name and PIN. Its
                                        // non-empty ID is what lets the link be queued below.
                                        customerChargeback = new CustomerChargebackEntry();
                                        customerChargeback.CustomerChargebackEntryID = iCustomerChargebackEntry.CustomerChargebackEntryID;
                                        customerChargeback.ChargebackPIN = iCustomerChargebackEntry.ChargebackPIN;
                                        customerChargeback.Name = iCustomerChargebackEntry.Name;

                                        //Update the pin info if its changed 
                                        if (String.IsNullOrEmpty(customerChargebackEntry.ChargebackPIN) == false)
                                        {
                                            // This re-check runs against the in-memory list, which
                                            // can include codes queued earlier in this import. A
                                            // hit with a different name means the incoming PIN is
                                            // already held by another code.
                                            Data.CustomerChargeback.CustomerChargebackEntry result = cbeListQuery.Find(delegate(Data.CustomerChargeback.CustomerChargebackEntry tempResult)   { return ((tempResult.Name == customerChargebackEntry.Name) || (tempResult.ChargebackPIN == customerChargebackEntry.ChargebackPIN)); });

                                            if (result != null)
                                            {
                                                if (result.Name != customerChargebackEntry.Name)
                                                {
                                                    user.Errors.Add(UserErrors.ChargebackPinAlreadyExists);
                                                    custStats.ErrorCount += 1;
                                                    // Rejecting here happens before the PIN is copied
                                                    // onto the matched row, so a conflicting PIN never
                                                    // reaches the update list.
                                                    continue;
                                                }
                                            }

                                            // This writes onto the object held in the list, so
                                            // later lookups in this import already see the new
                                            // PIN.
                                            iCustomerChargebackEntry.ChargebackPIN = customerChargebackEntry.ChargebackPIN;

                                            iCustomerChargebackEntryListUpdate.Add(iCustomerChargebackEntry);
                                        }
                                    }

                                    // A link is queued only when the resolved code has some
                                    // content and a non-empty ID.
                                    if (!(String.IsNullOrEmpty(customerChargeback.ChargebackPIN) && String.IsNullOrEmpty(customerChargeback.Name) && String.IsNullOrEmpty(customerChargeback.Description)))
                                    {
                                        if (customerChargeback != null)
                                        {
                                            if (customerChargeback.CustomerChargebackEntryID != Guid.Empty)
                                            {
                                                custChargeback = new AssignedCustomerChargeback();
                                                custChargeback.CustomerChargebackEntryID = customerChargeback.CustomerChargebackEntryID;
                                                custChargeback.CustomerID = user.UserID;
                                                iCustomerChargebackEntryXrefListNew.Add(custChargeback);
                                            }
                                        }
                                    }

                                    // Adding the code to the in-memory list lets later entries in
                                    // the same import match it. A second customer with the same
                                    // name and PIN then links to this code instead of queuing a
                                    // duplicate insert.
                                    cbeListQuery.Add((Data.CustomerChargeback.CustomerChargebackEntry)customerChargeback);

                                    // Runs once for each accepted entry, while the loop is still
                                    // going. Links queued for this customer are written only by
                                    // the bulk save at the end, after every unassign call has run.
                                    CWWLib.CustomerChargebackCodeManager.getInstance().UnassignCustomer(user.UserID);
                                }
                            }
                        }
                    }
                }
            }

            #region "Filter out duplicate records"
            // Removes every queued update whose name or PIN the database already reports. An
            // update that reuses a value already on file is not saved.
            for (int i = 0; i < iCustomerChargebackEntryListUpdate.Count; i++)
            {
                if (chargebackCodeDB.NameExists(iCustomerChargebackEntryListUpdate[i].Name) || chargebackCodeDB.Exists(iCustomerChargebackEntryListUpdate[i].ChargebackPIN))
                {
                    iCustomerChargebackEntryListUpdate.Remove(iCustomerChargebackEntryListUpdate[i]);
                    i--;
                }
            }

            // Removes duplicates within the batch. Names and PINs are compared without regard to
            // case, and the entry that comes first in the list is kept.
            for (int i = 0; i < iCustomerChargebackEntryListUpdate.Count; i++)
            {
                for (int j = i + 1; j < iCustomerChargebackEntryListUpdate.Count; j++)
                {
                    if (iCustomerChargebackEntryListUpdate[j].Name.ToLower() == iCustomerChargebackEntryListUpdate[i].Name.ToString().ToLower() ||
                     iCustomerChargebackEntryListUpdate[j].ChargebackPIN.ToLower() == iCustomerChargebackEntryListUpdate[i].ChargebackPIN.ToString().ToLower())
                    {
                        iCustomerChargebackEntryListUpdate.Remove(iCustomerChargebackEntryListUpdate[j]);
                    }
                }
            }
            #endregion

            // Save order matters. New codes are inserted before the links are saved, so every
            // queued link points at a code row that already exists. In each call here the second
            // argument is false for inserted lists and true for the update list.
            Data.CustomerChargeback.CustomerChargebackEntry.BulkSave(iCustomerChargebackEntryListNew, false);
            Data.CustomerChargeback.CustomerChargebackEntry.BulkSave(iCustomerChargebackEntryListUpdate, true);
            // Links are only inserted. A customer that already had a link to the same code gets
            // another link row unless the data layer prevents it.
            CustomerChargebackEntryXref.BulkSave(iCustomerChargebackEntryXrefListNew, false);
        }


        // This bulk assign function also updates the corresponding chargeback code to always add the latest chargeback code assigned to the customer from file import
        public static void BulkAssignPendingChargebackList(ref List<User> users, ref CWWLib.CustomerImportStats custStats, CWWLib.CustomerImportSettings settings)
        {
            CWWLib.CustomerChargebackCodeDB chargebackCodeDB = new CWWLib.CustomerChargebackCodeDB(CWWLib.GlobalSettings.getInstance().Dsn);

            List<Data.CustomerChargeback.CustomerChargebackEntry> cbeListQuery = Data.CustomerChargeback.CustomerChargebackEntry.ListAll();

            List<ICustomerChargebackEntry> iCustomerChargebackEntryListNew = new List<ICustomerChargebackEntry>();
            List<ICustomerChargebackEntry> iCustomerChargebackEntryListUpdate = new List<ICustomerChargebackEntry>();
            List<ICustomerChargebackEntryXref> iCustomerChargebackEntryXrefListNew = new List<ICustomerChargebackEntryXref>();

            foreach (User user in users)
            {
                if (user.PendingChangebackList != null)
                {
                    if (user.PendingChangebackList.Count != 0)
                    {
                        foreach (CustomerChargebackEntry customerChargebackEntry in user.PendingChangebackList)
                        {
                            if (String.IsNullOrEmpty(customerChargebackEntry.ChargebackPIN) == false || String.IsNullOrEmpty(customerChargebackEntry.Name) == false ||
                               String.IsNullOrEmpty(customerChargebackEntry.Description) == false)
                            {
                                ICustomerChargebackEntry iCustomerChargebackEntry = null;
                                CustomerChargebackEntry customerChargeback = null;
                                AssignedCustomerChargeback custChargeback = null;
                                Guid chargebackCodeId = System.Guid.Empty;//Gets the Charegback code id of a specific customer

                                if (String.IsNullOrWhiteSpace(customerChargebackEntry.ChargebackPIN))
                                {
                                    user.Errors.Add(UserErrors.ChargebackPinCannotBeBlank);
                                    custStats.ErrorCount++;
                                }
                                else
                                {

                                    //Search for a chargeback code by name
                                    if (String.IsNullOrWhiteSpace(customerChargebackEntry.Name) == false)
                                    {
                                        if (String.IsNullOrEmpty(customerChargebackEntry.Name.Trim()) == false && (String.IsNullOrEmpty(customerChargebackEntry.ChargebackPIN.Trim()) == false))
                                        {
                                            iCustomerChargebackEntry = cbeListQuery.Find(delegate(Data.CustomerChargeback.CustomerChargebackEntry result) 
                                            { return ((result.Name == customerChargebackEntry.Name) && (result.ChargebackPIN == customerChargebackEntry.ChargebackPIN)); });
                                        }
                                        else
                                        {
                                            iCustomerChargebackEntry = cbeListQuery.Find(delegate(Data.CustomerChargeback.CustomerChargebackEntry result) { return (result.Name == customerChargebackEntry.Name); });
                                        }
                                    }

                                    // If we still havnt found it then do a search by pin.  Make sure we dont already have a code by the sent in pin
                                    if (iCustomerChargebackEntry == null)
                                    {
                                        // With creation turned off, an unmatched entry is skipped
                                        // without an error. The customer is not unassigned and
                                        // gets no link.
                                        if (settings.CreateNewChargeBackCode == false)
                                        {
                                            continue;
                                        }

                                        iCustomerChargebackEntry = cbeListQuery.Find(delegate(Data.CustomerChargeback.CustomerChargebackEntry result) { return ((result.Name == customerChargebackEntry.Name) || (result.ChargebackPIN == customerChargebackEntry.ChargebackPIN)); });
                                        if (iCustomerChargebackEntry != null)
                                        {
                                            user.Errors.Add(UserErrors.ChargebackPinAlreadyExists);
                                            custStats.ErrorCount += 1;
                                            continue;
                                        }
                                        customerChargeback = new CustomerChargebackEntry();
                                        customerChargeback.CustomerChargebackEntryID = Guid.NewGuid();
                                        customerChargeback.ChargebackPIN = customerChargebackEntry.ChargebackPIN;
                                        customerChargeback.Name = customerChargebackEntry.Name;
                                        customerChargeback.Description = customerChargebackEntry.Description;
                                        chargebackCodeId = customerChargeback.CustomerChargebackEntryID;

                                        iCustomerChargebackEntryListNew.Add(customerChargeback);
                                    }
                                    else // If we HAVE found it then do a search by pin
                                    {
                                        customerChargeback = new CustomerChargebackEntry();
                                        customerChargeback.CustomerChargebackEntryID = iCustomerChargebackEntry.CustomerChargebackEntryID;
                                        customerChargeback.ChargebackPIN = iCustomerChargebackEntry.ChargebackPIN;
                                        customerChargeback.Name = iCustomerChargebackEntry.Name;

                                        //Update the pin info if its changed 
                                        if (String.IsNullOrEmpty(customerChargebackEntry.ChargebackPIN) == false)
                                        {
                                            Data.CustomerChargeback.CustomerChargebackEntry result = cbeListQuery.Find(delegate(Data.CustomerChargeback.CustomerChargebackEntry tempResult) { return ((tempResult.Name == customerChargebackEntry.Name) || (tempResult.ChargebackPIN == customerChargebackEntry.ChargebackPIN)); });

                                            if (result != null)
                                            {
                                                if (result.Name != customerChargebackEntry.Name)
                                                {
                                                    user.Errors.Add(UserErrors.ChargebackPinAlreadyExists);
                                                    custStats.ErrorCount += 1;
                                                    continue;
                                                }
                                            }

                                            iCustomerChargebackEntry.ChargebackPIN = customerChargebackEntry.ChargebackPIN;

                                            iCustomerChargebackEntryListUpdate.Add(iCustomerChargebackEntry);
                                        }
                                    }

                                    if (!(String.IsNullOrEmpty(customerChargeback.ChargebackPIN) && String.IsNullOrEmpty(customerChargeback.Name) && String.IsNullOrEmpty(customerChargeback.Description)))
                                    {
                                        if (customerChargeback != null)
                                        {
                                            if (customerChargeback.CustomerChargebackEntryID != Guid.Empty)
                                            {
                                                custChargeback = new AssignedCustomerChargeback();
                                                custChargeback.CustomerChargebackEntryID = customerChargeback.CustomerChargebackEntryID;
                                                custChargeback.CustomerID = user.UserID;
                                                iCustomerChargebackEntryXrefListNew.Add(custChargeback);
                                            }
                                        }
                                    }

                                    // As above, this lets later entries in this import match a
                                    // code created earlier in the same batch.
                                    cbeListQuery.Add((Data.CustomerChargeback.CustomerChargebackEntry)customerChargeback);

                                    // Called once for each accepted entry, before the bulk saves
                                    // at the end.
                                    CWWLib.CustomerChargebackCodeManager.getInstance().UnassignCustomer(user.UserID);
                                }
                            }
                        }
                    }
                }
            }

            #region "Filter out duplicate records"
            // Drops queued updates whose name or PIN the database already holds.
            for (int i = 0; i < iCustomerChargebackEntryListUpdate.Count; i++)
            {
                if (chargebackCodeDB.NameExists(iCustomerChargebackEntryListUpdate[i].Name) || chargebackCodeDB.Exists(iCustomerChargebackEntryListUpdate[i].ChargebackPIN))
                {
                    iCustomerChargebackEntryListUpdate.Remove(iCustomerChargebackEntryListUpdate[i]);
                    i--;
                }
            }

            // Within-batch duplicate removal with case-insensitive comparison. The earlier entry
            // in the list wins.
            for (int i = 0; i < iCustomerChargebackEntryListUpdate.Count; i++)
            {
                for (int j = i + 1; j < iCustomerChargebackEntryListUpdate.Count; j++)
                {
                    if (iCustomerChargebackEntryListUpdate[j].Name.ToLower() == iCustomerChargebackEntryListUpdate[i].Name.ToString().ToLower() ||
                     iCustomerChargebackEntryListUpdate[j].ChargebackPIN.ToLower() == iCustomerChargebackEntryListUpdate[i].ChargebackPIN.ToString().ToLower())
                    {
                        iCustomerChargebackEntryListUpdate.Remove(iCustomerChargebackEntryListUpdate[j]);
                    }
                }
            }
            #endregion

            // Codes are saved first, then updates, then links, so the links point at rows that
            // already exist.
            Data.CustomerChargeback.CustomerChargebackEntry.BulkSave(iCustomerChargebackEntryListNew, false);
            Data.CustomerChargeback.CustomerChargebackEntry.BulkSave(iCustomerChargebackEntryListUpdate, true);
            CustomerChargebackEntryXref.BulkSave(iCustomerChargebackEntryXrefListNew, false);
        }

        /// <summary>
        /// This variant never creates codes. An entry with no stored match gets no link and no
        /// error, unless its name or PIN collides with another code. The first lookup ignores case
        /// on both name and PIN.
        /// </summary>
        public static void BulkAssignPendingChargebackList(ref List<User> users, ref CWWLib.CustomerImportStats custStats, bool isFileImport)
        {
            CWWLib.CustomerChargebackCodeDB chargebackCodeDB = new CWWLib.CustomerChargebackCodeDB(CWWLib.GlobalSettings.getInstance().Dsn);

            List<Data.CustomerChargeback.CustomerChargebackEntry> cbeListQuery = Data.CustomerChargeback.CustomerChargebackEntry.ListAll();

            List<ICustomerChargebackEntry> iCustomerChargebackEntryListNew = new List<ICustomerChargebackEntry>();
            List<ICustomerChargebackEntry> iCustomerChargebackEntryListUpdate = new List<ICustomerChargebackEntry>();
            List<ICustomerChargebackEntryXref> iCustomerChargebackEntryXrefListNew = new List<ICustomerChargebackEntryXref>();

            foreach (User user in users)
            {
                if (user.PendingChangebackList != null)
                {
                    if (user.PendingChangebackList.Count != 0)
                    {
                        foreach (CustomerChargebackEntry customerChargebackEntry in user.PendingChangebackList)
                        {
                            if (String.IsNullOrEmpty(customerChargebackEntry.ChargebackPIN) == false || String.IsNullOrEmpty(customerChargebackEntry.Name) == false ||
                               String.IsNullOrEmpty(customerChargebackEntry.Description) == false)
                            {
                                ICustomerChargebackEntry iCustomerChargebackEntry = null;
                                CustomerChargebackEntry customerChargeback = null;
                                AssignedCustomerChargeback custChargeback = null;
                                Guid chargebackCodeId = System.Guid.Empty;//Gets the Charegback code id of a specific customer

                                if (String.IsNullOrWhiteSpace(customerChargebackEntry.ChargebackPIN))
                                {
                                    user.Errors.Add(UserErrors.ChargebackPinCannotBeBlank);
                                    custStats.ErrorCount++;
                                }
                                else
                                {

                                    //Search for a chargeback code by name
                                    if (String.IsNullOrWhiteSpace(customerChargebackEntry.Name) == false)
                                    {
                                        if (String.IsNullOrEmpty(customerChargebackEntry.Name.Trim()) == false && (String.IsNullOrEmpty(customerChargebackEntry.ChargebackPIN.Trim()) == false))
                                        {
                                            iCustomerChargebackEntry = cbeListQuery.Find(delegate(Data.CustomerChargeback.CustomerChargebackEntry result) { return ((result.Name.ToLower() == customerChargebackEntry.Name.ToLower()) && (result.ChargebackPIN.ToLower() == customerChargebackEntry.ChargebackPIN.ToLower())); });
                                        }
                                        else
                                        {
                                            iCustomerChargebackEntry = cbeListQuery.Find(delegate(Data.CustomerChargeback.CustomerChargebackEntry result) { return (result.Name == customerChargebackEntry.Name); });
                                        }
                                    }

                                    // If we still havnt found it then do a search by pin.  Make sure we dont already have a code by the sent in pin
                                    if (iCustomerChargebackEntry == null)
                                    {
                                        // When nothing is found here, customerChargeback stays
                                        // null, which is why the steps below check it for null.
                                        iCustomerChargebackEntry = cbeListQuery.Find(delegate(Data.CustomerChargeback.CustomerChargebackEntry result) { return ((result.Name == customerChargebackEntry.Name) || (result.ChargebackPIN == customerChargebackEntry.ChargebackPIN)); });
                                        if (iCustomerChargebackEntry != null)
                                        {
                                            user.Errors.Add(UserErrors.ChargebackPinAlreadyExists);
                                            custStats.ErrorCount += 1;
                                            continue;
                                        }
                                    }
                                    else // If we HAVE found it then do a search by pin
                                    {
                                        customerChargeback = new CustomerChargebackEntry();
                                        customerChargeback.CustomerChargebackEntryID = iCustomerChargebackEntry.CustomerChargebackEntryID;
                                        customerChargeback.ChargebackPIN = iCustomerChargebackEntry.ChargebackPIN;
                                        customerChargeback.Name = iCustomerChargebackEntry.Name;

                                        //Update the pin info if its changed 
                                        if (String.IsNullOrEmpty(customerChargebackEntry.ChargebackPIN) == false)
                                        {
                                            Data.CustomerChargeback.CustomerChargebackEntry result = cbeListQuery.Find(delegate(Data.CustomerChargeback.CustomerChargebackEntry tempResult) { return ((tempResult.Name == customerChargebackEntry.Name) || (tempResult.ChargebackPIN == customerChargebackEntry.ChargebackPIN)); });

                                            if (result != null)
                                            {
                                                if (!String.Equals(result.Name, customerChargebackEntry.Name, StringComparison.OrdinalIgnoreCase))
                                                {
                                                    user.Errors.Add(UserErrors.ChargebackPinAlreadyExists);
                                                    custStats.ErrorCount += 1;
                                                    continue;
                                                }
                                            }

                                            iCustomerChargebackEntry.ChargebackPIN = customerChargebackEntry.ChargebackPIN;

                                            iCustomerChargebackEntryListUpdate.Add(iCustomerChargebackEntry);
                                        }
                                    }

                                    // Only entries that matched a stored code reach this point
                                    // with a value, so only they get a link.
                                    if (customerChargeback != null)
                                    {
                                        if (!(String.IsNullOrEmpty(customerChargeback.ChargebackPIN) && String.IsNullOrEmpty(customerChargeback.Name) && String.IsNullOrEmpty(customerChargeback.Description)))
                                        {
                                            if (customerChargeback != null)
                                            {
                                                if (customerChargeback.CustomerChargebackEntryID != Guid.Empty)
                                                {
                                                    custChargeback = new AssignedCustomerChargeback();
                                                    custChargeback.CustomerChargebackEntryID = customerChargeback.CustomerChargebackEntryID;
                                                    custChargeback.CustomerID = user.UserID;
                                                    iCustomerChargebackEntryXrefListNew.Add(custChargeback);
                                                }
                                            }
                                        }
                                    }
                                    if (customerChargeback != null)
                                    {
                                        cbeListQuery.Add((Data.CustomerChargeback.CustomerChargebackEntry)customerChargeback);
                                    }
                                    
                                    // Runs even when no stored code matched, so the customer is
                                    // still unassigned in that case.
                                    CWWLib.CustomerChargebackCodeManager.getInstance().UnassignCustomer(user.UserID);
                                }
                            }
                        }
                    }
                }
            }

            #region "Filter out duplicate records"
            // Drops queued PIN updates whose name or PIN the database already holds.
            for (int i = 0; i < iCustomerChargebackEntryListUpdate.Count; i++)
            {
                if (chargebackCodeDB.NameExists(iCustomerChargebackEntryListUpdate[i].Name) || chargebackCodeDB.Exists(iCustomerChargebackEntryListUpdate[i].ChargebackPIN))
                {
                    iCustomerChargebackEntryListUpdate.Remove(iCustomerChargebackEntryListUpdate[i]);
                    i--;
                }
            }

            for (int i = 0; i < iCustomerChargebackEntryListUpdate.Count; i++)
            {
                for (int j = i + 1; j < iCustomerChargebackEntryListUpdate.Count; j++)
                {
                    if (iCustomerChargebackEntryListUpdate[j].Name.ToLower() == iCustomerChargebackEntryListUpdate[i].Name.ToString().ToLower() ||
                     iCustomerChargebackEntryListUpdate[j].ChargebackPIN.ToLower() == iCustomerChargebackEntryListUpdate[i].ChargebackPIN.ToString().ToLower())
                    {
                        iCustomerChargebackEntryListUpdate.Remove(iCustomerChargebackEntryListUpdate[j]);
                    }
                }
            }
            #endregion

            // Nothing is queued for insert in this variant, so this saves an empty list.
            Data.CustomerChargeback.CustomerChargebackEntry.BulkSave(iCustomerChargebackEntryListNew, false);
            Data.CustomerChargeback.CustomerChargebackEntry.BulkSave(iCustomerChargebackEntryListUpdate, true);
            CustomerChargebackEntryXref.BulkSave(iCustomerChargebackEntryXrefListNew, false);
        }

        /// <summary>
        /// Saves each entry at once through AssignCustomerChargebackEntry. Nothing is batched, and
        /// no errors are recorded on the user.
        /// </summary>
        public static void AssignPendingChargebackList(User user, List<CustomerChargebackEntry> chargebackList)
        {
            foreach (CustomerChargebackEntry customerChargebackEntry in chargebackList)
            {
                AssignCustomerChargebackEntry(customerChargebackEntry, user);
            }
        }

        public static void AssignPendingChargebackList(User user)
        {
            AssignPendingChargebackList(user, user.PendingChangebackList);
        }

        /// <summary>
        /// Looks up by name first and by PIN only when the name is not found. A name match keeps
        /// its name and takes the incoming PIN. A PIN match keeps its PIN and takes the incoming
        /// name. When neither is found, a new code is saved. The code is saved before the link, so
        /// the link points at a stored row.
        /// </summary>
        public static User AssignCustomerChargebackEntry(CustomerChargebackEntry customerChargebackEntry, User user)
        {
            if (String.IsNullOrEmpty(customerChargebackEntry.ChargebackPIN) == false || String.IsNullOrEmpty(customerChargebackEntry.Name) == false ||
               String.IsNullOrEmpty(customerChargebackEntry.Description) == false)
            {
                CustomerChargebackEntry nameChargeback = new CustomerChargebackEntry();
                CustomerChargebackEntry pinchargeback = new CustomerChargebackEntry();
                CustomerChargebackEntry customerChargeback = null;
                AssignedCustomerChargeback custChargeback = null;

                // With no name, nameChargeback stays a freshly constructed entry. The checks below
                // treat it as not found only if that entry reports IsNew.
                if (!string.IsNullOrEmpty(customerChargebackEntry.Name))
                    nameChargeback = GetByName(customerChargebackEntry.Name);
                // The PIN lookup is skipped when the name matched, so a PIN already held by
                // another code is not detected on this path.
                if (nameChargeback.IsNew)
                {
                    if (!string.IsNullOrEmpty(customerChargebackEntry.ChargebackPIN))
                        pinchargeback = GetByChargebackPin(customerChargebackEntry.ChargebackPIN);
                }

                if (nameChargeback.IsNew && pinchargeback.IsNew)
                {
                    CustomerChargebackEntry newChargeBackEntry = new CustomerChargebackEntry();
                    newChargeBackEntry.CustomerChargebackEntryID = Guid.NewGuid();
                    newChargeBackEntry.ChargebackPIN = customerChargebackEntry.ChargebackPIN;
                    newChargeBackEntry.Name = customerChargebackEntry.Name;
                    newChargeBackEntry.Description = customerChargebackEntry.Description;
                    newChargeBackEntry.Save();
                    customerChargeback = newChargeBackEntry;
                }
                else if (!nameChargeback.IsNew)
                {
                    customerChargeback = nameChargeback;
                    customerChargeback.ChargebackPIN = customerChargebackEntry.ChargebackPIN;
                    customerChargeback.Save();
                }
                else if (!pinchargeback.IsNew)
                {
                    customerChargeback = pinchargeback;
                    customerChargeback.Name = customerChargebackEntry.Name;
                    customerChargeback.Save();
                }

                if (customerChargeback != null)
                {
                    // A link is saved only when the resolved code has some content. The user
                    // object itself is returned unchanged.
                    if (!(string.IsNullOrEmpty(customerChargeback.ChargebackPIN) && string.IsNullOrEmpty(customerChargeback.Name) && string.IsNullOrEmpty(customerChargeback.Description)))
                    {
                        custChargeback = new AssignedCustomerChargeback();
                        custChargeback.CustomerChargebackEntryID = customerChargeback.CustomerChargebackEntryID;
                        custChargeback.CustomerID = user.UserID;
                        custChargeback.Save();
                    }
                }
            }
            return user;
        }

        /// <summary>
        /// Returns the first assignment with the given code ID, or null when there is none.
        /// </summary>
        public static AssignedCustomerChargeback FindAddAssignedCustomerChargeback(List<AssignedCustomerChargeback> chargebackList, Guid customerChargebackEntryID)
        {
            return chargebackList.Find(delegate(AssignedCustomerChargeback result) { return result.CustomerChargebackEntryID == customerChargebackEntryID; });
        }

        /// <summary>
        /// Never returns null. When the data layer reports no stored code, the caller gets a
        /// freshly constructed entry, and callers test IsNew to tell found from not found.
        /// </summary>
        public static CustomerChargebackEntry GetByName(string name)
        {
            CustomerChargebackEntry chargeback=new CustomerChargebackEntry();
            ICustomerChargebackEntry iChargeback=Data.CustomerChargeback.CustomerChargebackEntry.GetByName(name);
            if(!iChargeback.IsNew)
                chargeback=ConvertFromICustomerChargebackEntry(iChargeback);
            return chargeback;
        }

        /// <summary>
        /// Same contract as GetByName, with the lookup done by PIN.
        /// </summary>
        public static CustomerChargebackEntry GetByChargebackPin(string pin)
        {
            CustomerChargebackEntry chargeback = new CustomerChargebackEntry();
            ICustomerChargebackEntry iChargeback = Data.CustomerChargeback.CustomerChargebackEntry.GetByChargebackPIN(pin);
            if (!iChargeback.IsNew)
                chargeback = ConvertFromICustomerChargebackEntry(iChargeback);
            return chargeback;
        }

        /// <summary>
        /// Copies the stored IsNew flag across, so callers can use IsNew to tell a stored code from
        /// a default one.
        /// </summary>
        private static CustomerChargebackEntry ConvertFromICustomerChargebackEntry(ICustomerChargebackEntry iCustomerChargebackEntry)
        {
            CustomerChargebackEntry customerchargebackentry = new CustomerChargebackEntry();
            customerchargebackentry.ChargebackPIN = iCustomerChargebackEntry.ChargebackPIN;
            customerchargebackentry.CustomerChargebackEntryID = iCustomerChargebackEntry.CustomerChargebackEntryID;
            customerchargebackentry.Description = iCustomerChargebackEntry.Description;
            customerchargebackentry.Name = iCustomerChargebackEntry.Name;
            customerchargebackentry.IsNew = iCustomerChargebackEntry.IsNew;
            return customerchargebackentry;
        }
    }
}
