using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace  Obrefen.CWW.CWWLib
{
	public class CustomerGroup
	{
		private int m_ID = -1;
		private String m_Name = "";

		//preventing default constructor call
		private CustomerGroup()
		{
		}

		internal CustomerGroup(int ID)
		{
			m_ID = ID;
		}
		public static int MAX_NAME_LENGTH = 100;
		public static int MAX_DESCRIPTION_LENGTH = 255;

		#region Exceptions
		public enum Error
		{
			/// <summary>
			/// NO_ERROR is -1 so real errors start at 0, making NUM_ERROR_TYPES equal the count of
			/// real errors (4).
			/// </summary>
			NO_ERROR	= -1,
			INVALID_NAME,
			DUPLICATE_NAME,
			INVALID_DESCRIPTION,
			ITEM_NOT_FOUND, 
			NUM_ERROR_TYPES,
			// the customer group pages' names
			EmptyCustomerGroupName = INVALID_NAME, CustomerGroupAlreadyExists = DUPLICATE_NAME
		}

		[ Serializable ]
		public class CustomerGroupException : Exception
		{
			private Error m_Type = Error.NO_ERROR;

			public CustomerGroupException(Error type)
			{
				m_Type = type;
			}

			public CustomerGroupException(Error type, String message) : base(message)
			{
				m_Type = type;
			}

			public  Error Type
			{
				get{return m_Type;}
				set{m_Type = value;}
			}
		}

		#endregion Exceptions

		#region accessors

		public int ID
		{
			get{return m_ID;}
		}

		public String Name
		{
			get{return m_Name;}
			set{m_Name = value;}
		}
		#endregion accessors

		public CustomerGroupData GetData()
		{
			CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
			return db.GetData(m_ID);
		}

		public bool SetData(CustomerGroupData data)
		{
			// Check name length
			if((data.Name.Length < 1) || (data.Name.Length > MAX_NAME_LENGTH))
			{
				String message = "Name is not valid or exceeds the maximum length of " + MAX_NAME_LENGTH + " characters.";
				throw new CustomerGroupException(CustomerGroup.Error.INVALID_NAME, message);
			}

			// Check description length
			if(data.Description.Length > MAX_DESCRIPTION_LENGTH)
			{
				String message = "Description exceeds the maximum length of " + MAX_DESCRIPTION_LENGTH + " characters.";
				throw new CustomerGroupException(CustomerGroup.Error.INVALID_DESCRIPTION, message);
			}

			// See if the customer group exists
			CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
			if(db.Exists(data.Name))
			{
				// This name could potentially be assigned to this customer group already
				if(this != CustomerGroupManager.getInstance().Get(data.Name))
				{
					String message = "Name already used by an existing CustomerGroup";
					throw new CustomerGroupException(CustomerGroup.Error.DUPLICATE_NAME, message);
				}
			}

			return db.SetData(m_ID, data);
		}

		public StringCollection GetAssignedCustomerNetworkUserNames()
		{
			CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
			var customerNetworkUsernames = db.GetAssignedCustomerNetworkUserNames(m_ID);
            // Add all users for the domain groups associated with this customer group 
            customerNetworkUsernames.AddRange(DomainGroups.GetAssignedDomainGroupUserNames(m_ID).ToArray());

            var noDupCusNetUsernames = new StringCollection();
            // Default string Distinct is case-sensitive, so names differing only in case are both
            // kept.
            noDupCusNetUsernames.AddRange(customerNetworkUsernames.Cast<string>().Distinct().ToArray());

            return noDupCusNetUsernames;
		}

        public StringCollection GetAssignedCustomerNetworkUserNamesNew()
        {
            CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
            var customerNetworkUsernames = db.GetAssignedCustomerNetworkUserNames(m_ID);
            // Add all users for the domain groups associated with this customer group 
            customerNetworkUsernames.AddRange(DomainGroups.GetAssignedDomainGroupUserNamesNew(m_ID).ToArray());

            var noDupCusNetUsernames = new StringCollection();
            noDupCusNetUsernames.AddRange(customerNetworkUsernames.Cast<string>().Distinct().ToArray());

            return noDupCusNetUsernames;
        }
		public ArrayList GetAssignedCustomerIDs()
		{
			CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
			return db.GetAssignedCustomerIDs(m_ID);
		}
        public IList<Guid> GetAssignedDomainGroupIDs()
        {
            CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
            return db.GetAssignedDomainGroupIDs(m_ID);
        }

        public void AssignCustomer(Guid customer_id)
		{
			CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
			db.AssignCustomer(customer_id, m_ID);
		}

        public void AssignDomainGroup(Guid domainGroup_id)
        {
            CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
            db.AssignDomainGroup(domainGroup_id, m_ID);
        }
		public void UnassignCustomer(Guid customer_id)
		{
			CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
			db.UnassignCustomer(customer_id, m_ID);
		}
        public void UnassignDomainGroup(Guid customer_id)
        {
            CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
            db.UnassignDomainGroup(customer_id, m_ID);
        }

        //equality operators
		public static bool operator ==(CustomerGroup x, CustomerGroup y)
		{
			bool result = false;

			// If they're the same object, or both null then retutn true
			if(object.ReferenceEquals(x, y) == true)
			{
				result = true;
			}
			else
			{
				// If either of the objects are a null reference then retutn false
				if(((object)x == null) || ((object)y == null))
				{
					result = false;
				}
				else
				{
					// Equality is by ID alone, so two instances loaded separately for the same
					// group compare equal.
					result = (x.ID == y.ID);
				}
			}

			return result;
		}

		public static bool operator !=(CustomerGroup x, CustomerGroup y)
		{
			return !(x == y);
		}

		public override bool Equals(object obj)
		{
			return (this == (CustomerGroup)obj);
		}

		public override int GetHashCode()
		{
			// Hash is the ID, matching the ID-only equality so equal groups hash alike.
			return this.ID;
		}
	}
}
