using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Objects.Accounting;

namespace Obrefen.CWW.CWWLib
{
	public class CustomerChargebackCode
	{
		/// <summary>
		/// Implicit values count up from INVALID_PIN = 0, so DUPLICATE_PIN is 1, NUM_ERROR_TYPES is
		/// 5 and DUPLICATE_NAME_AND_PIN is 8. Reordering or inserting members changes these
		/// numbers.
		/// </summary>
		public enum Error
		{
			NO_ERROR = -1,
			INVALID_PIN = 0,
			DUPLICATE_PIN,
			INVALID_DESCRIPTION,
			ITEM_NOT_FOUND,
			UNEXPECTED_ERROR,
			NUM_ERROR_TYPES,
			INVALID_NAME,
			DUPLICATE_NAME,
			DUPLICATE_NAME_AND_PIN
		}

		public const int MAX_NAME_LENGTH = 545;
		public const int MAX_PIN_LENGTH = 32;
		public const int MAX_DESCRIPTION_LENGTH = 255;

		private System.Guid m_ID = Guid.Empty;

		/// <summary>
		/// Without an ID the instance would refer to no stored code, so construction goes through
		/// the ID constructor or the static factory methods.
		/// </summary>
		private CustomerChargebackCode()
		{
		}

		internal CustomerChargebackCode(System.Guid ID)
		{
			m_ID = ID;
		}

		/// <summary>
		/// Read-only property
		/// </summary>
		public System.Guid ID
		{
			get { return m_ID; }
		}

		/// <summary>
		/// Retrieves the data of the invoker and returns it as a CustomerChargebackCodeData instance
		/// </summary>
		/// <param name="data">[out] the information of this object as a CustomerChargebackCodeData instance
		/// This parameter is passed as uninitialized.</param>
		public CustomerChargebackCode.Error GetData(out CustomerChargebackCodeData data)  
		{
			CustomerChargebackCode.Error result = Error.NO_ERROR;
			// A new data-access object is built from the current DSN on each call, so a DSN change
			// takes effect on the next call.
			CustomerChargebackCodeDB storedProc = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);

			// The data layer returns null when no row matches m_ID. That case is reported as
			// ITEM_NOT_FOUND, with data left null.
			data = storedProc.GetData(m_ID);
	
			if (data == null)
			{
				result = Error.ITEM_NOT_FOUND;
			}

			return result;
		}

		/// <summary>
		/// This will assign a CustomerChargebackCode to a customer.
		/// </summary>
		/// <param name="user">user we are assigning chargebackcode to</param>
		/// <returns>true on success; false otherwise</returns>
        public bool AssignCustomer(Obrefen.CWW.CWWLib.Objects.Accounting.User user) {
            CustomerChargebackCodeDB storedProc = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);

