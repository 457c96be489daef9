/*
 * Stores and loads user records in SQL Server, along with each user's print-policy plan details,
 * and applies bulk changes to the user table. Most user operations call stored procedures, while
 * the plan details live in the UserPrintPolicyDetails table and are read and written with inline
 * parameterised SQL. Every method opens its own connection from the Dsn inherited from BaseDB, so
 * no connection or transaction is shared between calls. Add and Update first write the user row
 * and then save the plan dictionary through UpdateUserPrintPolicyPlanDetails. Every read goes
 * through CreateUserFromDataReader, which may write a missing UID back with Update and then loads
 * that user's plan details.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Obrefen.GARDETRA.XDM;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for users behind IUserDB; holds no state of its own beyond the connection string
    /// kept by BaseDB.
    /// </summary>
    internal class UserDB : BaseDB, IUserDB
    {

        /// <summary>
        /// Only hands the connection string to BaseDB; no connection is opened until a method runs.
        /// </summary>
        public UserDB(string Dsn) : base(Dsn)
        {
        }

        /// <summary>
        /// Creates a user and returns the new UserID, which is generated here rather than by the
        /// database, then stores the user's print-policy plans under that ID.
        /// </summary>
        public System.Guid Add(User user)
        {
            // The key is chosen on the client so that it can be passed to user_Add as @user_userid
            // and reused for the plan rows once the insert has finished.
            System.Guid user_Id = System.Guid.NewGuid();

            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand("user_Add", cn);

                // UID is sent as it stands, so Guid.Empty is stored if the caller left it unset;
                // CreateUserFromDataReader later replaces an empty UID the first time the row is
                // read.
                cm.Parameters.AddWithValue("@user_UID", user.UID);

                System.Data.SqlClient.SqlParameter sp = new System.Data.SqlClient.SqlParameter("@user_firstname", System.Data.SqlDbType.NVarChar);
				sp.IsNullable = true;
				// Null and empty strings are both stored as SQL NULL, so a FirstName of "" reads
				// back as unassigned rather than as an empty string.
				if (String.IsNullOrEmpty(user.FirstName))
				{
					sp.Value = DBNull.Value;
				}
				else
				{
					sp.Value = user.FirstName;
				}
                cm.Parameters.Add(sp);

                sp = new System.Data.SqlClient.SqlParameter("@user_lastname", System.Data.SqlDbType.NVarChar);
				sp.IsNullable = true;
				if (String.IsNullOrEmpty(user.LastName))
				{
					sp.Value = DBNull.Value;
				}
				else
				{
					sp.Value = user.LastName;
				}
                cm.Parameters.Add(sp);

				sp = new System.Data.SqlClient.SqlParameter("@user_networkusername", System.Data.SqlDbType.NVarChar);
				sp.IsNullable = true;
				if (String.IsNullOrEmpty(user.NetworkUserName))
				{
					sp.Value = DBNull.Value;
				}
				else
				{
					sp.Value = user.NetworkUserName;
				}
                cm.Parameters.Add(sp);

				sp = new System.Data.SqlClient.SqlParameter("@user_accountingusername", System.Data.SqlDbType.NVarChar);
				sp.IsNullable = true;
				if (String.IsNullOrEmpty(user.AccountingUserName))
				{
					sp.Value = DBNull.Value;
				}
				else
				{
					sp.Value = user.AccountingUserName;
				}
                cm.Parameters.Add(sp);

				sp = new System.Data.SqlClient.SqlParameter("@user_email", System.Data.SqlDbType.NVarChar);
				sp.IsNullable = true;
				if (String.IsNullOrEmpty(user.EmailAddress))
				{
					sp.Value = DBNull.Value;
				}
				else
				{
					sp.Value = user.EmailAddress;
				}
                cm.Parameters.Add(sp);

				sp = new System.Data.SqlClient.SqlParameter("@user_filestore", System.Data.SqlDbType.NVarChar);
				sp.IsNullable = true;
				if (String.IsNullOrEmpty(user.FileStore))
				{
					sp.Value = DBNull.Value;
				}
				else
				{
					sp.Value = user.FileStore;
				}
				cm.Parameters.Add(sp);

                // Booleans go in as Bit parameters without a NULL mapping, so these two columns
                // always get a value from the user object.
                sp = new System.Data.SqlClient.SqlParameter("@user_accountenabled", System.Data.SqlDbType.Bit);
                sp.Value = user.AccountEnabled;
                cm.Parameters.Add(sp);

                // The generated key goes last, after the descriptive fields; the parameter names,
                // not their order, bind it to the procedure.
                sp = new System.Data.SqlClient.SqlParameter("@user_userid", System.Data.SqlDbType.UniqueIdentifier);
                sp.Value = user_Id;
                cm.Parameters.Add(sp);

                sp = new System.Data.SqlClient.SqlParameter("@user_IsChargebackEntryRestricted", System.Data.SqlDbType.Bit);
                sp.Value = user.IsChargebackEntryRestricted;
                cm.Parameters.Add(sp);

                cm.CommandTimeout = 30;
                // CommandType must be StoredProcedure, otherwise the text "user_Add" would run as
                // a batch and the parameters would never bind.
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                cm.Connection.Open();
                cm.ExecuteNonQuery();
                cm.Connection.Close();

            }

            // Runs only after the user connection has been disposed and opens connections of its
            // own, so a failure here leaves the user row already inserted. A null or empty
            // dictionary is skipped inside the helper.
            this.UpdateUserPrintPolicyPlanDetails(user_Id, user.UsersPrintPolicyDetails);

            // Returns the generated ID even though the plan rows were written afterwards in
            // separate calls.
            return user_Id;
        }

        /// <summary>
        /// Removes one user through user_Delete; any plan-detail rows are handled, or not, by that
        /// procedure, since nothing here touches UserPrintPolicyDetails.
        /// </summary>
        public void Delete(System.Guid userId)
        {
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand("user_Delete", cn);
                cm.Parameters.Add("@user_userid", userId);
                cm.CommandTimeout = 30;
                cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.Connection.Open();
                cm.ExecuteNonQuery();
				cm.Connection.Close();

            }
        }

        /// <summary>
        /// Rewrites every stored field of an existing user, keyed by user.UserID, and then saves
        /// the print-policy plans if the user carries any.
        /// </summary>
        public void Update(User user)
        {
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand("user_Update", cn);
                // Unlike Add, the existing UserID is sent rather than a new one, and UID is
                // included so that a UID derived in CreateUserFromDataReader can be persisted.
                cm.Parameters.Add("@user_userid", user.UserID);

                cm.Parameters.Add("@user_UID", user.UID);

                System.Data.SqlClient.SqlParameter sp = new System.Data.SqlClient.SqlParameter("@user_firstname", System.Data.SqlDbType.NVarChar);
				sp.IsNullable = true;
				// Uses the same empty-to-NULL mapping as Add, so a blank field passed here clears
				// the stored value instead of leaving it unchanged.
				if (String.IsNullOrEmpty(user.FirstName))
				{
					sp.Value = DBNull.Value;
				}
				else
				{
					sp.Value = user.FirstName;
				}
                cm.Parameters.Add(sp);

                sp = new System.Data.SqlClient.SqlParameter("@user_lastname", System.Data.SqlDbType.NVarChar);
				sp.IsNullable = true;
				if (String.IsNullOrEmpty(user.LastName))
				{
					sp.Value = DBNull.Value;
				}
				else
				{
					sp.Value = user.LastName;
				}
                cm.Parameters.Add(sp);

				sp = new System.Data.SqlClient.SqlParameter("@user_networkusername", System.Data.SqlDbType.NVarChar);
				sp.IsNullable = true;
				if (String.IsNullOrEmpty(user.NetworkUserName))
				{
					sp.Value = DBNull.Value;
				}
				else
				{
					sp.Value = user.NetworkUserName;
				}
                cm.Parameters.Add(sp);

				sp = new System.Data.SqlClient.SqlParameter("@user_accountingusername", System.Data.SqlDbType.NVarChar);
				sp.IsNullable = true;
				if (String.IsNullOrEmpty(user.AccountingUserName))
				{
					sp.Value = DBNull.Value;
				}
				else
				{
					sp.Value = user.AccountingUserName;
				}
                cm.Parameters.Add(sp);

				sp = new System.Data.SqlClient.SqlParameter("@user_email", System.Data.SqlDbType.NVarChar);
				sp.IsNullable = true;
				if (String.IsNullOrEmpty(user.EmailAddress))
				{
					sp.Value = DBNull.Value;
				}
				else
				{
					sp.Value = user.EmailAddress;
				}
                cm.Parameters.Add(sp);

				sp = new System.Data.SqlClient.SqlParameter("@user_filestore", System.Data.SqlDbType.NVarChar);
				sp.IsNullable = true;
				if (String.IsNullOrEmpty(user.FileStore))
				{
					sp.Value = DBNull.Value;
				}
				else
				{
					sp.Value = user.FileStore;
				}
				cm.Parameters.Add(sp);

                sp = new System.Data.SqlClient.SqlParameter("@user_accountenabled", System.Data.SqlDbType.Bit);
                sp.Value = user.AccountEnabled;
                cm.Parameters.Add(sp);

                sp = new System.Data.SqlClient.SqlParameter("@user_IsChargebackEntryRestricted", System.Data.SqlDbType.Bit);
                sp.Value = user.IsChargebackEntryRestricted;
                cm.Parameters.Add(sp);

                cm.CommandTimeout = 30;
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                cm.Connection.Open();
                cm.ExecuteNonQuery();
                cm.Connection.Close();

            }
            // Plan details are only saved when the dictionary exists; existing plan rows are never
            // deleted, only updated or inserted.
            if (user.UsersPrintPolicyDetails != null)
            {
                this.UpdateUserPrintPolicyPlanDetails(user.UserID, user.UsersPrintPolicyDetails);
            }
        }

        /// <summary>
        /// Returns every user as a weakly typed ArrayList of User objects, in the order the
        /// procedure returns them; the list is empty when there are no rows.
        /// </summary>
        public ArrayList Enumerate()
        {
            ArrayList userlist = new ArrayList();

            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand("user_Enumerate", cn);
                cm.CommandTimeout = 30;
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                cm.Connection.Open();
                // CloseConnection ties the connection's lifetime to the reader, so disposing the
                // reader also closes the connection.
                using (IDataReader sqlReader = cm.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    while (sqlReader.Read())
                    {
                        // Each row can start further database work: a plan-details query for every
                        // user with a non-empty ID, and a call to Update for any row whose UID is
                        // NULL or empty. These calls use their own connections while this reader
                        // is still open.
                        User user = CreateUserFromDataReader(sqlReader);
                        userlist.Add(user);
                    }
                }

            }
            return userlist;
        }

        /// <summary>
        /// Works like Enumerate but reads user_GetEnabledUsers, so the selection of users is
        /// decided by that procedure.
        /// </summary>
        public ArrayList GetEnabledUsers()
        {
            ArrayList userlist = new ArrayList();

            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand("user_GetEnabledUsers", cn);
                cm.CommandTimeout = 30;
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                cm.Connection.Open();
                using (IDataReader sqlReader = cm.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    while (sqlReader.Read())
                    {
                        User user = CreateUserFromDataReader(sqlReader);
                        userlist.Add(user);
                    }
                }

            }
            return userlist;
        }
        /// <summary>
        /// Loads one user by ID. When no row matches, the result is a freshly constructed User
        /// rather than null, so callers have to check its fields to tell a miss from a hit.
        /// </summary>
        public User Get(System.Guid userId)
        {
            User user = new User();

            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand("user_Get", cn);
                cm.CommandTimeout = 30;
                cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.Parameters.Add("@user_userid", userId);
                cm.Connection.Open();
                using (IDataReader sqlReader = cm.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    // Only the first row is read; if the procedure returned more than one, the
                    // extra rows would be ignored.
                    if (sqlReader.Read())
                    {
                        user = CreateUserFromDataReader(sqlReader);
                    }
                }

            }
            return user;
        }

        /// <summary>
        /// Looks a user up by both names through user_GetByFirstNameAndLastName; if several users
        /// share the names only the first row returned is used, and a miss gives a blank User.
        /// </summary>
        public User GetByFirstNameAndLastName(string firstName, string lastName)
        {
            User user = new User();

            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand("user_GetByFirstNameAndLastName", cn);
                cm.CommandTimeout = 30;
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                // Names are passed as given, with no empty-to-NULL mapping, unlike in Add and
                // Update.
                cm.Parameters.Add("@user_firstname", firstName);
                cm.Parameters.Add("@user_lastname", lastName);
                cm.Connection.Open();
                using (IDataReader sqlReader = cm.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    if (sqlReader.Read())
                    {
                        user = CreateUserFromDataReader(sqlReader);
                    }
                }

            }
            return user;
        }


        /// <summary>
        /// Finds a user by network login; like Get, it returns a blank User when nothing matches.
        /// </summary>
        public User GetByNetworkUserName(string networkUserName)
        {
            User user = new User();

            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand("user_GetByNetworkUserName", cn);
                cm.CommandTimeout = 30;
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                cm.Parameters.Add("@user_networkusername", networkUserName);
                cm.Connection.Open();
                using (IDataReader sqlReader = cm.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    if (sqlReader.Read())
                    {
                        user = CreateUserFromDataReader(sqlReader);
                    }
                }
               
            }
            return user;
        }

    
        /// <summary>
        /// Finds a user by accounting login; it has the same first-row-only and blank-User-on-miss
        /// behaviour as the other lookups.
        /// </summary>
        public User GetByAccountingUserName(string accountingUserName)
        {
            User user = new User();

            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
            {
                System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand("user_GetByAccountingUserName", cn);
                cm.CommandTimeout = 30;
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                cm.Parameters.Add("@user_accountingusername", accountingUserName);
                cm.Connection.Open();
                using (IDataReader sqlReader = cm.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    if (sqlReader.Read())
                    {
                        user = CreateUserFromDataReader(sqlReader);
                    }
                }

            }
            return user;
        }

        /// <summary>
        /// Builds a User from the current reader row. Each column is assigned only when it is not
        /// NULL and ValidateDatabaseValue succeeds; otherwise the User keeps whatever its
        /// constructor set. The method can also write the row back with Update and load plan
        /// details, so it is more than a plain mapping.
        /// </summary>
        private User CreateUserFromDataReader(IDataReader sqlReader)
        {
            User user = new User();
            int fieldPos = sqlReader.GetOrdinal("UserID");
            Guid tmpGuid;

            // UserID is read through its string form, and UserID is left at its default if the
            // check fails.
            if (MimeZo.SecurityProvider.SecurityCommonDb.ValidateDatabaseValue(out tmpGuid, sqlReader["UserID"].ToString() ))
            {
                user.UserID = tmpGuid;
            }

            // A NULL UID is normalised to Guid.Empty, and that value triggers the UID repair
            // further down.
            if (sqlReader["UID"] == System.DBNull.Value)
            {
                user.UID = System.Guid.Empty;
            }
            else
            {
                if (MimeZo.SecurityProvider.SecurityCommonDb.ValidateDatabaseValue(out tmpGuid, sqlReader["UID"].ToString()))
                {
                    user.UID = tmpGuid;
                }
            }

			String tmpStr;

			// For first and last name a NULL leaves the property at its default, while the later
			// string columns are set to null explicitly; the result is the same only if User
			// defaults these to null.
			if (sqlReader["firstname"] != System.DBNull.Value)
			{
				if (MimeZo.SecurityProvider.SecurityCommonDb.ValidateDatabaseValue(out tmpStr, sqlReader["firstname"]))
				{
					user.FirstName = tmpStr;
				}
			}

			if (sqlReader["lastname"] != System.DBNull.Value)
			{
				if (MimeZo.SecurityProvider.SecurityCommonDb.ValidateDatabaseValue(out tmpStr, sqlReader["lastname"]))
				{
					user.LastName = tmpStr;
				}
			}

            if (sqlReader["networkusername"] == System.DBNull.Value)
            {
                user.NetworkUserName = null;
            }
            else
            {
				if (MimeZo.SecurityProvider.SecurityCommonDb.ValidateDatabaseValue(out tmpStr, sqlReader["networkusername"]))
                {
                    user.NetworkUserName = tmpStr;
                }
            }


            if (sqlReader["accountingusername"] == System.DBNull.Value)
            {
                user.AccountingUserName = null;
            }
            else
            {
				if (MimeZo.SecurityProvider.SecurityCommonDb.ValidateDatabaseValue(out tmpStr, sqlReader["accountingusername"]))
				{
					user.AccountingUserName = tmpStr;
				}
            }


            if (sqlReader["Email"] == System.DBNull.Value)
            {
                user.EmailAddress = null;
            }
            else
            {
				if (MimeZo.SecurityProvider.SecurityCommonDb.ValidateDatabaseValue(out tmpStr, sqlReader["Email"]))
                {
                    user.EmailAddress = tmpStr;
                }
			}


			if (sqlReader["filestore"] == System.DBNull.Value)
			{
				user.FileStore = null;
			}
			else
			{
				if (MimeZo.SecurityProvider.SecurityCommonDb.ValidateDatabaseValue(out tmpStr, sqlReader["filestore"]))
				{
					user.FileStore = tmpStr;
				}
			}


            // The two bit columns are read back through their string form; a NULL isenabled leaves
            // AccountEnabled at its default, but a NULL IsChargebackEntryRestricted forces it to
            // false.
            bool chkFlag;
            if (sqlReader["isenabled"] != System.DBNull.Value)
            {
                if (MimeZo.SecurityProvider.SecurityCommonDb.ValidateDatabaseValue(out chkFlag, sqlReader["isenabled"].ToString()))
                {
                    user.AccountEnabled = chkFlag;
                }

            }
            if (sqlReader["IsChargebackEntryRestricted"] == System.DBNull.Value)
            {
                user.IsChargebackEntryRestricted = false;
            }
            else
            {
                if (MimeZo.SecurityProvider.SecurityCommonDb.ValidateDatabaseValue(out chkFlag, sqlReader["IsChargebackEntryRestricted"].ToString()))
                {
                    user.IsChargebackEntryRestricted = chkFlag;
                }
            }

            // A user read with no UID is given one and saved at once. If a network user name
            // exists, the UID is derived from it with CustomersUtil.CreateCustomerGuid, so the
            // same name always maps the same way; otherwise a random GUID is used.
            if (user.UID.Equals(System.Guid.Empty))
            {
                if (!string.IsNullOrEmpty(user.NetworkUserName))
                {
                    user.UID = CustomersUtil.CreateCustomerGuid(user.NetworkUserName);
                }
                else
                {
                    user.UID = System.Guid.NewGuid();
                }
                // Writes the repaired UID back, so the repair happens once per user. Update also
                // writes every other field, including the empty-to-NULL mapping for strings.
                this.Update(user);
            }


            // Plan details are only queried for a real ID; a row whose UserID failed to parse gets
            // no dictionary assigned here.
            if (!user.UserID.Equals(System.Guid.Empty))
            {
                user.UsersPrintPolicyDetails = GetUserPrintPolicyDetailsByUserID(user.UserID);
            }
            return user;
        }


        /// <summary>
        /// Returns the user's plan rows keyed by PrintPolicyPlanID; the dictionary is empty, never
        /// null, when the user has no rows.
        /// </summary>
        private Dictionary<int, UserPrintPolicyDetails> GetUserPrintPolicyDetailsByUserID(Guid userID)
        {
            Dictionary<int, UserPrintPolicyDetails> Details = new Dictionary<int, UserPrintPolicyDetails>();
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
            {
                SqlCommand cm = new SqlCommand("select * from [UserPrintPolicyDetails] where  UserID = @UserID", cn);
                cm.CommandType = CommandType.Text;
                cm.Parameters.Add(new SqlParameter("@UserID", userID));
                cn.Open();
                // No CloseConnection is used here; the using block on the connection closes it
                // after the reader is disposed.
                using (IDataReader sqlReader = cm.ExecuteReader())
                {
                    while (sqlReader.Read())
                    {
                        int planPositionID = sqlReader.GetOrdinal("PrintPolicyPlanID");
                        int currentSuppressedCountPositionID = sqlReader.GetOrdinal("CurrentSuppressedCount");
                        int printPolicyPlanID;
                        // A NULL plan ID is stored under the key -1.
                        // UpdateUserPrintPolicyPlanDetails skips negative keys, so such an entry
                        // survives a load-and-save round trip without being written back.
                        if (sqlReader.IsDBNull(planPositionID))
                        {
                            printPolicyPlanID = -1;
                        }
                        else
                        {
                            printPolicyPlanID = sqlReader.GetInt32(planPositionID);
                        }
                        int currentSuppressedCount;
                        // A NULL count also becomes -1, so -1 stands for "no value" in both fields
                        // of UserPrintPolicyDetails.
                        if (sqlReader.IsDBNull(currentSuppressedCountPositionID))
                        {
                            currentSuppressedCount = -1;
                        }
                        else
                        {
                            currentSuppressedCount = sqlReader.GetInt32(currentSuppressedCountPositionID);
                        }
                        UserPrintPolicyDetails plan = new UserPrintPolicyDetails(printPolicyPlanID, currentSuppressedCount);
                        // If two rows share a plan ID, the later row overwrites the earlier one
                        // and the dictionary keeps one entry per plan. With two NULL plan IDs, for
                        // example, only the last row remains under key -1.
                        if (!Details.ContainsKey(printPolicyPlanID))
                        {
                            Details.Add(printPolicyPlanID, plan);
                        }
                        else
                        {
                            Details[printPolicyPlanID] = plan;
                        }
                    }
                }

            }
            return Details;
        }

        /// <summary>
        /// Reports whether a plan row already exists for this user and plan; the loop only sets the
        /// flag, so the result is true as soon as at least one row matches.
        /// </summary>
        private bool GetUserDetailsBy(System.Guid userID, int PrintPolicyPlanID)
        {
            bool result = false;
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
            {
                SqlCommand cm = new SqlCommand("select * from [UserPrintPolicyDetails] where  UserID = @UserID and PrintPolicyPlanID=@PrintPolicyPlanID", cn);
                cm.CommandType = CommandType.Text;
                cm.Parameters.Add(new SqlParameter("@UserID", userID));
                cm.Parameters.Add(new SqlParameter("@PrintPolicyPlanID", PrintPolicyPlanID));
                cn.Open();
                using (IDataReader sqlReader = cm.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    while (sqlReader.Read())
                    {
                        result = true;
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Changes only CurrentSuppressedCount of an existing plan row; if no row matches, nothing
        /// changes and no error is raised.
        /// </summary>
        private void UpdateUserPlanDetails(System.Guid userID, UserPrintPolicyDetails details)
        {
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
            {
                SqlCommand cm = new SqlCommand("update [UserPrintPolicyDetails] set CurrentSuppressedCount=@CurrentSuppressedCount where  UserID = @UserID and PrintPolicyPlanID=@PrintPolicyPlanID", cn);
                cm.CommandType = CommandType.Text;
                cm.Parameters.Add(new SqlParameter("@UserID", userID));
                // The plan ID is taken from the details object, not from the dictionary key used
                // for the existence check, so the two must agree for the update to hit the row
                // that was checked.
                cm.Parameters.Add(new SqlParameter("@PrintPolicyPlanID", details.PrintPolicyPlanID));
                cm.Parameters.Add(new SqlParameter("@CurrentSuppressedCount", details.CurrentSuppressedCount));
                cn.Open();
                cm.ExecuteNonQuery();
                cn.Close();

            }
                   }
        
        /// <summary>
        /// Adds a new plan row for the user; the caller checks first with GetUserDetailsBy so that
        /// a second row for the same plan is not inserted.
        /// </summary>
        private void InsertUserPlanDetails(System.Guid userID, UserPrintPolicyDetails details)
        {
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
            {
                SqlCommand cm = new SqlCommand("Insert into [UserPrintPolicyDetails] (CurrentSuppressedCount,  UserID, PrintPolicyPlanID) values (@CurrentSuppressedCount, @UserID, @PrintPolicyPlanID)", cn);
                cm.CommandType = CommandType.Text;
                cm.Parameters.Add(new SqlParameter("@UserID", userID));
                cm.Parameters.Add(new SqlParameter("@PrintPolicyPlanID", details.PrintPolicyPlanID));
                cm.Parameters.Add(new SqlParameter("@CurrentSuppressedCount", details.CurrentSuppressedCount));
                cn.Open();
                cm.ExecuteNonQuery();
                cn.Close();

            }
        }


        /// <summary>
        /// Saves each plan as an update or an insert, depending on whether a row for that user and
        /// plan exists. Nothing happens for an empty user ID or a null or empty dictionary.
        /// </summary>
        private void UpdateUserPrintPolicyPlanDetails(System.Guid userID, Dictionary<int , UserPrintPolicyDetails> planDetails)
        {
            if (!userID.Equals(System.Guid.Empty) && planDetails != null && planDetails.Count > 0)
            {
                foreach (KeyValuePair<int, UserPrintPolicyDetails> kvp in planDetails)
                {
                    // Negative keys, including -1 from a NULL plan ID, are skipped.
                    if (kvp.Key >= 0)
                    {
                        // Every plan costs one existence query plus one write, each on its own
                        // connection and without a transaction, so a concurrent writer could still
                        // insert between the check and the insert.
                        if (this.GetUserDetailsBy(userID, kvp.Key))
                        {
                            this.UpdateUserPlanDetails(userID, kvp.Value);
                        }
                        else
                        {
                            this.InsertUserPlanDetails(userID, kvp.Value);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns every distinct UserID as a string, with no other user data and without going
        /// through CreateUserFromDataReader, so no UID repair or plan loading happens here.
        /// </summary>
        public List<string> GetAllUsers()
        {
            List<string> UserArray = new List<string>();
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
            {
                // NOLOCK reads without taking shared locks, so the list can include rows from
                // uncommitted transactions.
                SqlCommand cm = new SqlCommand("select distinct UserID from [user] with (nolock)", cn);
                cm.CommandType = CommandType.Text;
                cm.Connection.Open();
                using (IDataReader sqlReader = cm.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    while (sqlReader.Read())
                    {
                        UserArray.Add(sqlReader[0].ToString());
                    }
                }

            }
            return UserArray;
        }

        /// <summary>
        /// Passes the caller's filter text to user_Delete_All; how that text is applied is up to
        /// the procedure.
        /// </summary>
        public void DeleteAll(string whereClause)
        {
            try
            {
                using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
                {
                    SqlCommand cm = new SqlCommand("user_Delete_All", cn);
                    cm.Parameters.Add("@WhereClause", whereClause);
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.Connection.Open();
                    cm.ExecuteNonQuery();
                    cm.Connection.Close();
                }
            }
            catch (SqlException ex)
            {
                try
                {
                    // The entry is written with ex.Source as the event source and the Information
                    // level, not Error.
                    EventLog.WriteEntry(ex.Source, ex.Message, System.Diagnostics.EventLogEntryType.Information);
                }
                catch (System.Security.SecurityException)
                {
                    System.Diagnostics.Trace.TraceError(ex.Message);
                }
            }
           
        }
        /// <summary>
        /// Applies three flags to every user matching the filter. Each value is paired with a
        /// Modified flag (the M arguments) that is sent to the procedure alongside it.
        /// </summary>
        public void SetAvailabilityForUsers(string whereClause, bool isEnabled, bool isMPrintenabled, bool userChallengeNonEipEnabled, bool isEnabledM, bool isMPrintenabledM, bool userChallengeNonEipEnabledM)
        {
            try
            {
                using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
                {
                    SqlCommand cm = new SqlCommand("user_SetAvailabilityMultiple", cn);
                    cm.Parameters.Add("@WhereClause", whereClause);
                    // Parameters are added by name and value, so the bool values are inferred as
                    // Bit.
                    cm.Parameters.Add("@IsEnabled", isEnabled);
                    cm.Parameters.Add("@IsMPEnabled", isMPrintenabled);
                    cm.Parameters.Add("@UserChallNonEIP", userChallengeNonEipEnabled);
                    cm.Parameters.Add("@IsEnabledModified", isEnabledM);
                    cm.Parameters.Add("@IsMPEnabledModified", isMPrintenabledM);
                    cm.Parameters.Add("@UserChallNonEIPModified", userChallengeNonEipEnabledM);
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.Connection.Open();
                    cm.ExecuteNonQuery();
                    cm.Connection.Close();
                }
            }
            catch (SqlException ex)
            {
                try
                {
                    EventLog.WriteEntry(ex.Source, ex.Message, System.Diagnostics.EventLogEntryType.Information);
                }
                catch (System.Security.SecurityException)
                {
                    System.Diagnostics.Trace.TraceError(ex.Message);
                }
            }
            }


        /// <summary>
        /// Sets quota limits for every user matching the filter. Each of the three amounts has its
        /// own Specified flag, and useQuotaSpecified is sent on its own as a fourth flag with no
        /// matching value.
        /// </summary>
        public void SetQuotaAllocation(string whereClause, int totalImpression, int colorImpression, decimal budget, bool totalImpressionsSpecified, bool colorImpressionsSpecified, bool budgetSpecified, bool useQuotaSpecified)
        {
            try
            {
                using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
                {
                    SqlCommand cm = new SqlCommand("user_SetAvailabilityQuotaAllocation", cn);
                    cm.Parameters.Add("@WhereClause", whereClause);
                    cm.Parameters.Add("@TotalImpressions", totalImpression);
                    cm.Parameters.Add("@ColorImpressions", colorImpression);
                    // budget is a decimal, so it goes in as a Decimal parameter inferred from its
                    // value.
                    cm.Parameters.Add("@Budget", budget);
                    cm.Parameters.Add("@TotalImpressionsSpecified", totalImpressionsSpecified);
                    cm.Parameters.Add("@ColorImpressionsSpecified", colorImpressionsSpecified);
                    cm.Parameters.Add("@BudgetSpecified", budgetSpecified);
                    cm.Parameters.Add("@UseQuotaSpecified", useQuotaSpecified);
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.Connection.Open();
                    cm.ExecuteNonQuery();
                    cm.Connection.Close();
                }
            }
            catch (SqlException ex)
            {
                try
                {
                    EventLog.WriteEntry(ex.Source, ex.Message, System.Diagnostics.EventLogEntryType.Information);
                }
                catch (System.Security.SecurityException)
                {
                    System.Diagnostics.Trace.TraceError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Sets the current quota amounts for every user matching the filter. There are no
        /// Specified flags, so all three values are always sent.
        /// </summary>
        public void SetCurrentQuota(string whereClause, int totalImpression, int colorImpression, decimal budget)
        {
            try
            {
                using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(Dsn))
                {
                    SqlCommand cm = new SqlCommand("user_SetAvailabilityCurrentQuota", cn);
                    cm.Parameters.Add("@WhereClause", whereClause);
                    cm.Parameters.Add("@TotalImpressions", totalImpression);
                    cm.Parameters.Add("@ColorImpressions", colorImpression);
                    cm.Parameters.Add("@Budget", budget);
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.Connection.Open();
                    cm.ExecuteNonQuery();
                    cm.Connection.Close();
                }
            }
            catch (SqlException ex)
            {
                try
                {
                    EventLog.WriteEntry(ex.Source, ex.Message, System.Diagnostics.EventLogEntryType.Information);
                }
                catch (System.Security.SecurityException)
                {
                    System.Diagnostics.Trace.TraceError(ex.Message);
                }
            }
        }
    }
}
