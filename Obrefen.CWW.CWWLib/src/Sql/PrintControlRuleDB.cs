using System;
using System.Configuration;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.IO;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// The PrintControlRuleDB class contains methods to retrieve and modify
    /// data related to print control rules from the application database.
    /// </summary>
    /// 
    /// <remarks>
    /// Using a print control rule requires:
    /// 
    /// 1.	Creating and adding a print control rule using AddPrintControlRule method.
    /// 2.	Setting and configuring any print control rule characteristics/attributes needed for the print control rule.
    /// 3.	Setting the submission time entries.
    /// 4.	Setting the document type(s).
    /// </remarks>
    internal class PrintControlRuleDB : BaseDB, IPrintControlRuleDB
    {
        /// <summary>
        /// The default print control rule constructor.
        /// </summary>
        /// 
        /// <param name="Dsn">
        /// The connection string to the application database
        /// </param>
        public PrintControlRuleDB(string Dsn) :
            base(Dsn)
        {
        }

        /// <summary>
        /// Gets all the IDs for the print control rules in the application database.
        /// </summary>
        /// 
        /// <returns>
        /// An ArrayList of integers, each representing a print control rule ID.
        /// </returns>
        public ArrayList GetAllIDs()
        {
            ArrayList ids = new ArrayList();

            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_GetAllIDs", oConn);
            // This timeout of 30 seconds is shorter than the 90 seconds used by the other commands
            // in this class.
            oCmd.CommandTimeout = 30;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                using (SqlDataReader DR = oCmd.ExecuteReader())
                {
                    while (DR.Read())
                    {
                        // Items are stored as the boxed values from the reader, not converted, so
                        // their runtime type follows the column type.
                        ids.Add(DR[0]);
                    }
                }
            }
            finally
            {
                oCmd.Connection.Close();
            }

            return ids;
        }        

        /// <summary>
        /// Gets the ID of a print control rule, given its name.
        /// </summary>
        /// 
        /// <param name="name">
        /// The name of a print control rule.
        /// </param>
        /// 
        /// <returns>
        /// False, when there is no print control rule matching the parameter name; else, true.
        /// </returns>
        public bool GetID(string Name, out int Id)
        {
            bool success = false;

            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_GetIDByName", oConn);
            oCmd.CommandTimeout = 30;
            oCmd.CommandType = CommandType.StoredProcedure;
            oCmd.Parameters.Add("@Name", Name);

            oCmd.Connection.Open();
            try
            {
                using (SqlDataReader DR = oCmd.ExecuteReader())
                {
                    // Only the first matching row is used if several rules share a name.
                    if (DR.Read())
                    {
                        // The direct int cast requires the first column to be SQL int. Any other
                        // numeric type throws InvalidCastException.
                        Id = (int)DR[0];
                        success = true;
                    }
                    else
                    {
                        // The out parameter must be assigned on every path, so -1 marks "not
                        // found" alongside the false return.
                        Id = -1;
                    }
                    DR.Read();
                }
            }
            finally
            {
                oCmd.Connection.Close();
            }

            return success;
        }

        /// <summary>
        /// Gets the print control rule.
        /// </summary>
        /// 
        /// <param name="ID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <returns>
        /// The print control rule object.
        /// </returns>
        public PrintControlRuleData GetData(int ID)
        {
            PrintControlRuleData returnValue = null;

            SqlDataReader DR = null;
            try {
                SqlParameter param = new SqlParameter("@ID", ID);
                DR = SqlHelper.ExecuteReader(this.Dsn, CommandType.StoredProcedure, "PrintControlRule_GetByID", param);
                // Only the first row is used. A missing ID leaves returnValue null, which callers
                // such as GetName rely on.
                if (DR.Read()) {
                    returnValue = new PrintControlRuleData();
                    // GetString throws SqlNullValueException on NULL, so every string column read
                    // here must be non-NULL in the row.
                    returnValue.Name = DR.GetString(DR.GetOrdinal("PrintControlRule"));
                    returnValue.Description = DR.GetString(DR.GetOrdinal("Description"));
                    returnValue.Enabled = DR.GetBoolean(DR.GetOrdinal("Enabled"));

                    // GetByte requires the column to be tinyint. The byte is cast straight to the
                    // enum without a range check, so a stored value with no matching member still
                    // produces an enum value.
                    returnValue.BehaviorType = (PrintControlRuleData.PrintControlRuleBehaviorType)DR.GetByte(DR.GetOrdinal("BehaviorType"));
                    returnValue.MatchCriteriaType = (PrintControlRuleData.PrintControlRuleMatchCriteriaType)DR.GetByte(DR.GetOrdinal("MatchCriteriaType"));

                    returnValue.LastEditedBy = DR.GetString(DR.GetOrdinal("LastEditedBy"));
                    returnValue.DateLastEdited = DR.GetDateTime(DR.GetOrdinal("DateLastEdited"));

                    returnValue.MessageFormatType = (PrintControlRuleData.PrintControlRuleMessageFormatType)DR.GetByte(DR.GetOrdinal("MessageFormatType"));
                    returnValue.CustomMessage = DR.GetString(DR.GetOrdinal("CustomMessage"));

                    returnValue.Applicability = DR.GetInt32(DR.GetOrdinal("Applicability"));
                    returnValue.JobType = DR.GetInt32(DR.GetOrdinal("JobType"));
                }
                DR.Read();
            }
            finally {
                if (DR != null) {
                    DR.Close();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Updates a print control rule.
        /// </summary>
        /// 
        /// <param name="ID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <param name="data">
        /// The print control rule object.
        /// </param>
        /// 
        /// <returns>
        /// True, if the print control rule was updated successfully; else, false.
        /// </returns>
        public bool SetData(int ID, PrintControlRuleData data)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_SetData", oConn);

            // The timestamp is refreshed before the parameters copy it, so the saved
            // DateLastEdited and the object's value agree.
            data.UpdateLastEditedDateTime();

            oCmd.Parameters.Add("@ID", ID);
            oCmd.Parameters.Add("@Name", (SqlString)data.Name);
            oCmd.Parameters.Add("@Enabled", data.Enabled);
            oCmd.Parameters.Add("@Description", data.Description);
            // The enum values are passed boxed as enums. The provider infers the SQL type from the
            // enum's underlying integral type, which must fit the procedure's parameter.
            oCmd.Parameters.Add("@BehaviorType", data.BehaviorType);
            oCmd.Parameters.Add("@MatchCriteriaType", data.MatchCriteriaType);
            oCmd.Parameters.Add("@LastEditedBy", (SqlString)data.LastEditedBy);
            // This conversion throws SqlTypeException for dates outside the SQL Server datetime
            // range.
            oCmd.Parameters.Add("@DateLastEdited", (SqlDateTime)data.DateLastEdited);
            oCmd.Parameters.Add("@MessageFormatType", data.MessageFormatType);
            oCmd.Parameters.Add("@CustomMessage", (SqlString)data.CustomMessage);
            oCmd.Parameters.Add("@Applicability", data.Applicability);
            oCmd.Parameters.Add("@JobType", data.JobType);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            int retval = 0;
            
            oCmd.Connection.Open();
            try
            {
                retval = oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }

            // Success requires exactly one affected row. A missing ID gives 0, and SET NOCOUNT ON
            // in the procedure gives -1; both report false.
            return (retval == 1);
        }

        /// <summary>
        /// Gets a print control rule's name given an ID.
        /// </summary>
        /// 
        /// <param name="ID">
        /// The print control rule's ID.
        /// </param>
        /// 
        /// <returns>
        /// The print control rule's name.
        /// </returns>
        public string GetName(int ID)
        {
            string name = null;
            // This loads the whole rule row just to return its name. A missing ID results in null.
            PrintControlRuleData data = GetData(ID);
            if (data != null) {
                name = data.Name;
            }
            return name;
        }

        /// <summary>
        /// Gets the custom message for a print control rule.
        /// </summary>
        /// 
        /// <param name="ID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <returns>
        /// The custom message for a print control rule for each language ID.
        /// </returns>
        public System.Collections.Generic.Dictionary<string, string> GetCustomMessages(int ID)
        {
            // The dictionary is created before the query, so a database failure that is caught and
            // logged still yields an empty dictionary rather than null.
            System.Collections.Generic.Dictionary<string, string> returnValue = new System.Collections.Generic.Dictionary<string, string>();

            SqlDataReader DR = null;
            try {
                SqlParameter param = new SqlParameter("@PrintControlRuleID", ID);
                DR = SqlHelper.ExecuteReader(this.Dsn, CommandType.StoredProcedure, "PrintControlRule_GetCustomMessages", param);
                while (DR.Read()) {
                    // Dictionary.Add throws ArgumentException when a LanguageID comes back twice.
                    // That exception is caught below, so the caller receives only the messages
                    // read before the duplicate. A NULL LanguageID or CustomMessage makes
                    // GetString throw SqlNullValueException instead.
                    returnValue.Add(DR.GetString(DR.GetOrdinal("LanguageID")),
                                             DR.GetString(DR.GetOrdinal("CustomMessage")));
                }

            }
            catch (ArgumentNullException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (SqlException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (IndexOutOfRangeException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            finally {
                if (DR != null) {
                    DR.Close();
                }
            }
            return returnValue;

        }

        /// <summary>
        /// Sets the custom message for a print control rule instance.
        /// </summary>
        /// 
        /// <param name="ID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <param name="languageID">
        /// The language ID
        /// </param>
        /// 
        /// <param name="customMessage">
        /// The custom message for this language
        /// </param>
        public bool SetCustomMessage(int ID, string languageID, string customMessage)
        {

            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_SetCustomMessage", oConn);
            // retval stays 0 whenever one of the caught exceptions occurs, so any logged failure
            // results in false.
            int retval = 0;
            try
            {
                oCmd.Parameters.Add("@PrintControlRuleID", ID);
                oCmd.Parameters.Add("@LanguageID", (SqlString)languageID);
                oCmd.Parameters.Add("@CustomMessage", (SqlString)customMessage);

                oCmd.CommandTimeout = 90;
                oCmd.CommandType = CommandType.StoredProcedure;

                oCmd.Connection.Open();
                retval = oCmd.ExecuteNonQuery();

            }

            catch (ArgumentNullException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ObjectDisposedException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (SqlException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ConfigurationErrorsException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (IOException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }

            finally
            {
                oCmd.Connection.Close();
            }
            // Success means exactly one affected row. If the procedure runs with SET NOCOUNT ON,
            // ExecuteNonQuery returns -1 and this method reports false even when the write
            // happened.
            return (retval == 1);
        }

        /// <summary>
        /// Updates the custom message for a print control rule instance.
        /// </summary>
        /// 
        /// <param name="ID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <param name="languageID">
        /// The language ID
        /// </param>
        /// 
        /// <param name="customMessage">
        /// The custom message for this language
        /// </param>
        public bool UpdateCustomMessage(int ID, string languageID, string customMessage)
        {

            bool returnValue;

            // Plain-text SQL with parameters bound by name. The value types are inferred from the
            // .NET values, so a null customMessage argument must be DBNull.Value to send a SQL
            // NULL.
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand command = new SqlCommand(
                      "update [PrintControlRule_CustomMessages] set CustomMessage=@customMessage where  PrintControlRuleID= @ID and LanguageID=@languageID", conn)
                {
                    CommandType = CommandType.Text
                };
                command.Parameters.Add(new SqlParameter("@customMessage", customMessage));
                command.Parameters.Add(new SqlParameter("@languageID", languageID));
                command.Parameters.Add(new SqlParameter("@ID", ID));

                conn.Open();
                // Here success means at least one row changed. An ID and language pair with no
                // stored message returns false, and nothing is inserted.
                returnValue = command.ExecuteNonQuery() > 0;
                conn.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Determines if a custom message exists for a print control rule ID
        /// and language ID
        /// </summary>
        /// 
        /// <param name="ID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <param name="languageID">
        /// The language ID.
        /// </param>
        /// 
        /// <returns>
        /// True, if a custom message exists for this ID and language; else, false.
        /// </returns>
        public bool DoesCustomMessageExists(int ID, string languageID)
        {

            bool returnValue;

            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand command = new SqlCommand(
                      "select CustomMessage from [PrintControlRule_CustomMessages] where  PrintControlRuleID= @ID and LanguageID=@languageID", conn)
                {
                    CommandType = CommandType.Text
                };

                command.Parameters.Add(new SqlParameter("@languageID", languageID));
                command.Parameters.Add(new SqlParameter("@ID", ID));

                conn.Open();
                // ExecuteScalar returns null only when no row matches. A matching row whose
                // CustomMessage is NULL comes back as DBNull.Value, which is not null, so it still
                // counts as existing.
                returnValue = command.ExecuteScalar() != null;
                conn.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Deletes the CustomMessageEntry for this print control rule and languageID
        /// if it exists
        /// </summary>
        public bool DeleteCustomMessageEntry(int ID, string languageID)
        {
            bool returnValue;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                // This deletes only the row for this language. The other languages' messages for
                // the rule are kept.
                SqlCommand command = new SqlCommand("delete from [PrintControlRule_CustomMessages] where  PrintControlRuleID= @ID and LanguageID=@languageID", conn)
                {
                    CommandType = CommandType.Text
                };

                command.Parameters.Add(new SqlParameter("@languageID", languageID));
                command.Parameters.Add(new SqlParameter("@ID", ID));

                conn.Open();
                // True when at least one matching row was removed. Deleting a pair that is not
                // present returns false without raising an error.
                returnValue = command.ExecuteNonQuery() > 0;
                conn.Close();

            }
            return returnValue;
        }

        /// <summary>
        /// Deletes all the custom messages stored in the database
        /// for this rule
        /// </summary>
        public bool DeleteCustomMessages(int ID)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_DeleteCustomMessages", oConn);
            int retval = 0;
            try
            {
                oCmd.Parameters.Add("@PrintControlRuleID", ID);
                oCmd.CommandTimeout = 90;
                oCmd.CommandType = CommandType.StoredProcedure;

                oCmd.Connection.Open();
                retval = oCmd.ExecuteNonQuery();
            }
            catch (ArgumentNullException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ObjectDisposedException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (SqlException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (ConfigurationErrorsException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            catch (IOException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            finally
            {
                oCmd.Connection.Close();
            }
            // Because the procedure deletes all messages for the rule, a rule with two or more
            // languages affects more than one row, and any deleted row yields true. A rule with
            // none returns false.
            return (retval > 0);
        }

        /// <summary>
        /// Adds a new print control rule to the application database.
        /// </summary>
        /// 
        /// <param name="data">
        /// A print control rule object.
        /// </param>
        /// 
        /// <returns>
        /// The ID, if the creation of a new print control rule is successful; else, -1.
        /// </returns>
        public int AddPrintControlRule(PrintControlRuleData data)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_AddPrintControlRule", oConn);

            // The edit timestamp is refreshed on the data object before the parameters are built,
            // so the stored DateLastEdited matches the object the caller still holds.
            data.UpdateLastEditedDateTime();

            oCmd.Parameters.Add("@Name", (SqlString)data.Name);
            oCmd.Parameters.Add("@Enabled", data.Enabled);
            oCmd.Parameters.Add("@Description", (SqlString)data.Description);
            oCmd.Parameters.Add("@BehaviorType", data.BehaviorType);
            oCmd.Parameters.Add("@MatchCriteriaType", data.MatchCriteriaType);
            oCmd.Parameters.Add("@LastEditedBy", (SqlString)data.LastEditedBy);
            // The SqlDateTime conversion throws SqlTypeException for a DateTime outside the SQL
            // Server datetime range, before any call reaches the database.
            oCmd.Parameters.Add("@DateLastEdited", (SqlDateTime)data.DateLastEdited);
            oCmd.Parameters.Add("@MessageFormatType", data.MessageFormatType);
            oCmd.Parameters.Add("@CustomMessage", (SqlString)data.CustomMessage);
            oCmd.Parameters.Add("@Applicability", data.Applicability);
            oCmd.Parameters.Add("@JobType", data.JobType);

            SqlParameter param_id = new SqlParameter();
            param_id.Direction = ParameterDirection.Output;
            param_id.ParameterName = "@ID";
            param_id.SqlDbType = SqlDbType.Int;
            param_id.Size = 4;
            // Size 4 matches the byte width of SqlDbType.Int for the output value.
            oCmd.Parameters.Add(param_id);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }

            // The new rule's ID is whatever the procedure writes into the @ID output parameter. If
            // the procedure leaves it unset, Value is DBNull and this cast throws
            // InvalidCastException instead of returning a number.
            return (int)param_id.Value;
        }

        /// <summary>
        /// Checks whether a print control rule with the specified name exists.
        /// </summary>
        /// 
        /// <param name="name">
        /// A print control rule name.
        /// </param>
        /// 
        /// <returns>
        /// True, when a print control rule with the specified name exists; else, false.
        /// </returns>
        public bool Exists(string name)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_Exists", oConn);
            oCmd.Parameters.Add("@Name", (SqlString)name);

            SqlParameter param_retval = new SqlParameter();
            param_retval.Direction = ParameterDirection.Output;
            param_retval.ParameterName = "@retval";
            param_retval.SqlDbType = SqlDbType.Bit;
            // The output parameter starts as false, but after execution Value holds whatever the
            // procedure assigned.
            param_retval.Value = false;
            oCmd.Parameters.Add(param_retval);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }

            // The bit output becomes a boxed bool. A procedure that sets @retval to NULL makes
            // this cast throw instead of returning false.
            return (bool)param_retval.Value;
        }

        /// <summary>
        /// Deletes a print control rule.
        /// </summary>
        /// 
        /// <param name="name">
        /// The name of a print control rule.
        /// </param>
        public void Delete(string name)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_DeleteByName", oConn);
            oCmd.Parameters.Add("@Name", (SqlString)name);

            SqlParameter param_retval = new SqlParameter();
            // A ParameterDirection.ReturnValue parameter collects the procedure's integer RETURN
            // status. Its name does not have to match anything declared in the procedure.
            param_retval.ParameterName = "ReturnValue";
            param_retval.DbType = DbType.Int32;
            param_retval.Direction = ParameterDirection.ReturnValue;
            oCmd.Parameters.Add(param_retval);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();

                // The procedure's RETURN value is read only after ExecuteNonQuery completes,
                // because a ReturnValue parameter is filled once the command has finished. Any
                // nonzero code is treated as a refusal to delete.
                int returnCode = (int)param_retval.Value;
                if (returnCode != 0)
                {
                    // Throwing here still runs the finally block, so the connection is closed
                    // before the exception leaves the method.
                    throw new Exception("Error deleting print control rule, is this print control rule currently assigned to a print policy plan?");
                }
            }
            finally
            {
                oCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Deletes a print control rule.
        /// </summary>
        /// 
        /// <param name="ID">
        /// The ID of a print control rule.
        /// </param>
        public void Delete(int ID)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_DeleteByID", oConn);
            try
            {
                oCmd.Parameters.Add("@ID", ID);

                oCmd.CommandTimeout = 90;
                oCmd.CommandType = CommandType.StoredProcedure;

                oCmd.Connection.Open();
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Disables a print control rule's characteristic or attribute.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <param name="characteristicColumnName">
        /// The column name of a characteristic or attribute of a print control rule.
        /// </param>
        public void DisableCharacteristic(int printControlRuleID, string characteristicColumnName)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_DisableCharacteristic", oConn);

            oCmd.Parameters.Add("@ID", printControlRuleID);
            oCmd.Parameters.Add("@CharacteristicColumnName", (SqlString)characteristicColumnName);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Enables a print control rule's characteristic or attribute.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <param name="characteristicColumnName">
        /// The column name of a characteristic or attribute of a print control rule.
        /// </param>
        /// 
        /// <param name="value">
        /// A boolean value that determines if a print policy plan uses a characteristic of a print control rule.
        /// </param>
        public void EnableCharacteristic(int printControlRuleID, string characteristicColumnName, bool value)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_EnableCharacteristic", oConn);

            oCmd.Parameters.Add("@ID", printControlRuleID);
            oCmd.Parameters.Add("@CharacteristicColumnName", (SqlString)characteristicColumnName);
            oCmd.Parameters.Add("@value", value);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Clears a characteristic or attribute of a print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <param name="characteristicTable">
        /// The table name for a print control rule's characteristic or attribute.
        /// </param>
        public void ClearCharacteristic(int printControlRuleID, string characteristicTable)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_ClearCharacteristic", oConn);

            oCmd.Parameters.Add("@ID", printControlRuleID);
            oCmd.Parameters.Add("@CharacteristicTable", (SqlString)characteristicTable);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }

        }

        /// <summary>
        /// Clears impressions characteristics for the specified print control rule
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <param name="impressionType">
        /// The type of impression to be cleared.
        /// </param>
        public void ClearImpressionsCharacteristic(int printControlRuleID, ImpressionType impressionType)
        {

            // Only total and colour impressions map to tables. Any other ImpressionType returns
            // without touching the database.
            if (impressionType == ImpressionType.TotalImpression)
            {
                ClearCharacteristic(printControlRuleID, "PrintControlRuleImpressions");
                return;
            }
            if (impressionType == ImpressionType.ColorImpression)
            {
                ClearCharacteristic(printControlRuleID, "PrintControlRuleColor");
                return;
            }
        }

        /// <summary>
        /// Gets the impressions characteristic or attribute of a print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <returns>
        /// An IList of objects containing an impressions characteristic or attribute of a print control rule.
        /// </returns>
        public IList<PrintControlRuleImpressionsData> GetImpressionsCharacteristic(int printControlRuleID)
        {
            IList<PrintControlRuleImpressionsData> impressionsData = new List<PrintControlRuleImpressionsData>();

            // Total and colour impressions come from separate tables but are merged into one list.
            // Entries are told apart only by RuleImpressionType, and all total entries come before
            // any colour entries.
            using (SqlDataReader dataReaderTI = GetCharacteristic(printControlRuleID, "PrintControlRuleImpressions")) {
                while (dataReaderTI.Read()) {
                    PrintControlRuleImpressionsData impressionsDataObject = new PrintControlRuleImpressionsData();
                    byte tempComparisonTI;
                    // When ValidateDatabaseValue returns false, the property keeps its default
                    // value and the entry is still added to the list.
                    if (SecurityCommonDb.ValidateDatabaseValue(out tempComparisonTI, dataReaderTI.GetByte(dataReaderTI.GetOrdinal("ComparisonType")).ToString()))
                    {
                        impressionsDataObject.ComparisonType = (PrintControlRuleData.PrintControlRuleComparisonType)tempComparisonTI;
                    }

                    int tempQuanityTI;
                    if (SecurityCommonDb.ValidateDatabaseValue(out tempQuanityTI, dataReaderTI.GetInt32(dataReaderTI.GetOrdinal("Quantity")).ToString()))
                    {
                        impressionsDataObject.Quantity = tempQuanityTI;

                    }
                    impressionsDataObject.RuleImpressionType = ImpressionType.TotalImpression;
                    impressionsData.Add(impressionsDataObject);
                }
                dataReaderTI.Read();
            }

            using (SqlDataReader dataReaderCI = GetCharacteristic(printControlRuleID, "PrintControlRuleColor"))
            {
                while (dataReaderCI.Read())
                {
                    // Each colour row has its own try block, so a row that fails to convert is
                    // logged and skipped while the rest continue. The total-impressions loop above
                    // has no such handler, and a failure there propagates to the caller.
                    try
                    {
                        PrintControlRuleImpressionsData impressionsDataObject = new PrintControlRuleImpressionsData();
                        byte tempComparisonCI;
                        if (SecurityCommonDb.ValidateDatabaseValue(out tempComparisonCI, dataReaderCI.GetByte(dataReaderCI.GetOrdinal("ComparisonType")).ToString()))
                        {
                            impressionsDataObject.ComparisonType = (PrintControlRuleData.PrintControlRuleComparisonType)tempComparisonCI;
                        }

                        int tempQuantityCI;
                        if (SecurityCommonDb.ValidateDatabaseValue(out tempQuantityCI, dataReaderCI.GetInt32(dataReaderCI.GetOrdinal("Quantity")).ToString()))
                        {
                            impressionsDataObject.Quantity = tempQuantityCI;
                        }
                        impressionsDataObject.RuleImpressionType = ImpressionType.ColorImpression;

                        impressionsData.Add(impressionsDataObject);
                    }
                    catch (ArgumentNullException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (ArgumentException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (FormatException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (InvalidCastException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (NotSupportedException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (IndexOutOfRangeException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                }
                dataReaderCI.Read();

            }
            return impressionsData;
        }

        /// <summary>
        /// Sets a print control rule's impressions characteristic or attribute.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <param name="data">
        /// An object containing an impressions characteristic or attribute of a print control rule.
        /// </param>
        public void SetImpressionsCharacteristic(int printControlRuleID, PrintControlRuleImpressionsData data)
        {
            // A null argument does nothing here. This differs from the other Set*Characteristic
            // methods, which clear the characteristic on null.
            if (data == null) {
                return;
            }
            // A data object without a value clears only the table for its own impression type,
            // total or colour, leaving the other one intact.
            if (data.HasValue == false)
            {
                ClearImpressionsCharacteristic(printControlRuleID, data.RuleImpressionType);
                return;
            }

            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = null;

            // The impression type selects the procedure. Any type other than total or colour
            // leaves oCmd null, and nothing is written.
            if (data.RuleImpressionType == ImpressionType.TotalImpression)
            {
                oCmd = new SqlCommand("PrintControlRule_SetImpressionsCharacteristic", oConn);
            }
            if (data.RuleImpressionType == ImpressionType.ColorImpression)
            {
                oCmd = new SqlCommand("PrintControlRule_SetImpressionsCharacteristicColor", oConn); 
            }



            if (oCmd != null)
            {
                oCmd.Parameters.Add("@ID", printControlRuleID);
                oCmd.Parameters.Add("@ComparisonType", data.ComparisonType);
                oCmd.Parameters.Add("@Quantity", data.Quantity);

                oCmd.CommandTimeout = 90;
                oCmd.CommandType = CommandType.StoredProcedure;

                oCmd.Connection.Open();
                try
                {
                    oCmd.ExecuteNonQuery();
                }
                finally
                {
                    oCmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Clears the chargeback price characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void ClearChargebackPriceCharacteristic(int printControlRuleID)
        {
            ClearCharacteristic(printControlRuleID, "PrintControlRuleChargebackPrice");
        }

        /// <summary>
        /// Gets the chargeback price characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public PrintControlRuleChargebackPriceData GetChargebackPriceCharacteristic(int printControlRuleID)
        {
            PrintControlRuleChargebackPriceData returnValue = null;

            using (SqlDataReader DR = GetCharacteristic(printControlRuleID, "PrintControlRuleChargebackPrice"))
            {
                // A rule with no chargeback price row returns null, the same value the setter
                // treats as "clear".
                if (DR.Read())
                {
                    returnValue = new PrintControlRuleChargebackPriceData();
                    byte tempComparison;
                    // A ComparisonType that fails validation leaves the default enum value while
                    // still returning a non-null object.
                    if (SecurityCommonDb.ValidateDatabaseValue(out tempComparison, DR.GetByte(DR.GetOrdinal("ComparisonType")).ToString()))
                    {
                        returnValue.ComparisonType = (PrintControlRuleData.PrintControlRuleComparisonType)tempComparison;
                    }

                    double tempAmount;
                    // The decimal Amount is turned into text and parsed back as a double. For
                    // example, 12.50 arrives as 12.5, and precision beyond a double's range is
                    // lost.
                    if (SecurityCommonDb.ValidateDatabaseValue(out tempAmount, DR.GetDecimal(DR.GetOrdinal("Amount")).ToString()))
                    {
                        returnValue.Amount = tempAmount;
                    }
                }
                DR.Read();
                DR.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Sets the chargeback price characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void SetChargebackPriceCharacteristic(int printControlRuleID, PrintControlRuleChargebackPriceData data)
        {
            // Null means "remove the characteristic", so clearing and setting share this one entry
            // point.
            if (data == null)
            {
                ClearChargebackPriceCharacteristic(printControlRuleID);
                return;
            }

            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_SetChargebackPriceCharacteristic", oConn);

            oCmd.Parameters.Add("@ID", printControlRuleID);
            oCmd.Parameters.Add("@ComparisonType", data.ComparisonType);
            oCmd.Parameters.Add("@Amount", data.Amount);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Clears the sides characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void ClearSidesCharacteristic(int printControlRuleID)
        {
            ClearCharacteristic(printControlRuleID, "PrintControlRuleSides");
        }

        /// <summary>
        /// Gets the sides characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public PrintControlRuleSidesData GetSidesCharacteristic(int printControlRuleID)
        {
            PrintControlRuleSidesData returnValue = null;

            using (SqlDataReader DR = GetCharacteristic(printControlRuleID, "PrintControlRuleSides"))
            {
                // No row means the sides characteristic is unset, and null is returned rather than
                // a default object.
                if (DR.Read())
                {
                    returnValue = new PrintControlRuleSidesData();
                    returnValue.OneSidedSelected = DR.GetBoolean(DR.GetOrdinal("OneSidedSelected"));
                }
                DR.Read();
            }

            return returnValue;
        }

        /// <summary>
        /// Sets the sides characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void SetSidesCharacteristic(int printControlRuleID, PrintControlRuleSidesData data)
        {
            // Null clears the sides row. The getter returns null for an unset rule, so reading and
            // writing back round-trips.
            if (data == null)
            {
                ClearSidesCharacteristic(printControlRuleID);
                return;
            }

            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_SetSidesCharacteristic", oConn);

            oCmd.Parameters.Add("@ID", printControlRuleID);
            oCmd.Parameters.Add("@OneSidedSelected", data.OneSidedSelected);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Clears the n-up characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void ClearNUpCharacteristic(int printControlRuleID)
        {
            ClearCharacteristic(printControlRuleID, "PrintControlRuleNup");
        }

        /// <summary>
        /// Gets the n-up characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public PrintControlRuleNUpData GetNUpCharacteristic(int printControlRuleID)
        {
            PrintControlRuleNUpData returnValue = null;

            using (SqlDataReader DR = GetCharacteristic(printControlRuleID, "PrintControlRuleNUp"))
            {
                // No row means n-up is unset, and null is returned.
                if (DR.Read())
                {
                    returnValue = new PrintControlRuleNUpData();
                    returnValue.OneUpSelected = DR.GetBoolean(DR.GetOrdinal("OneUpSelected"));
                }
                DR.Read();
            }

            return returnValue;
        }

        /// <summary>
        /// Sets the n-up characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void SetNUpCharacteristic(int printControlRuleID, PrintControlRuleNUpData data)
        {
            // Null clears the n-up row rather than writing a default.
            if (data == null)
            {
                ClearNUpCharacteristic(printControlRuleID);
                return;
            }

            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_SetNUpCharacteristic", oConn);

            oCmd.Parameters.Add("@ID", printControlRuleID);
            oCmd.Parameters.Add("@OneUpSelected", data.OneUpSelected);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Clears the chargeback price savings characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void ClearChargebackPriceSavingsCharacteristic(int printControlRuleID)
        {
            ClearCharacteristic(printControlRuleID, "PrintControlRuleChargebackPriceSavings");
        }

        /// <summary>
        /// Gets the chargeback price savings characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public PrintControlRuleChargebackPriceSavingsData GetChargebackPriceSavingsCharacteristic(int printControlRuleID)
        {
            PrintControlRuleChargebackPriceSavingsData returnValue = null;

            using (SqlDataReader DR = GetCharacteristic(printControlRuleID, "PrintControlRuleChargebackPriceSavings"))
            {
                if (DR.Read())
                {
                    returnValue = new PrintControlRuleChargebackPriceSavingsData();

                    double tempAmount;
                    // AbsoluteDifference is read with GetDouble, so the column must be SQL float.
                    // A decimal column would throw InvalidCastException.
                    if (SecurityCommonDb.ValidateDatabaseValue(out tempAmount, DR.GetDouble(DR.GetOrdinal("AbsoluteDifference")).ToString()))
                    {
                        returnValue.AbsoluteDifference = tempAmount;
                    }

                    byte tempDifference;
                    // PercentDifference is read as a byte, which limits it to 0 to 255 whole
                    // percent.
                    if (SecurityCommonDb.ValidateDatabaseValue(out tempDifference, DR.GetByte(DR.GetOrdinal("PercentDifference")).ToString()))
                    {
                        returnValue.PercentDifference = tempDifference;
                    }

                    bool checkPercentage;

                    if (SecurityCommonDb.ValidateDatabaseValue(out checkPercentage, DR.GetBoolean(DR.GetOrdinal("CheckPercentage")).ToString()))
                    {
                        returnValue.CheckPercentage = checkPercentage;
                    }

                }
                DR.Read();
            }

            return returnValue;
        }

        /// <summary>
        /// Sets the chargeback price savings characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void SetChargebackPriceSavingsCharacteristic(int printControlRuleID, PrintControlRuleChargebackPriceSavingsData data)
        {
            // Null clears the savings row instead of writing defaults.
            if (data == null)
            {
                ClearChargebackPriceSavingsCharacteristic(printControlRuleID);
                return;
            }

            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_SetChargebackPriceSavingsCharacteristic", oConn);

            oCmd.Parameters.Add("@ID", printControlRuleID);
            oCmd.Parameters.Add("@AbsoluteDifference", data.AbsoluteDifference);
            oCmd.Parameters.Add("@PercentDifference", data.PercentDifference);
            oCmd.Parameters.Add("@CheckPercentage", data.CheckPercentage);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Disables the submission time characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void DisableSubmissionTimeCharacteristic(int printControlRuleID)
        {
            // The characteristic name is a column on the rule row. Disabling and enabling differ
            // only in the procedure called, and the procedure decides how the column changes.
            DisableCharacteristic(printControlRuleID, "AllowSpecifiedSubmissionTimes");
        }

        /// <summary>
        /// Enables the submission time characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void EnableSubmissionTimeCharacteristic(int printControlRuleID, bool AllowSpecifiedSubmissionTimes)
        {
            // The bool is stored as the column's value, so "enabled" with false is different from
            // "disabled" as read by IsSubmissionTimeCharacteristicEnabled.
            EnableCharacteristic(printControlRuleID, "AllowSpecifiedSubmissionTimes", AllowSpecifiedSubmissionTimes);
        }

        /// <summary>
        /// Determines whether a print control rule uses the submission time characteristic.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <param name="AllowSpecifiedSubmissionTimes">
        /// The value of the submission time characteristic.
        /// </param>
        /// 
        /// <returns>
        /// True, if a print control rule uses the submission time characteristic; else, false.
        /// </returns>
        public bool IsSubmissionTimeCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedSubmissionTimes)
        {
            bool returnValue = false;

            SqlDataReader DR = null;
            try
            {
                SqlParameter param = new SqlParameter("@ID", printControlRuleID);
                // This reuses the full PrintControlRule_GetByID result, so the AllowSpecified*
                // flag columns must keep being returned by that procedure.
                DR = SqlHelper.ExecuteReader(this.Dsn, CommandType.StoredProcedure, "PrintControlRule_GetByID", param);
                // The result is true only when the rule row exists and the column is not NULL. In
                // every other case the ref argument keeps the value the caller passed in, so
                // callers should initialise it and check the return value.
                if (DR.Read() && false == DR.IsDBNull(DR.GetOrdinal("AllowSpecifiedSubmissionTimes")))
                {
                    returnValue = true;
                    // A true result with a false out-value means the characteristic is set but
                    // turned off. A false result means it was never set at all.
                    AllowSpecifiedSubmissionTimes = DR.GetBoolean(DR.GetOrdinal("AllowSpecifiedSubmissionTimes"));
                }
                DR.Read();
            }
            finally
            {
                if (DR != null)
                {
                    DR.Close();
                }
            }

            return returnValue;

        }


        /// <summary>
        /// Determines whether a print control rule uses the document type characteristic.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <param name="AllowSpecifiedDocumentTypes">
        /// The value of the document type characteristic.
        /// </param>
        /// 
        /// <returns>
        /// True, if a print control rule uses the document type characteristic; else, false.
        /// </returns>
        public bool IsDocumentTypeCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedDocumentTypes)
        {
            bool returnValue = false;

            SqlDataReader DR = null;
            try
            {
                SqlParameter param = new SqlParameter("@ID", printControlRuleID);
                DR = SqlHelper.ExecuteReader(this.Dsn, CommandType.StoredProcedure, "PrintControlRule_GetByID", param);
                // The same rule applies here: a missing row or a NULL column returns false and
                // leaves AllowSpecifiedDocumentTypes untouched.
                if (DR.Read() && false == DR.IsDBNull(DR.GetOrdinal("AllowSpecifiedDocumentTypes")))
                {
                    returnValue = true;
                    AllowSpecifiedDocumentTypes = DR.GetBoolean(DR.GetOrdinal("AllowSpecifiedDocumentTypes"));
                }
                DR.Read();
            }
            finally
            {
                if (DR != null)
                {
                    DR.Close();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Disables the document type characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void DisableDocumentTypeCharacteristic(int printControlRuleID)
        {
            DisableCharacteristic(printControlRuleID, "AllowSpecifiedDocumentTypes");
        }

        /// <summary>
        /// Enables the document type characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void EnableDocumentTypeCharacteristic(int printControlRuleID, bool AllowSpecifiedDocumentTypes)
        {
            EnableCharacteristic(printControlRuleID, "AllowSpecifiedDocumentTypes", AllowSpecifiedDocumentTypes);
        }

        /// <summary>
        /// Determines whether a print control rule uses the job type characteristic.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <param name="AllowSpecifiedJobTypes">
        /// The value of the job type characteristic.
        /// </param>
        /// 
        /// <returns>
        /// True, if a print control rule uses the job type characteristic; else, false.
        /// </returns>
        public bool IsJobTypesCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedJobTypes)
        {
            bool returnValue = false;

            SqlDataReader DR = null;
            try
            {
                SqlParameter param = new SqlParameter("@ID", printControlRuleID);
                DR = SqlHelper.ExecuteReader(this.Dsn, CommandType.StoredProcedure, "PrintControlRule_GetByID", param);
                // A missing row or a NULL AllowSpecifiedJobTypes returns false and leaves the ref
                // argument as passed.
                if (DR.Read() && false == DR.IsDBNull(DR.GetOrdinal("AllowSpecifiedJobTypes")))
                {
                    returnValue = true;
                    AllowSpecifiedJobTypes = DR.GetBoolean(DR.GetOrdinal("AllowSpecifiedJobTypes"));
                }
                DR.Read();
            }
            finally
            {
                if (DR != null)
                {
                    DR.Close();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Disables the job type characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void DisableJobTypesCharacteristic(int printControlRuleID)
        {
            DisableCharacteristic(printControlRuleID, "AllowSpecifiedJobTypes");
        }

        /// <summary>
        /// Enables the job type characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void EnableJobTypesCharacteristic(int printControlRuleID, bool AllowSpecifiedJobTypes)
        {
            EnableCharacteristic(printControlRuleID, "AllowSpecifiedJobTypes", AllowSpecifiedJobTypes);
        }

        /// <summary>
        /// Determines whether a print control rule uses the customer group characteristic.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <param name="AllowSpecifiedCustomerGroups">
        /// The value of the customer group characteristic.
        /// </param>
        /// 
        /// <returns>
        /// True, if a print control rule uses the customer group characteristic; else, false.
        /// </returns>
        public bool IsCustomerGroupCharacteristicEnabled(int printControlRuleID, ref bool AllowSpecifiedCustomerGroups)
        {
            bool returnValue = false;

            SqlDataReader DR = null;
            try
            {
                SqlParameter param = new SqlParameter("@ID", printControlRuleID);
                DR = SqlHelper.ExecuteReader(this.Dsn, CommandType.StoredProcedure, "PrintControlRule_GetByID", param);
                // A missing row or a NULL AllowSpecifiedCustomerGroups returns false and leaves
                // the ref argument as passed.
                if (DR.Read() && false == DR.IsDBNull(DR.GetOrdinal("AllowSpecifiedCustomerGroups")))
                {
                    returnValue = true;
                    AllowSpecifiedCustomerGroups = DR.GetBoolean(DR.GetOrdinal("AllowSpecifiedCustomerGroups"));
                }
                DR.Read();
            }
            finally
            {
                if (DR != null)
                {
                    DR.Close();
                }
            }

            return returnValue;

        }

        /// <summary>
        /// Disables the customer groups characteristic for the specified print cotrol rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void DisableCustomerGroupsCharacteristic(int printControlRuleID)
        {
            DisableCharacteristic(printControlRuleID, "AllowSpecifiedCustomerGroups");
        }

        /// <summary>
        /// Enables the customer groups characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        public void EnableCustomerGroupsCharacteristic(int printControlRuleID, bool AllowSpecifiedCustomerGroups)
        {
            EnableCharacteristic(printControlRuleID, "AllowSpecifiedCustomerGroups", AllowSpecifiedCustomerGroups);
        }

        /// <summary>
        /// Gets a SqlDataReader object containing a characteristic or attribute from a print control rule.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <param name="characteristicTable">
        /// The table name for a print control rule's characteristic or attribute.
        /// </param>
        /// 
        /// <returns>
        /// A SqlDataReader object containing a characteristic or attribute from a print control rule.
        /// </returns>
        public SqlDataReader GetCharacteristic(int printControlRuleID, string characteristicTable)
        {
            // The connection is neither opened nor closed in this method beyond the Open below.
            // Its lifetime belongs to the reader handed back to the caller.
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_GetCharacteristicByID", oConn)
            {
                Parameters = { 
                { "@ID", printControlRuleID }, 
                { "@CharacteristicTable", (SqlString)characteristicTable } },
                CommandTimeout = 90,
                CommandType = CommandType.StoredProcedure
            };

            oCmd.Connection.Open();
            // CommandBehavior.CloseConnection ties the connection's life to the returned reader,
            // so disposing the reader also closes the connection. Every caller must dispose the
            // reader, and every caller in this class does so with a using block. A caller that
            // drops the reader without disposing it leaves the connection open.
            return oCmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Determines whether a print control rule has been assigned to a print policy plan.
        /// </summary>
        /// 
        /// <param name="printControlRuleID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <returns>
        /// True, if a print policy plan is currently using a specific print control rule; else, false.
        /// </returns>
        public bool IsCurrentlyAssigned(int printControlRuleID)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_IsCurrentlyAssigned", oConn);
            oCmd.Parameters.Add("@ID", printControlRuleID);

            SqlParameter param_retval = new SqlParameter();
            param_retval.Direction = ParameterDirection.Output;
            param_retval.ParameterName = "@retval";
            param_retval.SqlDbType = SqlDbType.Bit;
            param_retval.Value = false;
            oCmd.Parameters.Add(param_retval);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }

            // The behaviour matches Exists: a NULL written to @retval makes the bool cast throw.
            return (bool)param_retval.Value;
        }

        /// <summary>
        /// Gets the IDs of assigned print policy plans for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="PrintControlRuleID">
        /// The print control ID.
        /// </param>
        /// 
        /// <returns>
        /// An ArrayList of IDs of print policy plans using this print control rule.
        /// </returns>
        public ArrayList GetAssignedPrintPolicyPlanIDs(int PrintControlRuleID)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_GetAssignedPlanIDs", oConn);
            oCmd.Parameters.Add("@PrintControlRuleID", PrintControlRuleID);
            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();

            ArrayList returnValue = new ArrayList();
            // Rows are read while the connection opened above is still in use. The reader is
            // disposed before the explicit close below.
            using (SqlDataReader DR = oCmd.ExecuteReader())
            {
                while (DR.Read())
                {
                    int tempType;
                    // Each ID is read as text and re-parsed to int. Rows whose value does not
                    // validate are left out of the list, so it can be shorter than the result set.
                    if (SecurityCommonDb.ValidateDatabaseValue(out tempType, DR[0].ToString()))
                    {
                        returnValue.Add(tempType);
                    }
                }
            }

            oCmd.Connection.Close();

            return returnValue;
        }

        /// <summary>
        /// Clears the submission time entries for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="PrintControlRuleID">
        /// The print control ID.
        /// </param>
        public void ClearSubmissionTimeEntries(int PrintControlRuleID)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            // This removes every submission time entry for the rule. Replacing a schedule means
            // clearing first and then adding each entry, and no transaction spans those calls.
            SqlCommand oCmd = new SqlCommand("PrintControlRule_DeleteSubmissionTimeEntries", oConn);
            oCmd.Parameters.Add("@PrintControlRuleID", PrintControlRuleID);
            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Adds a submission time entry to a print control rule.
        /// </summary>
        /// 
        /// <param name="PrintControlRuleID">
        /// The print control ID.
        /// </param>
        /// 
        /// <param name="data">
        /// A PrintControlRuleSubmissionTimeEntryData object containing submission and end day times.
        /// </param>
        public void AddSubmissionTimeEntry(int PrintControlRuleID, PrintControlRuleSubmissionTimeEntryData data)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_AddSubmissionTimeEntry", oConn);

            oCmd.Parameters.Add("@PrintControlRuleID", PrintControlRuleID);

            // The single local is reused for the end day below, after the start day has already
            // been copied into its parameter.
            DayOfWeek tempDOW = data.StartDay;
            // DayOfWeek is stored by its enum number, Sunday = 0 through Saturday = 6. For
            // example, Wednesday is stored as 3.
            oCmd.Parameters.Add("@StartDay", (byte)tempDOW);

            // Hours and minutes are passed as given, without range checks, so any limits are
            // enforced only by the procedure or the table.
            oCmd.Parameters.Add("@StartHour", data.StartHour);
            oCmd.Parameters.Add("@StartMinute", data.StartMinute);

            tempDOW = data.EndDay;
            oCmd.Parameters.Add("@EndDay", (byte)tempDOW);

            oCmd.Parameters.Add("@EndHour", data.EndHour);
            oCmd.Parameters.Add("@EndMinute", data.EndMinute);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }

        }

        /// <summary>
        /// Gets ArrayList of submission time entries for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="PrintControlRuleID">
        /// The print control ID.
        /// </param>
        /// 
        /// <returns>
        /// An ArrayList of submission times.
        /// </returns>
        public ArrayList GetSubmissionTimeEntries(int PrintControlRuleID)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_GetSubmissionTimeEntries", oConn);
            oCmd.Parameters.Add("@PrintControlRuleID", PrintControlRuleID);
            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();

            ArrayList sts = new ArrayList();

            using (SqlDataReader DR = oCmd.ExecuteReader())
            {
                while (DR.Read())
                {
                    // An entry is added even when some fields fail validation. Those fields keep
                    // the defaults of PrintControlRuleSubmissionTimeEntryData.
                    PrintControlRuleSubmissionTimeEntryData sted = new PrintControlRuleSubmissionTimeEntryData();

                    DayOfWeek tempDow;
                    byte tempByteDow;
                    if (SecurityCommonDb.ValidateDatabaseValue(out tempByteDow, DR.GetByte(DR.GetOrdinal("StartDay")).ToString()))
                    {
                        // The byte is cast back to DayOfWeek using the same numbering the writer
                        // used. A stored value above 6 produces an undefined DayOfWeek rather than
                        // an error.
                        tempDow = (DayOfWeek)tempByteDow;
                        sted.StartDay = tempDow;
                    }

                    byte start_hour;
                    if (SecurityCommonDb.ValidateDatabaseValue(out start_hour, DR.GetByte(DR.GetOrdinal("StartHour")).ToString()))
                    {
                        sted.StartHour = start_hour;
                    }

                    byte start_minute;
                    if (SecurityCommonDb.ValidateDatabaseValue(out start_minute, DR.GetByte(DR.GetOrdinal("StartMinute")).ToString()))
                    {
                        sted.StartMinute = start_minute;
                    }

                    byte tempByteDow2;
                    if (SecurityCommonDb.ValidateDatabaseValue(out tempByteDow2, DR.GetByte(DR.GetOrdinal("EndDay")).ToString()))
                    {
                        tempDow = (DayOfWeek)tempByteDow2;
                        sted.EndDay = tempDow;
                    }

                    byte end_hour;
                    if (SecurityCommonDb.ValidateDatabaseValue(out end_hour, DR.GetByte(DR.GetOrdinal("EndHour")).ToString()))
                    {
                        sted.EndHour = end_hour;
                    }

                    byte end_minute;
                    if (SecurityCommonDb.ValidateDatabaseValue(out end_minute, DR.GetByte(DR.GetOrdinal("EndMinute")).ToString()))
                    {
                        sted.EndMinute = end_minute;
                    }
                    sts.Add(sted);

                }
            }

            oCmd.Connection.Close();

            return sts;
        }

        /// <summary>
        /// Gets the IDs of assigned document types for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="PrintControlRuleID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <returns>
        /// An ArrayList of document type IDs.
        /// </returns>
        public ArrayList GetAssignedDocumentTypeIDs(int PrintControlRuleID)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_GetAssignedDocumentTypeIDs", oConn);
            oCmd.Parameters.Add("@PrintControlRuleID", PrintControlRuleID);
            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            ArrayList returnValue = new ArrayList();
            oCmd.Connection.Open();
            try
            {
                using (SqlDataReader DR = oCmd.ExecuteReader())
                {
                    while (DR.Read())
                    {
                        int tempType;
                        // Document type IDs that fail validation are dropped silently rather than
                        // reported.
                        if (SecurityCommonDb.ValidateDatabaseValue(out tempType, DR[0].ToString()))
                        {
                            returnValue.Add(tempType);
                        }
                    }
                }
            }
            finally
            {
                oCmd.Connection.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Assigns a document type to the specified print control rule.
        /// </summary>
        /// 
        /// <param name="PrintControlRuleID">
        /// The print control ID.
        /// </param>
        /// 
        /// <param name="DocumentTypeID">
        /// The document type ID.
        /// </param>
        public void AssignDocumentType(int PrintControlRuleID, int DocumentTypeID)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_AssignDocumentType", oConn);
            oCmd.Parameters.Add("@PrintControlRuleID", PrintControlRuleID);
            oCmd.Parameters.Add("@DocumentTypeID", DocumentTypeID);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Unassigns a document type from the specified print control rule.
        /// </summary>
        /// 
        /// <param name="PrintControlRuleID">
        /// The print control ID.
        /// </param>
        /// 
        /// <param name="DocumentTypeID">
        /// The document type ID.
        /// </param>
        public void UnassignDocumentType(int PrintControlRuleID, int DocumentTypeID)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_UnassignDocumentType", oConn);
            oCmd.Parameters.Add("@PrintControlRuleID", PrintControlRuleID);
            oCmd.Parameters.Add("@DocumentTypeID", DocumentTypeID);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Gets the IDs of assigned customer groups for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="PrintControlRuleID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <returns>
        /// An ArrayList of customer group IDs.
        /// </returns>
        public ArrayList GetAssignedCustomerGroupIDs(int PrintControlRuleID)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_GetAssignedCustomerGroupIDs", oConn);
            oCmd.Parameters.Add("@PrintControlRuleID", PrintControlRuleID);
            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();

            ArrayList returnValue = new ArrayList();
            try
            {
                using (SqlDataReader DR = oCmd.ExecuteReader())
                {
                    while (DR.Read())
                    {
                        int tempType;
                        // Customer group IDs that fail validation are dropped silently.
                        if (SecurityCommonDb.ValidateDatabaseValue(out tempType, DR[0].ToString()))
                        {
                            returnValue.Add(tempType);
                        }
                    }
                }
            }
            finally
            {
                oCmd.Connection.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Assigns a customer group to the specified print control rule.
        /// </summary>
        /// 
        /// <param name="PrintControlRuleID">
        /// The print control ID.
        /// </param>
        /// 
        /// <param name="CustomerGroupID">
        /// The customer group ID.
        /// </param>
        public void AssignCustomerGroup(int PrintControlRuleID, int CustomerGroupID)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_AssignCustomerGroup", oConn);
            oCmd.Parameters.Add("@PrintControlRuleID", PrintControlRuleID);
            oCmd.Parameters.Add("@CustomerGroupID", CustomerGroupID);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Unassigns a customer group to the specified print control rule.
        /// </summary>
        /// 
        /// <param name="PrintControlRuleID">
        /// The print control ID.
        /// </param>
        /// 
        /// <param name="CustomerGroupID">
        /// The customer group ID.
        /// </param>
        public void UnassignCustomerGroup(int PrintControlRuleID, int CustomerGroupID)
        {
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_UnassignCustomerGroup", oConn);
            oCmd.Parameters.Add("@PrintControlRuleID", PrintControlRuleID);
            oCmd.Parameters.Add("@CustomerGroupID", CustomerGroupID);

            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                oCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Gets the job type characteristic for the specified print control rule.
        /// </summary>
        /// 
        /// <param name="PrintControlRuleID">
        /// The print control rule ID.
        /// </param>
        /// 
        /// <returns>
        /// An int representing the job type characteristic.
        /// </returns>
        public int GetJobType(int PrintControlRuleID)
        {
            // A rule with no row, or a procedure that returns no row, yields 0 as the job type.
            int returnValue = 0;
            SqlConnection oConn = new SqlConnection(this.Dsn);
            SqlCommand oCmd = new SqlCommand("PrintControlRule_GetJobType", oConn);
            oCmd.Parameters.Add("@ID", PrintControlRuleID);
            oCmd.CommandTimeout = 90;
            oCmd.CommandType = CommandType.StoredProcedure;

            oCmd.Connection.Open();
            try
            {
                using (SqlDataReader DR = oCmd.ExecuteReader())
                {
                    if (DR.Read())
                    {
                        // The direct int cast requires the first column to be SQL int, and a NULL
                        // there throws InvalidCastException.
                        returnValue = (int)DR[0];
                    }
                }
            }
            finally
            {
                oCmd.Connection.Close();
            }

            return returnValue;
        }
    }
}