            return storedProc.AssignCustomer(m_ID, user.UserID);
        }

        /// <summary>
        /// This will unassign a CustomerChargebackCode to a customer.
        /// </summary>
        /// <param name="user">user we are unassigning chargebackcode to</param>
        /// <returns>true on success: false otherwise</returns>
        public bool UnassignCustomer(Obrefen.CWW.CWWLib.Objects.Accounting.User user) {
            CustomerChargebackCodeDB storedProc = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);

            return storedProc.UnassignCustomer(m_ID, user.UserID);
        }

        /// <summary>
        /// This will return whether a CustomerChargebackCode is assigned to a user
        /// </summary>
        /// <param name="user">user we are checking the assignment for</param>
        /// <returns>truth of assignment</returns>
        public bool IsAssignedToCustomer(Obrefen.CWW.CWWLib.Objects.Accounting.User user)
		{
			CustomerChargebackCodeDB storedProc = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);

			return storedProc.IsAssignedToCustomer(m_ID, user.UserID);
		}
		
		/// <summary>
		/// This will return all CustomerChargebackCode's that are assigned to the given user. 
		/// </summary>
		/// <param name="user">user we are querying against to retrieve its chargebackcodes</param>
		/// <returns></returns>
		public static ArrayList GetAllAssignedCustomerChargebackCodes(Obrefen.CWW.CWWLib.Objects.Accounting.User user)
		{
			ArrayList result = new ArrayList();
            // A null user yields an empty list rather than an exception.
            if (user != null) {
                return GetAllAssignedCustomerChargebackCodes(user.UserID);
            }
			return result;
		}

        /// <summary>
		/// This will return all CustomerChargebackCode's that are assigned to the given user. 
		/// </summary>
		public static ArrayList GetAllAssignedCustomerChargebackCodes(Obrefen.DeviceManagement.Entities.UserAccounts.User user)
        {
            // The user is dereferenced without a null check, so it must not be null.
            return GetAllAssignedCustomerChargebackCodes(user.UserID);
        }
		/// <summary>
		/// This method determines whether the user is restricted from entering chargeback codes
		/// </summary>
		/// <param name="networkUserName"></param>
		/// <returns></returns>
		public static bool IsChargebackEntryRestricted(string networkUserName)
		{
			// Fails closed: an empty or null name, an unknown user, or any of the caught
			// exceptions reports the user as restricted. Other exception types propagate to the
			// caller.
			try
			{
				// need to query by network username

				UserBusiness BB = new UserBusiness(GlobalSettings.getInstance());

				Obrefen.CWW.CWWLib.Objects.Accounting.User user = null;
				UserBusiness.ReturnCode userRC = BB.GetByNetworkUserName(networkUserName, out user);

				if (user == null)
				{
					// The accounting-name lookup is skipped for a null or empty name, which is
					// treated as restricted.
					if (!string.IsNullOrEmpty(networkUserName))
                    {
						userRC = BB.GetByAccountingUserName(networkUserName, out user);
                    }
					else
                    {
						return true;
                    }
				}

				if (user == null)
					return true;

				bool isChargebackRestricted = (user != null) ? user.IsChargebackEntryRestricted : true;
				return isChargebackRestricted;

			}
			catch (ArgumentNullException)
			{
				return true;	//it should be safe to assume chargeback is restricted by default
			}
			catch (ArgumentException)
			{
				return true;	//it should be safe to assume chargeback is restricted by default
			}
			catch (InvalidOperationException)
			{
				return true;
			}
			catch (NotSupportedException)
			{
				return true;
			}
			catch (System.MethodAccessException)
			{
				return true;
			}
			catch (System.IO.IOException)
			{
				return true;
			}
		}

		/// <summary>
		/// This method retrieves the username of the user that a given network user name maps to
		/// </summary>
		/// <param name="networkUserName"></param>
		/// <returns></returns>
		public static string GetAccountingUserName(string networkUserName)
		{
			// Every failure returns string.Empty, so callers cannot tell an unknown user from a
			// lookup error.
			try
			{
                // need to query by network username

                UserBusiness BB = new UserBusiness(GlobalSettings.getInstance());

                Obrefen.CWW.CWWLib.Objects.Accounting.User user = null;
                UserBusiness.ReturnCode userRC = BB.GetByNetworkUserName(networkUserName, out user);

                if (user == null)
                {
                    if (!string.IsNullOrEmpty(networkUserName))
                    {
                        userRC = BB.GetByAccountingUserName(networkUserName, out user);
                    }
                    else
                    {
                        return string.Empty;
                    }
                }

                if (user == null) return string.Empty;


				string acctUsername = user.AccountingUserName;
				return acctUsername;
			}
			catch (ArgumentNullException)
			{
				return string.Empty;
			}
			catch (ArgumentException)
			{
				return string.Empty;
			}
			catch (InvalidOperationException)
			{
				return string.Empty;
			}
			catch (NotSupportedException)
			{
				return string.Empty;
			}
			catch (System.MethodAccessException)
			{
				return string.Empty;
			}
			catch (System.IO.IOException)
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// Returns the chargeback codes available to the given network user
		/// </summary>
		/// <param name="networkUserName"></param>
		/// <returns></returns>
		public static List<CustomerChargebackCode> GetAllCustomerChargebackCodes(
			string networkUserName)
		{
			// if the user is not restricted from entering chargeback codes, return all chargeback codes

			GlobalSettings settings = new GlobalSettings();

            // need to query by network username

            UserBusiness BB = new UserBusiness(GlobalSettings.getInstance());

            Obrefen.CWW.CWWLib.Objects.Accounting.User user = null;

            UserBusiness.ReturnCode userRC = BB.GetByNetworkUserName(networkUserName, out user);
            if (user == null) {
                userRC = BB.GetByAccountingUserName(networkUserName, out user);
            }
            // The domain is stripped only when this setting is on and both lookups with the full
            // name found no user.
            if (settings.gs_StripDomainComponent) {
                if (user == null) {
                    ErrorLog.getInstance().logInfo(
                        string.Format("GetAllCustomerChargebackCodes() failed to identify user {0}.  Trying without domain component.", networkUserName), Verbosity.WARNING);
                    // IndexOf returns -1 when there is no backslash, so Substring(0) keeps the
                    // whole name. "DOMAIN\name" becomes "name".
                    String noDomainUserName = networkUserName.Substring(networkUserName.IndexOf('\\') + 1);
                    userRC = BB.GetByNetworkUserName(noDomainUserName, out user);
                    if (user == null) userRC = BB.GetByAccountingUserName(noDomainUserName, out user);
                    if (user == null) ErrorLog.getInstance().logWarning(
                        string.Format("GetAllCustomerChargebackCodes() failed to identify user {0} even without domain component.", networkUserName));
                }
            }

            
            // All codes are returned only when the lookup reported SUCCESSFUL and the user is not
            // restricted. Every other outcome, including an unknown user, falls through to the
            // assigned codes only.
            if (userRC == UserBusiness.ReturnCode.Success && (!user.IsChargebackEntryRestricted))
			{
                return GetAllChargebackCodes();
			}
			else
			{
                // get only the chargeback codes the user is authorized for.
                List<CustomerChargebackCode> result = new List<CustomerChargebackCode>();

                CustomerChargebackCodeDB storedProc = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);

                // Assignments are looked up by the name as given first. The user ID is tried only
                // when that returns nothing and a user was resolved.
                ArrayList ids = storedProc.GetAllAssignedCustomerChargebackCodeIDs(networkUserName);
                if (ids.Count == 0 && user != null) {
                    ids = storedProc.GetAllAssignedCustomerChargebackCodeIDs(
                        user.UserID);
                }

                foreach (System.Guid id in ids)
                {
                    result.Add(new CustomerChargebackCode(id));
                }

                return result;
			}
		}

		/// <summary>
		/// This will return all CustomerChargebackCode's that are assigned to the given user
		/// </summary>
		/// <param name="networkUserName">the user we are querying against</param>
		/// <returns>all CustomerChargebackCode's assigned to this given user</returns>
		public static ArrayList GetAllAssignedCustomerChargebackCodes(
			string networkUserName)
		{
			ArrayList result = new ArrayList();

			CustomerChargebackCodeDB storedProc = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
			ArrayList ids = storedProc.GetAllAssignedCustomerChargebackCodeIDs(networkUserName);
			for (int i = 0; i < ids.Count; ++i)
			{
				result.Add(new CustomerChargebackCode((System.Guid)ids[i]));
			}
			return result;
		}

		public static ArrayList GetAllAssignedCustomerChargebackCodes(
			System.Guid userId)
		{
			ArrayList result = new ArrayList();

			CustomerChargebackCodeDB storedProc = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
			ArrayList ids = storedProc.GetAllAssignedCustomerChargebackCodeIDs(userId);
			for (int i = 0; i < ids.Count; ++i)
			{
				result.Add(new CustomerChargebackCode((System.Guid)ids[i]));
			}
			return result;
		}

		/// <summary>
		/// This will return all CustomerChargebackCodes assigned to a particular customer/
		/// </summary>
		/// <returns></returns>
		public static IDataReader GetAllAssignedCustomerChargebackCodes(bool isConnected)
		{
			ArrayList result = new ArrayList();

			CustomerChargebackCodeDB storedProc = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
			// The returned reader is the caller's to close or dispose.
			return storedProc.GetAllAssignedCustomerChargebackCodes(isConnected);
		}
		/// <summary>
		/// This will retrieve all chargeback codes
		/// </summary>
		/// <returns></returns>
		public static List<CustomerChargebackCode> GetAllChargebackCodes()
		{
			List<CustomerChargebackCode> result = new List<CustomerChargebackCode>();

			CustomerChargebackCodeDB storedProc = new CustomerChargebackCodeDB(GlobalSettings.getInstance().Dsn);
			ArrayList ids = storedProc.GetAllIDs();

			foreach(Guid id in ids)
			{
				result.Add(new CustomerChargebackCode(id));
			}

			return result;
		}
		/// <summary>
		/// Sets this customer chargeback code to the given data
		/// </summary>
		/// <param name="data">the data this customer will be set to.</param>
		/// <returns></returns>
		public CustomerChargebackCode.Error SetData(CustomerChargebackCodeData data)
		{
			// Validation and the returned Error come from the manager, not from this class.
			CustomerChargebackCodeManager pm = CustomerChargebackCodeManager.getInstance();

			return pm.SetData(m_ID, data);
		}

		[Serializable]
		public class CustomerChargebackCodeException : Exception
		{
			private Error m_Type = Error.NO_ERROR;

			/// <summary>
			/// The Error passed in classifies the failure. Type may be changed afterwards through
			/// its setter.
			/// </summary>
			public CustomerChargebackCodeException(Error type)
			{
				m_Type = type;
			}
			public Error Type
			{
				get { return m_Type; }
				set { m_Type = value; }
			}
		}

		public static bool operator ==(CustomerChargebackCode x, CustomerChargebackCode y)
		{
			// If both are null, or both are same instance, return true.
			bool result = false;
			// ReferenceEquals covers both operands being null and both being the same instance.
			if (Object.ReferenceEquals(x, y))
			{
				result = true;
			}
				// Check if only one is null
			else if (((object)x == null) || ((object)y == null))
			{
				result = false;
			}
			else
			{
				// Codes are equal by ID, so separate instances built for the same code compare
				// equal.
				result = x.ID == y.ID;
			}

			return result;
		}

		public override bool Equals(System.Object obj)
		{
			// This instance is never null, so a null obj returns false.
			return (this == (CustomerChargebackCode)obj);
		}

		public override int GetHashCode()
		{
			// The hash comes from ID to stay consistent with the ID-based equality above.
			return ID.GetHashCode();
		}

		public static bool operator !=(CustomerChargebackCode x, CustomerChargebackCode y)
		{
			return !(x == y);
		}
	}
}
