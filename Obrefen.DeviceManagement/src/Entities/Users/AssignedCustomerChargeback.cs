/*
 * Entity for one link between a customer and a chargeback entry, adding a lazily created
 * CustomerChargebackEntry object to the inherited link record.
 */
using System;

namespace Obrefen.DeviceManagement.Entities.Users
{
    /// <summary>
    /// This class describes a chargeback as it is assigned to a customer.
    /// This is a many to many relationship.  That is, A Customer may have
    /// many chargebacks, and a chargeback may be assigned to many customers.
    /// </summary>
    public class AssignedCustomerChargeback : Data.CustomerChargeback.CustomerChargebackEntryXref
    {
        private CustomerChargebackEntry _CustomerChargebackEntry;
        public CustomerChargebackEntry CustomerChargebackEntry
        {
            get
            {
                // On first read the entry is loaded from the stored entry ID. When that ID is
                // Guid.Empty, a new blank entry is created instead and given a fresh ID. The
                // result is cached, so later reads return the same object until the setter
                // replaces it.
                if (_CustomerChargebackEntry == null && _CustomerChargebackEntryID != Guid.Empty)
                    _CustomerChargebackEntry = new CustomerChargebackEntry(_CustomerChargebackEntryID);
                else if (_CustomerChargebackEntry == null)
                {
                    _CustomerChargebackEntry = new CustomerChargebackEntry();
                    _CustomerChargebackEntry.CustomerChargebackEntryID = Guid.NewGuid();
                }
                return _CustomerChargebackEntry;
            }
            set { _CustomerChargebackEntry = value; }
        }

        /// <summary>
        /// Passes the customer ID and entry ID on to the base link record; the parameterless
        /// constructor leaves both to the base class.
        /// </summary>
        public AssignedCustomerChargeback(System.Guid customerID, System.Guid customerchargebackentryid)
            : base(customerID, customerchargebackentryid)
        {
        }

        public AssignedCustomerChargeback()
            : base()
        {
        }
    }
}
