/*
 * Maps customer groups, their assigned customers and domain groups, and the mobile-print setting
 * onto SQL Server stored procedures, plus one inline query. Each call works only from the shared
 * Dsn string and opens a fresh connection, so nothing is cached and no call order is required.
 * GetName reads through GetData. SetMobilePrintEnabled updates the group, then
 * SetMobilePrintForDomainUsers finds its domain names and calls MarkDomainUserByDomainName for
 * each dotted name. Most methods let errors propagate, while six log the exception types they list
 * and return normally.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Obrefen.DotNetServiced;
using System.IO;
using System.Configuration;
using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Customer group data access. Each method opens its own connection and closes it in a finally
    /// block, so no connection outlives a call except the reader returned by GetAll.
    /// </summary>
    class CustomerGroupDB : BaseDB, ICustomerGroupDB
    {
        /// <summary>
        /// The connection string goes to BaseDB and nothing else happens here; every method below
        /// builds its connection from the Dsn member, so one instance can serve any number of
        /// calls.
        /// </summary>
        public CustomerGroupDB(string Dsn) : base(Dsn)
        {
        }
        #region ICustomerGroupDB Members

        public ArrayList GetAllIDs()
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("CustomerGroup_GetAllIDs", conn);
            // Lookups in the first part of the class use a 30-second timeout; the writes and
            // assignment calls further down use 90, and the mobile-print methods set none, so the
            // SqlCommand default of 30 applies.
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            // Created before the try, so a procedure that returns no rows yields an empty list
            // rather than null.
            ArrayList arrIDs = new ArrayList();
            try
            {
                // The first column of every row is added as returned, so element types follow the
                // stored procedure's column type.
                using (SqlDataReader drIDs = cmd.ExecuteReader())
                    while (drIDs.Read())
                        arrIDs.Add(drIDs[0]);
            }
            finally
            {
                cmd.Connection.Close();
            }
            return arrIDs;
        }

        public IDataReader GetAll()
        {
            // The adapter only holds SelectCommand; nothing is filled, and the command is run
            // directly as a reader.
            SqlDataAdapter cmd = new SqlDataAdapter();
            cmd.SelectCommand = new SqlCommand();
            cmd.SelectCommand.CommandType = CommandType.StoredProcedure;
            cmd.SelectCommand.CommandText = "CustomerGroup_GetAll";
            cmd.SelectCommand.Connection = new SqlConnection(Dsn);
            // The connection is opened here and is not closed by this method; it stays open until
            // the returned reader is closed.
            cmd.SelectCommand.Connection.Open();
            // CloseConnection ties the connection's lifetime to the reader, so the caller must
            // close or dispose the returned reader to release it.
            return cmd.SelectCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Returns true and the first matching ID when the name is found; otherwise returns false
        /// with Id set to -1. Only the first row is used.
        /// </summary>
        public bool GetID(string Name, out int Id)
        {
            // Stays false unless a row is read, so the return value and Id always agree: true with
            // the row's ID, or false with -1.
            bool retVal = false;
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd     = new SqlCommand("CustomerGroup_GetIDByName", conn);
            cmd.CommandTimeout = 30;
            cmd.CommandType    = CommandType.StoredProcedure;
            // The name is sent exactly as given, with no trimming or case change, so how names
            // match is decided entirely by the procedure.
            cmd.Parameters.Add("@Name", Name);
            cmd.Connection.Open();
            try
            {
               using (SqlDataReader drIDs = cmd.ExecuteReader())
               {
                   if (drIDs.Read())
                   {
                       // The direct cast requires the first column to be a non-null int; any other
                       // type throws InvalidCastException.
                       Id = (int) drIDs[0];
                       retVal = true;
                   }
                   else
                   {
                       // C# requires an out parameter to be assigned on every path before the
                       // method returns, so the not-found branch must set a value as well.
                       Id = -1;
                   }

                   drIDs.Read();
               }
            }
            finally
            {
                cmd.Connection.Close();
            }
            return retVal;
        }
        /// <summary>
        /// Returns null when no group has this ID. Name, Description, LastEditedBy and
        /// DateLastEdited must be non-null in the row, or the typed getters throw.
        /// </summary>
        public CustomerGroupData GetData(int ID)
        {
            // Stays null unless the procedure returns a row; GetName relies on this null to detect
            // a missing group.
            CustomerGroupData data = null;
            SqlDataReader reader = null;
            try
            {
                // ID is an int variable, so this binds to the (string, object) constructor; a
                // literal 0 written here would bind to the SqlDbType overload instead and set no
                // value.
                SqlParameter param = new SqlParameter("@ID", ID);
                reader = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "CustomerGroup_GetByID", new SqlParameter[] { param });
                if (reader.Read())
                {
                    data = new CustomerGroupData();
                    // Columns are found by name through GetOrdinal, so the procedure may return
                    // them in any order, but each name must be present or GetOrdinal throws
                    // IndexOutOfRangeException.
                    data.Name = reader.GetString(reader.GetOrdinal("Name"));
                    data.Description = reader.GetString(reader.GetOrdinal("Description"));
                    data.LastEditedBy = reader.GetString(reader.GetOrdinal("LastEditedBy"));
                    data.DateLastEdited = reader.GetDateTime(reader.GetOrdinal("DateLastEdited"));
                    // A NULL Mobileprintenabled column is read as disabled.
                    if (reader["Mobileprintenabled"] != DBNull.Value)
                        data.MobilePrintEnabled = reader.GetBoolean(reader.GetOrdinal("Mobileprintenabled"));
                    else
                        data.MobilePrintEnabled = false;
                }
                reader.Read();
            }
            finally
            {
                // reader is still null when SqlHelper.ExecuteReader throws before returning, so
                // Close is only called on a reader that was actually obtained.
                if (!(reader == null))
                    reader.Close();
            }
            return data;
        }
        /// <summary>
        /// Stamps the edit time on the passed object before sending it, so the caller's instance is
        /// changed even if the update fails.
        /// </summary>
        public bool SetData(int ID, CustomerGroupData data)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd     = new SqlCommand("CustomerGroup_SetData", conn);
            // Runs before the parameters are built so that @DateLastEdited carries the fresh
            // timestamp rather than the one loaded earlier.
            data.UpdateLastEditedDateTime();
            cmd.Parameters.Add("@ID", ID);
            // Wrapping values in SqlString, SqlDateTime and SqlBoolean lets the provider infer the
            // SQL parameter type from the Sql* type of each value.
            cmd.Parameters.Add("@Name", (SqlString)data.Name);
            cmd.Parameters.Add("@Description", data.Description);
            cmd.Parameters.Add("@LastEditedBy", (SqlString)data.LastEditedBy);
            // A DateTime outside the SqlDateTime range makes this conversion throw, before any
            // connection is opened.
            cmd.Parameters.Add("@DateLastEdited", (SqlDateTime)data.DateLastEdited);
            cmd.Parameters.Add("@Mobileprintenabled", (SqlBoolean)data.MobilePrintEnabled);
            cmd.CommandTimeout = 90;
            cmd.CommandType    = CommandType.StoredProcedure;
            cmd.Connection.Open();
            int RowsEffected = 0;
            try {
                // The count reflects the procedure's own row messages; if the procedure turns on
                // SET NOCOUNT, ExecuteNonQuery returns -1 and this method reports false even when
                // the update worked.
                RowsEffected     = cmd.ExecuteNonQuery();
            } finally {
                cmd.Connection.Close();
            }
            // Success means exactly one row reported as affected; zero or several rows both return
            // false.
            return (RowsEffected == 1);
        }
        /// <summary>
        /// Returns null when the group does not exist.
        /// </summary>
        public string GetName(int ID)
        {
            string retVal = null;
            // Reuses GetData, so it costs a full row read and throws under the same conditions,
            // for example when Description is NULL in the row.
            CustomerGroupData data = GetData(ID);
            if (data != null)
                retVal = data.Name;
            return retVal;
        }
        public int AddCustomerGroup(CustomerGroupData data)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd     = new SqlCommand("CustomerGroup_AddCustomerGroup", conn);
            // As in SetData, the timestamp is set on the caller's object before it is read into
            // @DateLastEdited.
            data.UpdateLastEditedDateTime();
            cmd.Parameters.Add("@Name",          (SqlString)data.Name);
            cmd.Parameters.Add("@Description",   (SqlString)data.Description);
            cmd.Parameters.Add("@LastEditedBy",  (SqlString)data.LastEditedBy);
            cmd.Parameters.Add("@DateLastEdited",(SqlDateTime)data.DateLastEdited);
            cmd.Parameters.Add("@Mobileprintenabled", (SqlBoolean)data.MobilePrintEnabled);
            // @ID is an output parameter; SqlClient copies its value into param.Value when
            // ExecuteNonQuery completes, so it can still be read after the connection is closed.
            SqlParameter param = new SqlParameter();
            param.Direction    = ParameterDirection.Output;
            param.ParameterName = "@ID";
            param.SqlDbType    = SqlDbType.Int;
            param.Size         = 5;
            cmd.Parameters.Add(param);
            cmd.CommandTimeout = 90;
            cmd.CommandType    = CommandType.StoredProcedure;
            cmd.Connection.Open();
            try {
                cmd.ExecuteNonQuery();
            } finally {
                cmd.Connection.Close();
            }
            // Unboxing throws if the procedure leaves @ID unset, because the value is then DBNull.
            return (int)param.Value;
        }
        /// <summary>
        /// Inserts one domain group row; no row count or return code is checked, so only a thrown
        /// SqlException signals failure.
        /// </summary>
        public void AddDomainGroup(DomainGroup data)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd     = new SqlCommand("DomainGroups_AddDomainGroup", conn);
            // The caller supplies DomainGroupID, so the Guid is set in code rather than by the
            // database.
            cmd.Parameters.Add("@DomainGroupID", (SqlGuid)data.DomainGroupID);
            cmd.Parameters.Add("@Name",          (SqlString)data.Name);
            cmd.Parameters.Add("@Description",   (SqlString)data.Description);
            cmd.Parameters.Add("@DomainName",    (SqlString)data.Domain);
            cmd.Parameters.Add("@Path",          (SqlString)data.Path);
            cmd.Parameters.Add("@Location",      (SqlString)data.Location);
            // Type and Scope are stored as their ToString text, so renaming their values changes
            // what is written.
            cmd.Parameters.Add("@Type",          (SqlString)data.Type.ToString());
            cmd.Parameters.Add("@Scope",         (SqlString)data.Scope.ToString());
            // DateLastEdited is sent as held in data and is not refreshed here, unlike the
            // customer group writes that stamp it first.
            cmd.Parameters.Add("@DateLastEdited",(SqlDateTime)data.DateLastEdited);
            cmd.CommandTimeout = 90;
            cmd.CommandType    = CommandType.StoredProcedure;
            cmd.Connection.Open();
            try {
                cmd.ExecuteNonQuery();
            } finally {
                cmd.Connection.Close();
            }
        }
        public bool Exists(string name)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd     = new SqlCommand("CustomerGroup_Exists", conn);
            cmd.Parameters.Add("@Name", (SqlString)name);
            SqlParameter param  = new SqlParameter();
            param.Direction     = ParameterDirection.Output;
            param.ParameterName = "@retval";
            param.SqlDbType     = SqlDbType.Bit;
            param.Value = false;
            cmd.Parameters.Add(param);
            cmd.CommandTimeout  = 90;
            cmd.CommandType     = CommandType.StoredProcedure;
            cmd.Connection.Open();
            try {
                cmd.ExecuteNonQuery();
            } finally {
                cmd.Connection.Close();
            }
            // The cast requires the procedure to assign @retval; a NULL output throws.
            return (bool)param.Value;
        }
        /// <summary>
        /// A non-zero return code from the procedure becomes an exception. The message suggests a
        /// print control rule as a likely cause.
        /// </summary>
        public void Delete(string name)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd     = new SqlCommand("CustomerGroup_DeleteByName", conn);
            cmd.Parameters.Add("@Name", (SqlString)name);
            SqlParameter param = new SqlParameter();
            // Direction ReturnValue makes this parameter receive the procedure's RETURN code once
            // ExecuteNonQuery finishes.
            param.ParameterName = "ReturnValue";
            param.DbType = System.Data.DbType.Int32;
            param.Direction = System.Data.ParameterDirection.ReturnValue;
            cmd.Parameters.Add(param);

            cmd.CommandTimeout  = 90;
            cmd.CommandType     = CommandType.StoredProcedure;
            cmd.Connection.Open();
            try {
                cmd.ExecuteNonQuery();
                // Checked inside the try so the connection is still closed when the exception is
                // thrown.
                if ((int)param.Value != 0)
                    throw new System.Exception("Error deleting customer group, is this customer group currently assigned to a print control rule?");
            } finally {
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// No return code or row count is checked, so deleting a missing ID passes silently.
        /// </summary>
        public void Delete(int ID)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd     = new SqlCommand("CustomerGroup_DeleteByID", conn);
            try {
                // ID is passed as a boxed int, so the parameter is inferred as Int.
                cmd.Parameters.Add("@ID", ID);
                cmd.CommandTimeout  = 90;
                cmd.CommandType     = CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            } finally {
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// Throws when the procedure returns a non-zero code.
        /// </summary>
        public void DeleteByDomainName(string domainName)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd     = new SqlCommand("DomainGroups_DeleteByDomainName", conn);
            // The full domain name is passed unchanged; which domain group rows it removes is
            // decided by the procedure.
            cmd.Parameters.Add("@DomainName",(SqlString)domainName);
            SqlParameter param = new SqlParameter();
            param.ParameterName = "ReturnValue";
            param.DbType = System.Data.DbType.Int32;
            param.Direction = System.Data.ParameterDirection.ReturnValue;
            cmd.Parameters.Add(param);
            cmd.CommandTimeout  = 90;
            cmd.CommandType     = CommandType.StoredProcedure;
            cmd.Connection.Open();
            try {
                cmd.ExecuteNonQuery();
                // A SQL Server procedure that ends without an explicit RETURN reports 0, so such a
                // procedure always counts as success here.
                if ((int)param.Value != 0)
                    throw new System.Exception("Error deleting domain groups.");
            } finally {
                cmd.Connection.Close();
            }
        }
        public StringCollection GetAssignedCustomerNetworkUserNames(int CustomerGroupID)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            // The brackets quote the procedure name as an identifier, which SQL Server accepts in
            // the same way as the bare name.
            SqlCommand cmd     = new SqlCommand("[CustomerGroup_GetAssignedCustomerNetworkUserNames]", conn);
            cmd.Parameters.Add("@CustomerGroupID", CustomerGroupID);
            cmd.CommandTimeout = 90;
            cmd.CommandType    = System.Data.CommandType.StoredProcedure;
            cmd.Connection.Open();
            // Each value is turned into a string with ToString; a NULL column becomes an empty
            // string because DBNull.ToString returns empty.
            StringCollection strCol = new StringCollection();
            try {
                using (SqlDataReader dataReader = cmd.ExecuteReader())
                    while (dataReader.Read())
                        strCol.Add(dataReader[0].ToString());
            } finally {
                cmd.Connection.Close();
            }
            return strCol;
        }
        /// <summary>
        /// Database and argument errors are logged, not thrown. If the failure happens before the
        /// list is created the result is null; after that, a partial list may be returned.
        /// </summary>
        public IList<string> GetAssignedDomainGroups(int CustomerGroupID)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            // This reads column 0 of the procedure's rows as text, while GetAssignedDomainGroupIDs
            // reads column 1 of the same procedure as a Guid, so both depend on that column
            // layout.
            SqlCommand cmd     = new SqlCommand("[CustomerGroup_GetAssignedDomainGroups]", conn);
            List<string> strCol = null;
            try
            {
                cmd.Parameters.Add("@CustomerGroupID", CustomerGroupID);
                cmd.CommandTimeout = 90;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Connection.Open();
                strCol = new List<string>();
                using (SqlDataReader dataReader = cmd.ExecuteReader())
                    while (dataReader.Read())
                        strCol.Add(dataReader[0].ToString());
            }
            catch (System.ArgumentNullException ex)
            {
                // ArgumentNullException must come before ArgumentException, and
                // ObjectDisposedException before InvalidOperationException, because C# rejects a
                // catch for a derived type placed after its base type.
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.ObjectDisposedException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.InvalidOperationException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.InvalidCastException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.Configuration.ConfigurationErrorsException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.IO.IOException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            finally
            {
                // Runs whether or not an exception was logged; any exception type not listed above
                // still propagates, after this Close has run.
                cmd.Connection.Close();
            }
            return strCol;
        }
        /// <summary>
        /// UserNameList is passed to the procedure as a single string. Errors are logged and
        /// whatever rows were read so far are returned.
        /// </summary>
        public IList<string> GetMatchingUserNames(string UserNameList)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("[Customer_GetMatchingUserNames]", conn);
            // Created before the try, so the result is never null: an error before the first row
            // gives an empty list.
            List<string> userList = new List<string>();
            try
            {
                // The parameter type is inferred from the string value; the list is not split or
                // checked here in any way.
                cmd.Parameters.Add("@UserNameList", UserNameList);
                cmd.CommandTimeout = 90;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Connection.Open();
                using (SqlDataReader dataReader = cmd.ExecuteReader())
                    while (dataReader.Read())
                        userList.Add(dataReader[0].ToString());
            }
            catch (System.ArgumentNullException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.IO.IOException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.ObjectDisposedException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.Configuration.ConfigurationErrorsException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.InvalidOperationException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.InvalidCastException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            finally
            {
                cmd.Connection.Close();
            }
            return userList;
        }
        /// <summary>
        /// Rows whose first column does not validate as a Guid are skipped, not reported.
        /// </summary>
        public ArrayList GetAssignedCustomerIDs(int CustomerGroupID)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd     = new SqlCommand("CustomerGroup_GetAssignedCustomerIDs", conn);
            cmd.Parameters.Add("@CustomerGroupID", CustomerGroupID);
            cmd.CommandTimeout = 90;
            cmd.CommandType    = System.Data.CommandType.StoredProcedure;
            cmd.Connection.Open();
            // Empty rather than null when the group has no customers or every row fails
            // validation.
            ArrayList arrRetval = new ArrayList();
            try {
                using (SqlDataReader dataReader = cmd.ExecuteReader())
                    while (dataReader.Read())
                    {
                        Guid tempguid;
                        // Each value is turned into text before validation, so a uniqueidentifier
                        // column and a text column are handled alike; a NULL reaches the validator
                        // as an empty string.
                        if (SecurityCommonDb.ValidateDatabaseValue(out tempguid, dataReader[0].ToString()))
                            arrRetval.Add( tempguid );
                    }
            } finally {
                cmd.Connection.Close();
            }
            return arrRetval;
        }
        /// <summary>
        /// Uses the same procedure as GetAssignedDomainGroups but reads column 1 as the group's
        /// Guid. Rows that fail validation are dropped.
        /// </summary>
        public IList<Guid> GetAssignedDomainGroupIDs(int CustomerGroupID )
        {
            SqlConnection   conn   = new SqlConnection(Dsn);
            SqlCommand cmd         = new SqlCommand("[CustomerGroup_GetAssignedDomainGroups]", conn);
            cmd.Parameters.Add("@CustomerGroupID", CustomerGroupID);
            cmd.CommandTimeout     = 90;
            cmd.CommandType        = System.Data.CommandType.StoredProcedure;
            cmd.Connection.Open();
            // Created before the try, so a group with no domain groups gives an empty list.
            List<Guid> arrRetval   = new List<Guid>();
            try
            {
                using (SqlDataReader dataReader = cmd.ExecuteReader())
                    while (dataReader.Read())
                    {
                        Guid tempguid;
                        // Every row must have at least two columns; asking for index 1 on a
                        // single-column row makes the indexer throw IndexOutOfRangeException.
                        if (SecurityCommonDb.ValidateDatabaseValue(out tempguid, dataReader[1].ToString()))
                            arrRetval.Add(tempguid);
                    }
            } finally {
                cmd.Connection.Close();
            }
            return arrRetval;
        }
        /// <summary>
        /// The Guid is passed directly and inferred as UniqueIdentifier. No result is read, so what
        /// happens on a duplicate assignment or a missing group is left to the procedure.
        /// </summary>
        public void AssignCustomer(Guid CustomerID, int CustomerGroupID)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd     = new SqlCommand("CustomerGroup_AssignCustomer", conn);
            cmd.Parameters.Add("@CustomerGroupID", CustomerGroupID);
            cmd.Parameters.Add("@CustomerID", CustomerID);
            cmd.CommandTimeout = 90;
            cmd.CommandType    = CommandType.StoredProcedure;
            cmd.Connection.Open();
            try {
                cmd.ExecuteNonQuery();
            } finally {
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// Same shape as AssignCustomer but for a domain group; errors propagate to the caller.
        /// </summary>
        public void AssignDomainGroup(Guid DomainGroupID, int CustomerGroupID)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd     = new SqlCommand("CustomerGroup_AssignDomainGroup", conn);
            cmd.Parameters.Add("@CustomerGroupID", CustomerGroupID);
            cmd.Parameters.Add("@DomainGroupID", DomainGroupID);
            cmd.CommandTimeout = 90;
            cmd.CommandType    = CommandType.StoredProcedure;
            cmd.Connection.Open();
            try {
                cmd.ExecuteNonQuery();
            } finally {
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// No row count is read, so removing a link that does not exist is not reported unless the
        /// procedure raises an error.
        /// </summary>
        public void UnassignCustomer(Guid CustomerID, int CustomerGroupID)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd     = new SqlCommand("CustomerGroup_UnassignCustomer", conn);
            cmd.Parameters.Add("@CustomerGroupID", CustomerGroupID);
            cmd.Parameters.Add("@CustomerID", CustomerID);
            cmd.CommandTimeout = 90;
            cmd.CommandType    = CommandType.StoredProcedure;
            cmd.Connection.Open();
            try {
                cmd.ExecuteNonQuery();
            } finally {
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// Takes only the customer ID, so removing the customer from all its groups is done by the
        /// procedure in one call.
        /// </summary>
        public void UnassignCustomerFromAllGroups(Guid CustomerID)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("CustomerGroup_UnassignCustomerFromallGroups", conn);
            cmd.Parameters.Add("@CustomerID", CustomerID);
            cmd.CommandTimeout = 90;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// Unlike UnassignCustomer, failures here are logged and swallowed, so callers cannot tell
        /// from the call whether the link was removed.
        /// </summary>
        public void UnassignDomainGroup(Guid DomainGroupID, int CustomerGroupID)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd     = new SqlCommand("CustomerGroup_UnassignDomainGroup", conn);
            try
            {
                cmd.Parameters.Add("@CustomerGroupID", CustomerGroupID);
                cmd.Parameters.Add("@DomainGroupID", DomainGroupID);
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                // Open sits inside the try, so a connection failure is logged through the
                // SqlException or InvalidOperationException handler rather than thrown.
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
            catch (System.ArgumentNullException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.ObjectDisposedException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.InvalidOperationException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.InvalidCastException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.Configuration.ConfigurationErrorsException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.IO.IOException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            finally
            {
                // Safe to reach even when Open never ran, because SqlConnection.Close on a
                // connection that is already closed does nothing.
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// Errors in the group update are only logged, and the domain-user update below still runs.
        /// </summary>
        public void SetMobilePrintEnabled(int groupID, bool enabled)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd     = new SqlCommand("CustomerGroup_AssignMobilPrintEnabled", conn);
            try
            {
                cmd.Parameters.Add("@groupid", groupID);
                // The bool is boxed and inferred as Bit.
                cmd.Parameters.Add("@enabled", enabled);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Connection.Open();
                // A failure here does not stop the domain-user update after the finally, so the
                // two updates can end up out of step.
                cmd.ExecuteNonQuery();
            }
            catch (System.ArgumentNullException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.ObjectDisposedException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.InvalidOperationException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.InvalidCastException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.Configuration.ConfigurationErrorsException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.IO.IOException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            finally
            {
                cmd.Connection.Close();
            }
            // Also applies the setting to users in every domain linked to this group through its
            // domain groups.
            SetMobilePrintForDomainUsers(groupID,enabled);
        }
        /// <summary>
        /// Collects the domain names of the group's domain groups, then updates users for each
        /// domain's first label. Failures are logged, not thrown.
        /// </summary>
        public void SetMobilePrintForDomainUsers(int groupId, bool enabled)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            // isnull turns a NULL DomainName into an empty string, so later string calls never see
            // null.
            SqlCommand cmd = new SqlCommand("select isnull(dg.DomainName,'') from DomainGroups dg inner join CustomerGroupReferences cgr on dg.DomainGroupID = cgr.ReferenceID where cgr.CustomerGroupID = @CustomerGroupID ", conn);
            List<string> domains = new List<string>();
            try
            {
                cmd.Parameters.Add("@CustomerGroupID", groupId);
                // Runs as plain text rather than a procedure, but @CustomerGroupID is still bound
                // as a parameter, not spliced into the SQL string.
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Connection.Open();
                // The reader is fully drained and disposed before the loop. Each
                // MarkDomainUserByDomainName call opens its own connection.
                using (SqlDataReader dataReader = cmd.ExecuteReader())
                    while (dataReader.Read())
                        domains.Add(dataReader[0].ToString());
                // The outer connection stays open through this loop, so each domain update briefly
                // holds a second connection alongside it.
                foreach (string domain in domains) 
                {
                    // Names without a dot are skipped. For a dotted name only the first label is
                    // passed on, for example "corp.example.com" becomes "corp".
                    if (domain.Contains("."))
                    {
                        // A leading dot gives an empty label: ".corp" has IndexOf 0, so
                        // Substring(0, 0) passes "" on to MarkDomainUserByDomainName.
                        string domainName = domain.Substring(0, domain.IndexOf("."));
                        // Duplicate first labels are not merged: "corp.a.com" and "corp.b.com"
                        // both pass "corp", so the same update runs twice.
                        MarkDomainUserByDomainName(domainName, enabled);
                    }
                }
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                // ArgumentOutOfRangeException is listed first because it derives from
                // ArgumentException, and C# rejects a derived catch placed after its base.
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.ArgumentNullException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.ObjectDisposedException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.InvalidOperationException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.InvalidCastException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.Configuration.ConfigurationErrorsException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.IO.IOException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            finally
            {
                // Closing here happens after every domain update, because the updates run inside
                // the try.
                cmd.Connection.Close();
            }
        }
        /// <summary>
        /// Sets mobile printing for users matched by this short domain name. Errors are logged, not
        /// thrown.
        /// </summary>
        public void MarkDomainUserByDomainName(string domainName, bool enabled)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("CustomerGroup_AssignMobilPrintEnabledByDomainName", conn);
            try
            {
                // The short name is passed unchanged; the procedure decides which users it
                // matches, and the number of users changed is not read.
                cmd.Parameters.Add("@domainName",domainName);
                cmd.Parameters.Add("@enabled", enabled);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // No CommandTimeout is set, so the SqlCommand default of 30 seconds applies.
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
            catch (System.ArgumentNullException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.ObjectDisposedException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.InvalidOperationException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.InvalidCastException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.Configuration.ConfigurationErrorsException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (System.IO.IOException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            finally
            {
                cmd.Connection.Close();
            }
        }
        #endregion
    }
}
