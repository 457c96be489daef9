using System;
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib;
 
namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Process-wide singleton that only opens a fresh CustomerGroupDB on the configured Dsn per
    /// call and keeps no cached group state between calls.
    /// </summary>
    public class CustomerGroupManager
    {
        private static object syncLock = new object();
        private static CustomerGroupManager singleton = null;

        public static CustomerGroupManager getInstance()
        {
            // The lock makes sure concurrent first callers all get the same instance; the read
            // after the lock is fine because the field is never reset.
            lock (syncLock)
            {
                if (singleton == null)
                {
                    singleton = new CustomerGroupManager();
                }
            }
            return singleton;
        }
        private CustomerGroupManager() {}

        public ArrayList GetAll()
        {
            CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
            ArrayList IDs = db.GetAllIDs();
            ArrayList result = new ArrayList();
            // Each ID becomes its own CustomerGroup, so the result keeps the order the IDs were
            // returned in.
            for (int i = 0; i < IDs.Count; i++)
            {
                result.Add(new CustomerGroup((int)IDs[i]));
            }
            return result;
        }
        public List<CustomerGroup> GetTypedAll()
        {
            List<CustomerGroup> groupList = new List<CustomerGroup>();
            CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
            // Disposing the reader in the using block releases the connection even if parsing a
            // row throws.
            using (System.Data.IDataReader dr = db.GetAll())
            {
                while (dr.Read())
                {
                    // The ID goes through ToString and int.Parse, so a column that is not an
                    // integer text value throws FormatException here.
                    CustomerGroup customerGroup = new CustomerGroup(int.Parse(dr["CustomerGroupID"].ToString()));
                    customerGroup.Name = dr["Name"].ToString();
                    groupList.Add(customerGroup);
                }

            }
            return groupList;
        }
        public CustomerGroup Get(string name)
        {
            int id = 0;
            CustomerGroup customerGroup = null;
            CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
            // Returns null rather than throwing when no group has this name.
            if (db.GetID(name, out id))
            {
                customerGroup = new CustomerGroup(id);
            }
            return customerGroup;
        }

        /// <summary>
        /// The GetID result is ignored, so an unknown name comes back as id 0.
        /// </summary>
        public int GetGroupIDByName(string name)
        {
            int id = 0;
            CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
            db.GetID(name, out id);
            return id;
        }

        public string GetGroupNameByID(int id)
        {
            CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
            return db.GetName(id);
        }

        public CustomerGroup GetByID(int id)
        {
            // No existence check; the ID is passed straight to the CustomerGroup constructor.
            return new CustomerGroup(id);
        }

        public bool Exists(string name)
        {
            CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
            return db.Exists(name);
        }

        public CustomerGroup Add(string name)
        {
            CustomerGroupData data = new CustomerGroupData();
            data.Name = name;
            return Add(data);
        }

        /// <summary>
        /// Checks run in order: name length, description length, then duplicate name. A null Name
        /// or Description throws NullReferenceException before any database access.
        /// </summary>
        public CustomerGroup Add(CustomerGroupData data)
        {
            // A valid name has 1 to MAX_NAME_LENGTH characters, so an empty name fails here.
            if (data.Name.Length < 1 || data.Name.Length > CustomerGroup.MAX_NAME_LENGTH)
            {
                string msg = "Name is not valid or exceeds the maximum length of " + CustomerGroup.MAX_NAME_LENGTH + " characters.";
                throw new CustomerGroup.CustomerGroupException(CustomerGroup.Error.INVALID_NAME, msg);
            }
            if (data.Description.Length > CustomerGroup.MAX_DESCRIPTION_LENGTH)
            {
                string msg = "Description exceeds the maximum length of " + CustomerGroup.MAX_DESCRIPTION_LENGTH + " characters.";
                throw new CustomerGroup.CustomerGroupException(CustomerGroup.Error.INVALID_DESCRIPTION, msg);
            }
            CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
            // The existence check and the insert are separate calls, so two callers adding the
            // same name at once can both pass this check.
            if (db.Exists(data.Name))
            {
                string msg = "Name already used by an existing CustomerGroup";
                throw new CustomerGroup.CustomerGroupException(CustomerGroup.Error.DUPLICATE_NAME, msg);
            }
            int id = db.AddCustomerGroup(data);
            return new CustomerGroup(id);
        }

        /// <summary>
        /// Reports failure as an Error value instead of throwing for bad, duplicate or missing
        /// names. Add may still throw, for example on a description that is too long.
        /// </summary>
        public CustomerGroup.Error Copy(string sourceName, string targetName, string lastEditedByUserName)
        {
            CustomerGroup.Error error = CustomerGroup.Error.NO_ERROR;
            CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
            // Checking the target name before looking up the source means an invalid or taken
            // target returns INVALID_NAME or DUPLICATE_NAME even when the source is missing.
            if (targetName.Length < 1 || targetName.Length > CustomerGroup.MAX_NAME_LENGTH)
            {
                error = CustomerGroup.Error.INVALID_NAME;
            }
            else if (db.Exists(targetName))
            {
                error = CustomerGroup.Error.DUPLICATE_NAME;
            }

            if (error == CustomerGroup.Error.NO_ERROR)
            {
                CustomerGroup source = Get(sourceName);
                if (source == null)
                {
                    error = CustomerGroup.Error.ITEM_NOT_FOUND;
                }
                else
                {
                    // The copy takes the source data and changes only Name and LastEditedBy.
                    CustomerGroupData data = source.GetData();
                    data.Name = targetName;
                    data.LastEditedBy = lastEditedByUserName;
                    CustomerGroup target = Add(data);
                    // Assignments are copied after the group is created. If one fails, the new
                    // group stays with only some of the customers.
                    ArrayList customerChargebackIDs = source.GetAssignedCustomerIDs();
                    for (int i = 0; i < customerChargebackIDs.Count; i++)
                    {
                        target.AssignCustomer((Guid)customerChargebackIDs[i]);
                    }
                }
            }
            return error;
        }

        public void Delete(string name)
        {
            CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
            db.Delete(name);
        }
        public void Delete(int id)
        {
            CustomerGroupDB db = new CustomerGroupDB(GlobalSettings.getInstance().Dsn);
            db.Delete(id);
        }
    }    
}
