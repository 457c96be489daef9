using System;
using Obrefen.DeviceManagement.Data.CustomerChargeback;

namespace Obrefen.DeviceManagement.Entities.UserAccounts
{
    public class AssignedCustomerChargeback : CustomerChargebackEntryXref, ICustomerChargebackEntryXref
    {
		private CustomerChargebackEntry _CustomerChargebackEntry = null;
		/// <summary>
		/// The entry is created lazily on first read. When an entry ID is stored it is loaded by
		/// that ID. Otherwise an unsaved entry with a new Guid is created. The getter therefore
		/// never returns null unless null was set explicitly.
		/// </summary>
		public CustomerChargebackEntry CustomerChargebackEntry
		{
			get
			{
				if ((_CustomerChargebackEntry == null) && (this._CustomerChargebackEntryID != Guid.Empty))
					_CustomerChargebackEntry = new CustomerChargebackEntry(this._CustomerChargebackEntryID);
				else if (_CustomerChargebackEntry == null)
				{
					_CustomerChargebackEntry = new CustomerChargebackEntry();
					_CustomerChargebackEntry.CustomerChargebackEntryID = System.Guid.NewGuid();
				}
				return _CustomerChargebackEntry;
			}
			set
			{
				_CustomerChargebackEntry = value;
			}
		}

		/// <summary>
		/// Convenience constructor that loads object based on the userid and chargebackentryid
		/// </summary>
		/// <param name="customerID"></param>
		///<param name="customerchargebackentryid"></param>
		public AssignedCustomerChargeback(Guid customerID, Guid customerchargebackentryid)
			: base(customerID, customerchargebackentryid)
		{
		}

		/// <summary>
		/// Creates an assignment with no IDs set. The first read of CustomerChargebackEntry then
		/// creates a new, unsaved entry.
		/// </summary>
		public AssignedCustomerChargeback()
			: base()
		{
		}

    }
}
