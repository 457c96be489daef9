using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using CaldaNex.Utilities;
using System.Configuration;


namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for print policy plans, their per-category defaults and their links to printers
    /// and print control rules. Each call opens its own connection and closes it before returning,
    /// except Get, which hands an open reader to the caller.
    /// </summary>
    class PrintPolicyPlanDB : BaseDB, IPrintPolicyPlanDB
    {
        /// <summary>
        /// Constructor for PrintPolicyPlanDB
        /// </summary>
        /// <param name="Dsn">DSN for the database to open connection to.</param>
        public PrintPolicyPlanDB(string Dsn) : base(Dsn)
        {
        }

        #region get all print policy plan information methods        

        /// <summary>
        /// Retrieves all IDs in the database
        /// </summary>
        /// <returns>An ArrayList of ints representing the IDs</returns>
        public ArrayList GetAllIDs()
        {
            // The connection is opened before the try block, so a failed Open throws straight to
            // the caller with nothing left to close.
            SqlConnection cn;
            SqlCommand cmd;
            string strSql = "PrintPolicyPlan_GetAllIDs";

            cn = new SqlConnection(this.Dsn);
            cmd = new SqlCommand(strSql, cn);
            cmd.CommandTimeout = 30;
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Connection.Open();
            ArrayList idList = new ArrayList();
            try
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // IDs are added boxed as read from the first column, so callers must cast
                        // each entry back to the database type.
                        idList.Add(reader[0]);
                    }
                }
            }
            finally
            {
                cmd.Connection.Close();
            }
            return idList;
        }


        /// <summary>
        /// Get all Print Policy Plan names from database. (PrintPolicyPlanName, Name)
        /// </summary>
        /// <returns>A dictionary of all print policy plan IDs and names, with a blank entry for ID 0.</returns>
        public System.Collections.Generic.IDictionary<int, String> GetPrintPolicyPlanNamesAll()
        {

            SqlConnection cn;
            SqlCommand cmd;
            string strSql = "PrintPolicyPlan_GetAll";

            cn = new SqlConnection(this.Dsn);
            cmd = new SqlCommand(strSql, cn);
            cmd.CommandTimeout = 30;
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Connection.Open();
            // The key 0 is taken by the blank entry, so a plan stored with ID 0 would make Add
            // throw a duplicate key exception.
            System.Collections.Generic.Dictionary<int, String> printPolicyPlanAll = new System.Collections.Generic.Dictionary<int, string>();

            // Add a blank one
            printPolicyPlanAll.Add(0, "-");

            try
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Both columns are read with typed getters, so a NULL Name throws instead
                        // of being stored.
                        printPolicyPlanAll.Add(reader.GetInt32(reader.GetOrdinal("PrintPolicyPlanID")), reader.GetString(reader.GetOrdinal("Name")));
                    }
                }
            }
            finally
            {
                cmd.Connection.Close();
            }
            return printPolicyPlanAll;
        }

        /// <summary>
        /// Gets the currently selected default(s) for pritn policy plan(s).
        /// </summary>
        /// <returns>Dictionary of the current defaults (key: Category, value: PrintPolicyPlanData)</returns>
        public IDictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData> GetPrintPolicyPlanDefaults()
        {
            // A category header row with no plan gives a null value, while a category with no rows
            // at all has no key. Callers must check both cases.
            IDictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData> defaults =
                new Dictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "PrintPolicyPlan_GetDefaults"))
            {
             
                // A new instance is created for every row, so rows never share a plan object.
                PrintPolicyPlanData planData = null;
                while (reader.Read())
                {
                    planData = new PrintPolicyPlanData();
                    // A NULL plan ID becomes -1. The row is then only a category marker and its
                    // plan columns are not read.
                    planData.ID = (reader["PrintPolicyPlanID"] as int?) ?? -1;
                    // if there is no PPP ID then this is just for a category header
                    if (planData.ID != -1)
                    {
                      
                        // Name and Description use "as string", so NULL becomes null here, whereas
                        // GetData throws on a NULL in these columns.
                        planData.Name = reader["Name"] as string;
                        planData.Description = reader["Description"] as string;
                        planData.Enabled = reader.GetBoolean(reader.GetOrdinal("Enabled"));
                        planData.LastEditedBy = reader.GetString(reader.GetOrdinal("LastEditedBy"));
                        planData.DateLastEdited = reader.GetDateTime(reader.GetOrdinal("DateLastEdited"));
                        planData.RecommendAlternativePrinters = reader.GetBoolean(reader.GetOrdinal("RecommendAltPrinters"));
                        planData.RequestChargebackCode = reader.GetInt32(reader.GetOrdinal("RequestChargebackCode"));
                        planData.SkinType = (PrintPolicyPlanData.DialogSkinType)reader.GetByte(reader.GetOrdinal("DialogSkinType"));
                        // Nullable columns fall back to 0 or false so that older rows without
                        // these settings still load.
                        planData.TargetLocation = (reader.IsDBNull(reader.GetOrdinal("RecommendedPrinterLocation")) ?
                          Int16.Parse("0") : reader.GetInt16(reader.GetOrdinal("RecommendedPrinterLocation")));
                        planData.AllowModificationOneSided = (reader.IsDBNull(reader.GetOrdinal("AllowModificationOneSided")) ?
                          false : reader.GetBoolean(reader.GetOrdinal("AllowModificationOneSided")));
                        planData.AllowModificationColor = (reader.IsDBNull(reader.GetOrdinal("AllowModificationColor")) ?
                          false : reader.GetBoolean(reader.GetOrdinal("AllowModificationColor")));
                        planData.TrackingQuotas = (reader.IsDBNull(reader.GetOrdinal("TrackingQuotas")) ?
                          false : reader.GetBoolean(reader.GetOrdinal("TrackingQuotas")));

                        planData.SkipConfirmMsg = (reader.IsDBNull(reader.GetOrdinal("SkipConfirmMsg"))) ?
                          false : reader.GetBoolean(reader.GetOrdinal("SkipConfirmMsg"));

                        planData.SkipConfirmMsgCount = (reader.IsDBNull(reader.GetOrdinal("SkipCount")) ?
                          0 : reader.GetInt32(reader.GetOrdinal("SkipCount")));

                        planData.SkipConfirmMsgDownGrade = (reader.IsDBNull(reader.GetOrdinal("MsgDownGrade"))) ?
                          false : reader.GetBoolean(reader.GetOrdinal("MsgDownGrade"));
                    }
                    // Category text that does not match an enum name maps to None. Two such rows,
                    // or two rows for one category, make Add throw a duplicate key exception.
                    defaults.Add(getPrintPolicyPlanDefaultCategory(reader.GetString(reader.GetOrdinal("PrinterCategory"))),
                        planData);   
                }

            }
            return defaults;
        }


        /// <summary>
        /// Figures out which PPP is the default for a category.
        /// </summary>
        /// <param name="category">Category to look for</param>
        /// <returns>Enumerated value</returns>
        private PrintPolicyPlanDefaultCategory getPrintPolicyPlanDefaultCategory(string category)
        {
            PrintPolicyPlanDefaultCategory defaultCategory;

            // Matching ignores case, so "color" and "Color" give the same category. Numeric text
            // also parses, even when it is outside the defined values.
            if (!Enum.TryParse<PrintPolicyPlanDefaultCategory>(category, true, out defaultCategory))
            {
                defaultCategory = PrintPolicyPlanDefaultCategory.None;
            }
            return defaultCategory;
        }

        /// <summary>
        /// Sets the specified PPP as the default for a category. 
        /// </summary>
        /// <param name="id">ID for the PPP to be set as default. Null ID sets printers to have no PPP</param>
        /// <param name="category">Category the default belongs to</param>
        /// <returns>True if everything's good.</returns>
        public bool SetPrintPolicyPlanDefault(int? id, PrintPolicyPlanDefaultCategory category)
        {

            SqlConnection cn;
            SqlCommand cmd;
            string strSql = "PrintPolicyPlan_SetDefault";

            cn = new SqlConnection(this.Dsn);
            cmd = new SqlCommand(strSql, cn);
            // When id is null, the parameter has a null value and is left out of the call, so the
            // procedure's own default for @PrintPolicyPlanID applies.
            cmd.Parameters.Add("@PrintPolicyPlanID", id);
            cmd.Parameters.Add("@PrinterCategory", (System.Data.SqlTypes.SqlString)category.ToString());
            cmd.CommandTimeout = 90;
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Connection.Open();
            int returnVal = 0;
            try
            {
                returnVal = cmd.ExecuteNonQuery();
            }
            finally
            {
                cmd.Connection.Close();
            }
            // Success means exactly one affected row. A procedure that touches several rows, or
            // runs with NOCOUNT, reports false.
            return (returnVal == 1);
        }

        /// <summary>
        /// Sets the policy plan for a printer
        /// </summary>
        /// <param name="printerID">id of the printer</param>
        /// <param name="useDefaylt">Whether to use the default PPP or a custom one for the printer</param>
        /// <param name="planID">Set this to null to reset the printer to it's type default</param>
        public void SetPrinterPolicyPlan(int printerID, bool useDefaylt, int? planID)
        {
            // A plan ID is still stored in default mode, which keeps a custom choice that can be
            // switched back on later.
            if (useDefaylt == true)
            {
                // when using default, a missing or non-positive plan ID is stored as NULL
                SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, "update printer2 set p2_PrintPolicyPlanUseDefault=1, p2_PrintPolicyPlanID=@PlanID  where p2_printerID=@PrinterID",
                    new SqlParameter[] { new SqlParameter("@PlanID", (planID == null || planID < 1) ? (object)DBNull.Value : planID.Value), new SqlParameter("@PrinterID", printerID) });
                return;
            }

            // When not using the default, null clears the plan outright. The printer then has no
            // plan rather than falling back to the default.
            if (planID != null)
            {
                SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, "update printer2 set p2_PrintPolicyPlanUseDefault=0, p2_PrintPolicyPlanID=@PlanID  where p2_printerID=@PrinterID",
                    new SqlParameter[] { new SqlParameter("@PlanID", planID.Value), new SqlParameter("@PrinterID", printerID) });
            }
            else
            {
                SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, "update printer2 set p2_PrintPolicyPlanUseDefault=0, p2_PrintPolicyPlanID=null  where p2_printerID=@PrinterID",
                    new SqlParameter[] { new SqlParameter("@PrinterID", printerID) });
            }
        }
        #endregion

        /// <summary>
        /// Gets the Print Policy Plan's ID based on name.
        /// </summary>
        /// <param name="Name">The name to retrieve information about.</param>
        /// <param name="Id">The Id corresponding to this name.</param>
        /// <returns>True if the name exists, false otherwise</returns>
        public bool GetID(string Name, out int Id)
        {
            bool retVal = false;

            SqlParameter pName = new SqlParameter("@Name", Name);

            // Call the stored procedure to get the ID for the name
            using (SqlDataReader reader = SqlHelper.ExecuteReader(this.Dsn, System.Data.CommandType.StoredProcedure,
                "PrintPolicyPlan_GetIDByName", new SqlParameter[] { pName }))
            {
                if (reader.Read())
                {
                    // Only the first row is used. If several plans share a name, the one returned
                    // depends on the procedure's ordering.
                    Id = (int)reader[0];
                    retVal = true;
                }
                else
                {
                    Id = -1;
                }

                // After getting a record, Read again to finish execution of the StoredProcedure.
                reader.Read();
            }
            return retVal;
        }

        /// <summary>
        /// Retrieves the print policy plan information based on given unique ID.
        /// </summary>
        /// <returns>A reader containing the print policy plan data</returns>
        public IDataReader Get(int ID)
        {
            SqlParameter pID = new SqlParameter("@ID", ID);

            // Call the stored procedure to get the corresponding plan
            SqlDataReader resultReader = SqlHelper.ExecuteReader(this.Dsn, System.Data.CommandType.StoredProcedure,
                "PrintPolicyPlan_GetByID", new SqlParameter[] { pID });

            return resultReader;
        }

        /// <summary>
        /// Retrieves the print policy plan information based on given unique ID.
        /// </summary>
        /// <returns>The print policy plan data, or null if not found</returns>
        public PrintPolicyPlanData GetData(int ID)
        {
            // Only the first row is mapped. The ID property is never set, so the returned object
            // has its default ID and callers must track the ID themselves.
            PrintPolicyPlanData rowData = null;

            using (IDataReader resultReader = Get(ID))
            {

                if (resultReader.Read())
                {
                    rowData = new PrintPolicyPlanData();

                    // Name and Description use GetString, so a NULL in either column throws here.
                    rowData.Name = resultReader.GetString(resultReader.GetOrdinal("Name"));
                    rowData.Description = resultReader.GetString(resultReader.GetOrdinal("Description"));
                    rowData.Enabled = resultReader.GetBoolean(resultReader.GetOrdinal("Enabled"));
                    rowData.LastEditedBy = resultReader.GetString(resultReader.GetOrdinal("LastEditedBy"));
                    rowData.DateLastEdited = resultReader.GetDateTime(resultReader.GetOrdinal("DateLastEdited"));
                    rowData.RecommendAlternativePrinters = resultReader.GetBoolean(resultReader.GetOrdinal("RecommendAltPrinters"));
                    rowData.RequestChargebackCode = resultReader.GetInt32(resultReader.GetOrdinal("RequestChargebackCode"));
                    rowData.SkinType = (PrintPolicyPlanData.DialogSkinType)resultReader.GetByte((resultReader.GetOrdinal("DialogSkinType")));
                    rowData.TargetLocation = (resultReader.IsDBNull(resultReader.GetOrdinal("RecommendedPrinterLocation")) ?
                        Int16.Parse("0") : resultReader.GetInt16(resultReader.GetOrdinal("RecommendedPrinterLocation")));
                    rowData.AllowModificationOneSided = (resultReader.IsDBNull(resultReader.GetOrdinal("AllowModificationOneSided")) ? false : resultReader.GetBoolean(resultReader.GetOrdinal("AllowModificationOneSided")));
                    rowData.AllowModificationColor = (resultReader.IsDBNull(resultReader.GetOrdinal("AllowModificationColor")) ? false : resultReader.GetBoolean(resultReader.GetOrdinal("AllowModificationColor")));
                    rowData.TrackingQuotas = (resultReader.IsDBNull(resultReader.GetOrdinal("TrackingQuotas")) ? false : resultReader.GetBoolean(resultReader.GetOrdinal("TrackingQuotas")));

                    rowData.SkipConfirmMsg = (resultReader.IsDBNull(resultReader.GetOrdinal("SkipConfirmMsg"))) ?
                        false : resultReader.GetBoolean(resultReader.GetOrdinal("SkipConfirmMsg"));

                    rowData.SkipConfirmMsgCount = (resultReader.IsDBNull(resultReader.GetOrdinal("SkipCount")) ?
                        0 : resultReader.GetInt32(resultReader.GetOrdinal("SkipCount")));

                    rowData.SkipConfirmMsgDownGrade = (resultReader.IsDBNull(resultReader.GetOrdinal("MsgDownGrade"))) ?
                        false : resultReader.GetBoolean(resultReader.GetOrdinal("MsgDownGrade"));

                }

                // After getting the return value, Read again to finish execution of the StoredProcedure.
                resultReader.Read();

            }

            return rowData;
        }

        /// <summary>
        /// Sets the information of a print policy plan.
        /// </summary>
        /// <param name="ID">The unique ID.</param>
        /// <param name="data">The print policy plan data.</param>
        /// <returns>True if the database update completed, false otherwise</returns>
        public bool SetData(int ID, PrintPolicyPlanData data)
        {
            SqlConnection cn;
            SqlCommand cmd;
            string strSql = "PrintPolicyPlan_SetData";

            cn = new SqlConnection(this.Dsn);
            cmd = new SqlCommand(strSql, cn);
            // The edit timestamp is refreshed on the caller's object before it is sent, so the
            // object is changed even if the update fails.
            data.UpdateLastEditedDateTime();
            cmd.Parameters.Add("@ID", ID);
            cmd.Parameters.Add("@Name", (System.Data.SqlTypes.SqlString)data.Name);
            cmd.Parameters.Add("@Enabled", data.Enabled);
            cmd.Parameters.Add("@Description", (System.Data.SqlTypes.SqlString)data.Description);
            cmd.Parameters.Add("@LastEditedBy", (System.Data.SqlTypes.SqlString)data.LastEditedBy);
            cmd.Parameters.Add("@DateLastEdited", (System.Data.SqlTypes.SqlDateTime)data.DateLastEdited);
            cmd.Parameters.Add("@RecommendAltPrinters", data.RecommendAlternativePrinters);
            // Parameters are matched by name to the stored procedure, so their order does not
            // matter.
            cmd.Parameters.Add("@RecommendedPrinterLocation", data.TargetLocation);
            cmd.Parameters.Add("@AllowModificationOneSided", data.AllowModificationOneSided);
            cmd.Parameters.Add("@AllowModificationColor", data.AllowModificationColor);
            cmd.Parameters.Add("@TrackingQuotas", data.TrackingQuotas);
            cmd.Parameters.Add("@RequestChargebackCode", data.RequestChargebackCode);
            // The enum is passed as an object and its SqlDbType is inferred from its underlying
            // type, which must suit the procedure's parameter.
            cmd.Parameters.Add("@DialogSkinType", data.SkinType);
            cmd.Parameters.Add("@SkipConfirmMsg", data.SkipConfirmMsg);
            cmd.Parameters.Add("@SkipCount", data.SkipConfirmMsgCount);
            cmd.Parameters.Add("@MsgDownGrade", data.SkipConfirmMsgDownGrade);
            cmd.CommandTimeout = 90;
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Connection.Open();
            int returnVal = 0;
            try
            {
                returnVal = cmd.ExecuteNonQuery();
            }
            finally
            {
                cmd.Connection.Close();
            }
            // Success means exactly one affected row, the same rule as SetPrintPolicyPlanDefault.
            return (returnVal == 1);
        }

        

        /// <summary>
        /// Retrieves the print policy plan name corresponding to given unique ID.
        /// </summary>
        /// <returns>The name.</returns>
        public string GetName(int ID)
        {
            string Name = null;
            
                // This loads the whole plan to read its name. An unknown ID gives null.
                PrintPolicyPlanData planData = GetData(ID);
                if (planData != null)
                {
                    Name = planData.Name;
                }
            
            return Name;
        }

        /// <summary>
        /// Records a print policy plan in the database.
        /// </summary>
        /// <param name="data">The print policy plan data.</param>
        /// <returns>The unique Id number assigned to the print policy plan.</returns>
        public int AddPrintPolicyPlan(PrintPolicyPlanData data)
        {
            int id;

            SqlConnection cn;
            SqlCommand cmd;
            string strSql = "PrintPolicyPlan_AddPrintPolicyPlan";

            cn = new SqlConnection(this.Dsn);
            cmd = new SqlCommand(strSql, cn);
            // The stamp is refreshed before insert, so the stored creation time is the time of
            // this call.
            data.UpdateLastEditedDateTime();
            cmd.Parameters.Add("@Name", (System.Data.SqlTypes.SqlString)data.Name);
            cmd.Parameters.Add("@Enabled", data.Enabled);
            cmd.Parameters.Add("@Description", (System.Data.SqlTypes.SqlString)data.Description);
            cmd.Parameters.Add("@LastEditedBy", (System.Data.SqlTypes.SqlString)data.LastEditedBy);
            cmd.Parameters.Add("@DateLastEdited", (System.Data.SqlTypes.SqlDateTime)data.DateLastEdited);
            cmd.Parameters.Add("@RecommendAltPrinters", data.RecommendAlternativePrinters);
            cmd.Parameters.Add("@RecommendedPrinterLocation", data.TargetLocation);
            cmd.Parameters.Add("@AllowModificationOneSided", data.AllowModificationOneSided);
            cmd.Parameters.Add("@AllowModificationColor", data.AllowModificationColor);
            cmd.Parameters.Add("@TrackingQuotas", data.TrackingQuotas);
            cmd.Parameters.Add("@RequestChargebackCode", data.RequestChargebackCode);
            cmd.Parameters.Add("@DialogSkinType", data.SkinType);
            cmd.Parameters.Add("@SkipConfirmMsg", data.SkipConfirmMsg);
            cmd.Parameters.Add("@SkipCount", data.SkipConfirmMsgCount);
            cmd.Parameters.Add("@MsgDownGrade", data.SkipConfirmMsgDownGrade);
            SqlParameter pID = new SqlParameter();
            pID.Direction = System.Data.ParameterDirection.Output;
            pID.ParameterName = "@ID";
            pID.SqlDbType = System.Data.SqlDbType.Int;
            pID.Size = 4;
            cmd.Parameters.Add(pID);
            cmd.CommandTimeout = 90;
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Connection.Open();
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                cmd.Connection.Close();
            }
            // The output value is read after the connection closes. If the procedure leaves @ID
            // NULL, the cast throws.
            id = (int)pID.Value;

            return id;
        }

        /// <summary>
        /// Check whether the given print policy plan name exists in the database.
        /// </summary>
        /// <param name="name">The print policy plan name.</param>
        /// <returns>True if the name exists.</returns>
        public bool Exists(string name)
        {
            SqlConnection cn;
            SqlCommand cmd;
            string strSql = "PrintPolicyPlan_Exists";

            cn = new SqlConnection(this.Dsn);
            cmd = new SqlCommand(strSql, cn);
            cmd.Parameters.Add("@Name", (System.Data.SqlTypes.SqlString)name);
            SqlParameter pRet = new SqlParameter();
            pRet.Direction = System.Data.ParameterDirection.Output;
            pRet.ParameterName = "@retval";
            pRet.SqlDbType = System.Data.SqlDbType.Bit;
            // This starting value is overwritten when the procedure sets @retval. If the procedure
            // leaves it NULL, the cast below throws.
            pRet.Value = false;
            cmd.Parameters.Add(pRet);
            cmd.CommandTimeout = 90;
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Connection.Open();
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                cmd.Connection.Close();
            }
            return (bool)pRet.Value;
        }

        /// <summary>
        /// Remove a print policy plan.
        /// </summary>
        /// <param name="ID">The unique ID of the print policy plan.</param>
        public void Delete(int ID)
        {
            SqlConnection cn;
            SqlCommand cmd;
            string strSql = "PrintPolicyPlan_DeleteByID";

            cn = new SqlConnection(this.Dsn);
            cmd = new SqlCommand(strSql, cn);
            // Unlike the other methods, here Open happens inside the try, so Close in finally also
            // runs after a failed Open.
            try
            {
                cmd.Parameters.Add("@ID", ID);
                cmd.CommandTimeout = 90;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// This method returns a list of all printers names that are assigned
        /// to the specified print policy plan.
        /// </summary>
        /// <returns>A StringCollection containing printer names.</returns>
        public StringCollection GetAssignedPrinterNames(int PrintPolicyPlanID)
        {
            SqlConnection cn;
            SqlCommand cmd;
            string strSql = "PrintPolicyPlan_GetAssignedPrinterNames";

            cn = new SqlConnection(this.Dsn);
            cmd = new SqlCommand(strSql, cn);
            cmd.Parameters.Add("@PrintPolicyPlanID", PrintPolicyPlanID);
            cmd.CommandTimeout = 90;
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Connection.Open();
            StringCollection printerNames = new StringCollection();
            try
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        printerNames.Add(reader.GetString(0));
                    }
                }
            }
            finally
            {
                cmd.Connection.Close();
            }
            return printerNames;
        }


        /// <summary>
        /// This method returns a list of all printer IDs that are assigned
        /// to the specified print policy plan.
        /// </summary>
        /// <returns>An ArrayList containing printer IDs.</returns>
        public ArrayList GetAssignedPrinterIDs(int PrintPolicyPlanID)
        {
            SqlConnection cn;
            SqlCommand cmd;
            string strSql = "PrintPolicyPlan_GetAssignedPrinterIDs";

            cn = new SqlConnection(this.Dsn);
            cmd = new SqlCommand(strSql, cn);
            cmd.Parameters.Add("@PrintPolicyPlanID", PrintPolicyPlanID);
            cmd.CommandTimeout = 90;
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Connection.Open();
            ArrayList printerIDs = new ArrayList();
            try
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    int id = 0;
                    while (reader.Read())
                    {
                        // Each value is checked by text. Rows that fail the check are skipped
                        // silently, so the list can be shorter than the number of rows.
                        if (MimeZo.SecurityProvider.SecurityCommonDb.ValidateDatabaseValue(out id, reader[0].ToString()) == true)
                        {
                            printerIDs.Add(id);
                        }
                    }
                }
            }
            finally
            {
                cmd.Connection.Close();
            }
            return printerIDs;
        }


        /// <summary>
        /// This method returns a list of all print control rule IDs that are assigned
        /// to the specified print policy plan.
        /// </summary>
        /// <returns>An ArrayList containing print control rule IDs.</returns>
        public ArrayList GetAssignedPrintControlRuleIDs(int PrintPolicyPlanID)
        {
            SqlConnection cn;
            SqlCommand cmd;
            string strSql = "PrintPolicyPlan_GetAssignedRuleIDs";

            cn = new SqlConnection(this.Dsn);
            cmd = new SqlCommand(strSql, cn);
            cmd.Parameters.Add("@PrintPolicyPlanID", PrintPolicyPlanID);
            cmd.CommandTimeout = 90;
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Connection.Open();
            ArrayList ruleIDs = new ArrayList();
            try
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    int id = 0;
                    while (reader.Read())
                    {
                        // Invalid rule IDs are skipped silently, in the same way as printer IDs.
                        if (MimeZo.SecurityProvider.SecurityCommonDb.ValidateDatabaseValue(out id, reader[0].ToString()) == true)
                        {
                            ruleIDs.Add(id);
                        }
                    }
                }
            }
            finally
            {
                cmd.Connection.Close();
            }
            return ruleIDs;
        }



        /// <summary>
        /// Tie the specified ruleID to the specified print policy plan.
        /// </summary>
        /// <param name="PrintPolicyPlanID">The print policy plan id.</param>
        /// <param name="PrintControlRuleID">The print control rule id.</param>
        public void AssignPrintControlRule(int PrintPolicyPlanID, int PrintControlRuleID)
        {
            SqlConnection cn;
            SqlCommand cmd;
            string strSql = "PrintPolicyPlan_AssignRule";

            cn = new SqlConnection(this.Dsn);
            cmd = new SqlCommand(strSql, cn);
            cmd.Parameters.Add("@PrintPolicyPlanID", PrintPolicyPlanID);
            cmd.Parameters.Add("@PrintControlRuleID", PrintControlRuleID);
            cmd.CommandTimeout = 90;
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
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
        /// Untie the specified ruleID from the specified print policy plan ID.
        /// </summary>
        /// <param name="PrintPolicyPlanID">The print policy plan id.</param>
        /// <param name="PrintControlRuleID">The print control rule id.</param>
        public void UnassignPrintControlRule(int PrintPolicyPlanID, int PrintControlRuleID)
        {
            SqlConnection cn;
            SqlCommand cmd;
            string strSql = "PrintPolicyPlan_UnassignRule";

            cn = new SqlConnection(this.Dsn);
            cmd = new SqlCommand(strSql, cn);
            cmd.Parameters.Add("@PrintPolicyPlanID", PrintPolicyPlanID);
            cmd.Parameters.Add("@PrintControlRuleID", PrintControlRuleID);
            cmd.CommandTimeout = 90;
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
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
        /// Assigns the print policy plan to the printer
        /// </summary>
        /// <param name="PrinterID"></param>
        /// <param name="PrintPolicyPlanID"></param>
        public void AssignPrintPolicyPlan(int PrinterID, int PrintPolicyPlanID)
        {
            SqlConnection cn;
            SqlCommand cmd;
            string strSql = "PrintPolicyPlan_AssignToPrinter";

            cn = new SqlConnection(this.Dsn);
            cmd = new SqlCommand(strSql, cn);
            cmd.Parameters.Add("@PrintPolicyPlanID", PrintPolicyPlanID);
            cmd.Parameters.Add("@PrinterID", PrinterID);
            cmd.CommandTimeout = 90;
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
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
        /// Gets the PPP assigned to the printer. If the printer will use default, PPP ID will
        /// be -1.
        /// </summary>
        /// <param name="PrinterID">ID for the printer to look for</param>
        /// <returns>PPP ID. if printer will use default, value will be -1</returns>
        public int GetAssignedPrintPolicyPlanID(int PrinterID)
        {
            bool useDefault = false;
            // The use-default flag is discarded here, so callers of this overload cannot tell
            // "uses default" apart from "no row found". Both return -1.
            return GetAssignedPrintPolicyPlanID(PrinterID, ref useDefault);
        }


        /// <summary>
        /// Gets the PPP assigned to the printer. If the printer will use default, PPP ID will
        /// be -1.
        /// </summary>
        /// <param name="PrinterID">ID for the printer to look for</param>
        /// <param name="useDefault">Output: Is default being used for this printer?</param>
        /// <returns>PPP ID. If printer will use default, value will be -1</returns>
        public int GetAssignedPrintPolicyPlanID(int PrinterID, ref bool useDefault)
        {
            SqlConnection cn;
            SqlCommand cmd;
            string strSql = "PrintPolicyPlan_GetPrintersAssignedPlan";

            cn = new SqlConnection(this.Dsn);
            cmd = new SqlCommand(strSql, cn);
            cmd.Parameters.Add("@PrinterID", PrinterID);
            cmd.CommandTimeout = 90;
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Connection.Open();
            int result = -1;
            try
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Column 1 is the use-default flag and column 0 is the plan ID. A NULL in
                    // either one makes its cast throw.
                    if (reader.Read())
                    {
                        useDefault = (bool)reader[1];
                        if (!useDefault)
                            result = (int)reader[0];
                    }
                    // Advances past a possible second row before the reader is disposed.
                    reader.Read();
                }
            }
            finally
            {
                cmd.Connection.Close();
            }
            return result;
        }

        /// <summary>
        /// Removes any PPPs assigned to the printer
        /// </summary>
        /// <param name="PrinterID"></param>
        public void ClearPrintPolicyPlan(int PrinterID)
        {
            SqlConnection cn;
            SqlCommand cmd;
            // This is the same procedure as AssignPrintPolicyPlan, called without
            // @PrintPolicyPlanID, so clearing depends on that parameter's default inside the
            // procedure.
            string strSql = "PrintPolicyPlan_AssignToPrinter";

            cn = new SqlConnection(this.Dsn);
            cmd = new SqlCommand(strSql, cn);
            cmd.Parameters.Add("@PrinterID", PrinterID);
            cmd.CommandTimeout = 90;
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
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
        /// Changes whether the printer should use the default policy plan for it's printer category
        /// </summary>
        /// <param name="printerID">ID of the printer to change</param>
        /// <param name="useDefault"> Use default policy plan?</param>
        /// <returns>True if successful in modifying.</returns>
        public bool UpdatePolicyPlanUseDefault(int printerID, bool useDefault)
        {
            // Only the listed exception types are logged and turned into false. Any other
            // exception still reaches the caller.
            try
            {
                using (SqlConnection conn = new SqlConnection(Dsn))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("PolicyPlanUseDefault_Modify");
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandTimeout = 30;
                    cmd.Parameters.Add("@PrinterID", SqlDbType.Int);
                    cmd.Parameters.Add("@PolicyPlanUseDefault", SqlDbType.Bit);

                    cmd.Parameters["@PrinterID"].Value = printerID;
                    cmd.Parameters["@PolicyPlanUseDefault"].Value = useDefault;

                    cmd.ExecuteNonQuery();
                    // The using block closes the connection again when disposing it, and a second
                    // Close is harmless.
                    cmd.Connection.Close();
                }
                return true;
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (ObjectDisposedException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (InvalidCastException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (SqlException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (ConfigurationErrorsException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (System.IO.IOException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            return false;
        }
    }
}
