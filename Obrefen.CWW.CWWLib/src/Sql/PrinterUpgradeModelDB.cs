using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;

namespace Obrefen.CWW.CWWLib.Sql
{

    /// <summary>
    /// Handles all SQL related items for pums.
    /// </summary>
    internal class PrinterUpgradeModelDB : BaseDB, IPrinterUpgradeModelDB
    {
        private const string GET_ALL_MODELS = "printerUpgradeModel_GetAllModels";
        private const string GET_SELECTED_MODELS = "printerUpgradeModel_GetSelectedModels";
        private const string GET_ID_BY_MODEL_NAME = "printerUpgradeModel_GetIdByModelName";
        private const string GET_MODEL_BY_CONTAINS = "printerUpgradeModel_GetModelByContains";
        private const string GET_NON_OBREFEN_MODEL_BY_CONTAINS = "printerUpgradeModel_GetNonObrefenModelByContains";
        private const string GET_MODEL_BY_PRINTER_ID = "printer_GetModelNameById";
        private const string GET_NIC_MODEL = "printerUpgradeModel_getNicModel";
        private const string GET_MANUFACTURERS = "printerUpgradeModel_getManufacturers";
        [Obsolete("Don't use PrinterUpgradeModelDB( GS.Dsn ); use PrinterUpgradeModelDB( string Dsn ) instead")] public PrinterUpgradeModelDB() {/* do not use, kept for backwards compatibility */}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Dsn">DataBase connection string.</param>
        public PrinterUpgradeModelDB(string Dsn) : base(Dsn) {}

        /// <summary>
        /// Get every printer type in the database.
        /// </summary>
        /// <returns>All PrinterUpgradeModel records.</returns>
        public IDataReader getAllModels()
        {
            // The connection is not wrapped in using because it must stay open after return for
            // the reader; it is released only when the caller closes the reader.
            SqlConnection conn = new SqlConnection(Dsn);

            SqlCommand queryCommand = new SqlCommand(GET_ALL_MODELS, conn);
            queryCommand.CommandTimeout = 30;
            queryCommand.CommandType = CommandType.StoredProcedure;
            queryCommand.Connection.Open();
            // The caller owns the returned reader and must dispose it;
            // CommandBehavior.CloseConnection makes closing the reader also close the connection,
            // since nothing else here holds it.
            return queryCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Return the selected models based on manufacturer id
        /// </summary>
        public IDataReader getSelectedModels(int manufacturerID)
        {
            SqlConnection conn = new SqlConnection(Dsn);

            SqlCommand queryCommand = new SqlCommand(GET_SELECTED_MODELS, conn);
            // An empty result is returned when no model has this manufacturer ID; the reader still
            // has to be closed by the caller.
            queryCommand.Parameters.AddWithValue("@pum_manufacturerID", manufacturerID);
            queryCommand.CommandTimeout = 30;
            queryCommand.CommandType = CommandType.StoredProcedure;
            queryCommand.Connection.Open();
            return queryCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Return the manufacturer list
        /// </summary>
        public IDataReader getManufacturers()
        {
            SqlConnection conn = new SqlConnection(Dsn);

            SqlCommand queryCommand = new SqlCommand(GET_MANUFACTURERS, conn);
            queryCommand.CommandTimeout = 30;
            queryCommand.CommandType = CommandType.StoredProcedure;
            queryCommand.Connection.Open();
            return queryCommand.ExecuteReader(CommandBehavior.CloseConnection);
        }


        /// <summary>
        /// Get the pum_id based on model name
        /// </summary>
        public int getIDByModelName(string modelName)
        {
            int pum_id = 0;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand queryCommand = new SqlCommand(GET_ID_BY_MODEL_NAME, conn);
                queryCommand.Parameters.AddWithValue("@pum_model", modelName);
                queryCommand.CommandTimeout = 30;
                queryCommand.CommandType = CommandType.StoredProcedure;
                queryCommand.Connection.Open();
                using (IDataReader retVal = queryCommand.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    // If several rows match, the last row read wins; if none match, the method
                    // returns 0, so callers cannot tell "not found" from an ID of 0.
                    while (retVal.Read())
                    {
                        pum_id = retVal.GetInt32(0);
                    }
                }
                // The reader was opened with CloseConnection, so the connection is already closed
                // here; the using block also closes it if an exception is thrown first.
                queryCommand.Connection.Close();
                return pum_id;
            }
        }

        /// <summary>
        /// Get the list of models that contains given models
        /// </summary>
        public List<string> getModelByContainsList(string containsModel)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand queryCommand = new SqlCommand(GET_MODEL_BY_CONTAINS, conn);
                // The wildcards are added here, so callers pass the bare text; an empty or null
                // string becomes "%%" and matches every model, and any % or _ typed by the caller
                // also acts as a wildcard.
                queryCommand.Parameters.AddWithValue("@containsString", "%" + containsModel + "%");
                queryCommand.CommandTimeout = 30;
                queryCommand.CommandType = CommandType.StoredProcedure;
                List<string> modelList = new List<string>();
                queryCommand.Connection.Open();
                using (IDataReader retVal = queryCommand.ExecuteReader())
                {
                    while (retVal.Read())
                    {
                        // GetString throws on a NULL column value, so a NULL model name in the
                        // result aborts the whole search.
                        modelList.Add(retVal.GetString(0));
                    }
                }
                queryCommand.Connection.Close();
                return modelList;
            }
        }

        /// <summary>
        /// Like getModelByContainsList but also filtered by manufacturer; the manufacturer ID is
        /// passed as a string, so its conversion is left to the stored procedure.
        /// </summary>
        public List<string> getNonObrefenModelByContainsList(string containsModel, string manufacturerID)
        {
            List<string> modelList = new List<string>();
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand queryCommand = new SqlCommand(GET_NON_OBREFEN_MODEL_BY_CONTAINS, conn))
                {
                    queryCommand.Parameters.AddWithValue("@containsString", "%" + containsModel + "%");
                    queryCommand.Parameters.AddWithValue("@manufacturerID", manufacturerID);
                    queryCommand.CommandTimeout = 30;
                    queryCommand.CommandType = CommandType.StoredProcedure;
                    queryCommand.Connection.Open();
                    using (IDataReader retVal = queryCommand.ExecuteReader())
                    {
                        while (retVal.Read())
                        {
                            modelList.Add(retVal.GetString(0));
                        }
                    }
                    queryCommand.Connection.Close();
                }
                return modelList;
            }

        }

        /// <summary>
        /// Searches NIC models by partial name; the same "%" wrapping applies, so an empty search
        /// string returns every NIC model.
        /// </summary>
        public List<string> getNicModel(string containsNicModel)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand queryCommand = new SqlCommand(GET_NIC_MODEL, conn);
                queryCommand.Parameters.AddWithValue("@containsNicModel", "%" + containsNicModel + "%");
                queryCommand.CommandTimeout = 30;
                queryCommand.CommandType = CommandType.StoredProcedure;
                List<string> modelList = new List<string>();
                queryCommand.Connection.Open();
                using (IDataReader retVal = queryCommand.ExecuteReader())
                {
                    while (retVal.Read())
                    {
                        modelList.Add(retVal.GetString(0));
                    }
                    queryCommand.Connection.Close();
                }
                return modelList;
            }
        }

        /// <summary>
        /// Returns an empty string when the printer ID matches no row, and the last row's value
        /// when several match.
        /// </summary>
        public string getModelNameByPrinterID(int printerID)
        {
            string modelName = "";
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand queryCommand = new SqlCommand(GET_MODEL_BY_PRINTER_ID, conn))
                {
                    queryCommand.Parameters.AddWithValue("@p_printerID", printerID);
                    queryCommand.CommandTimeout = 30;
                    queryCommand.CommandType = CommandType.StoredProcedure;
                    queryCommand.Connection.Open();
                    using (IDataReader retVal = queryCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (retVal.Read())
                        {
                            modelName = retVal.GetString(0);
                        }
                    }
                    queryCommand.Connection.Close();
                }
                return modelName;
            }
        }

        /// <summary>
        /// Maps a pum_id to its model name; returns an empty string when no row matches.
        /// </summary>
        public string getModelNameByModelId(int pum_id)
        {
            string modelName = "";
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand queryCommand = new SqlCommand("printerUpgradeModel_GetModelById", conn))
                {
                    queryCommand.Parameters.AddWithValue("@pum_id", pum_id);
                    queryCommand.CommandTimeout = 30;
                    queryCommand.CommandType = CommandType.StoredProcedure;
                    queryCommand.Connection.Open();
                    using (IDataReader retVal = queryCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (retVal.Read())
                        {
                            modelName = retVal.GetString(0);
                        }
                    }
                    queryCommand.Connection.Close();
                }
                return modelName;
            }
        }

        /// <summary>
        /// Maps a pum_id to its SNMP sysObjectID; returns an empty string when no row matches, and
        /// GetString throws if the column is NULL.
        /// </summary>
        public string getModelSysObjectidByModelId(int pum_id)
        {
            string modelSysObjId = "";
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand queryCommand = new SqlCommand("printerUpgradeModelSysObjectid_GetModelById", conn))
                {
                    queryCommand.Parameters.AddWithValue("@pum_id", pum_id);
                    queryCommand.CommandTimeout = 30;
                    queryCommand.CommandType = CommandType.StoredProcedure;
                    queryCommand.Connection.Open();
                    using (IDataReader retVal = queryCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (retVal.Read())
                        {
                            modelSysObjId = retVal.GetString(0);
                        }
                    }
                    queryCommand.Connection.Close();
                }
                return modelSysObjId;
            }
        }

        /// <summary>
        /// Delete all pum models from the database.
        /// </summary>
        public void DeleteAll()
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();
                // Removes every row with no WHERE clause and no transaction; run it before Insert
                // when reloading the whole table.
                new SqlCommand("DELETE printerUpgradeModel", conn).ExecuteNonQuery();
                conn.Close();
            }
        }
        /// <summary>
        /// Get all the pum records from the database.
        /// </summary>
        /// <returns>A list of Printer Upgrade Models</returns>
        public List<PrinterUpgradeModel> GetAll()
        {
            List<PrinterUpgradeModel> pums = new List<PrinterUpgradeModel>();
            using (IDataReader reader = getAllModels())
            {
                while (reader.Read())
                {
                    PrinterUpgradeModel pum = new PrinterUpgradeModel();

                    // Columns are looked up by name, so the stored procedure may reorder its
                    // columns but must keep these names; a NULL in any of them throws.
                    pum.SysObjectID = reader.GetString(reader.GetOrdinal("pum_sysObjectID"));
                    pum.Model = reader.GetString(reader.GetOrdinal("pum_model"));
                    pum.PutID = reader.GetInt32(reader.GetOrdinal("pum_putID"));

                    pums.Add(pum);
                }
                reader.Close();
            }
            return pums;
        }

        /// <summary>
        /// Write a list of pum records into the database.
        /// </summary>
        /// <param name="pums">A list of Printer Upgrade Models</param>
        public void Insert(List<PrinterUpgradeModel> pums)
        {
            // One connection is shared by all rows, but there is no transaction: if one insert
            // fails, the rows already written stay and the rest are skipped.
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();
                foreach (PrinterUpgradeModel pum in pums)
                {
                    Insert(pum, conn);
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Write a single pum record into the database.
        /// </summary>
        /// <param name="pum">A Printer Upgrade Model</param>
        /// <param name="conn">An sql connection</param>
        private void Insert(PrinterUpgradeModel pum, SqlConnection conn)
        {
            // The column list is omitted, so the values must match the table's column order
            // exactly (model, sysObjectID, type); adding or reordering columns in the table breaks
            // this statement.
            SqlCommand cmd = new SqlCommand("INSERT INTO printerUpgradeModel VALUES(@Model, @SysObjectID, @Type)", conn);
            cmd.Parameters.AddWithValue("@Model", pum.Model);
            cmd.Parameters.AddWithValue("@SysObjectID", pum.SysObjectID);
            // PutID is stored in the column used as the upgrade type, which
            // DeleteAllWithInvalidUpgradeTypes checks against printerUpgradeType.
            cmd.Parameters.AddWithValue("@Type", pum.PutID);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Update a list of pum records to the database.
        /// </summary>
        /// <param name="pums">A list of Printer Upgrade Models</param>
        public void Update(List<PrinterUpgradeModel> pums)
        {
            // As with Insert, the updates share one connection without a transaction, so a failure
            // leaves earlier rows updated.
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();
                foreach (PrinterUpgradeModel pum in pums)
                {
                    Update(pum, conn);
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Update a single pum record into the database.
        /// </summary>
        /// <param name="pum">A Printer Upgrade Model</param>
        /// <param name="conn">An sql connection</param>
        private void Update(PrinterUpgradeModel pum, SqlConnection conn)
        {
            // Rows are matched by sysObjectID, so it acts as the key: a model whose sysObjectID
            // changed is not updated, and zero affected rows raise no error.
            SqlCommand cmd = new SqlCommand("UPDATE printerUpgradeModel SET pum_model=@Model, pum_putID=@Type WHERE (pum_sysObjectID = @SysObjectID)", conn);
            cmd.Parameters.AddWithValue("@Model", pum.Model);
            cmd.Parameters.AddWithValue("@SysObjectID", pum.SysObjectID);
            cmd.Parameters.AddWithValue("@Type", pum.PutID);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Delete a list of pum records from the database.
        /// </summary>
        /// <param name="sysObjectIDs">A list of sys object IDs</param>
        public void Delete(List<string> sysObjectIDs)
        {
            // Deletes run one by one without a transaction; an ID that matches no row is silently
            // ignored.
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();
                foreach (string sysObjectID in sysObjectIDs)
                {
                    Delete(sysObjectID, conn);
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Delete a single pum record from the database.
        /// </summary>
        /// <param name="sysObjectID">A sys object ID</param>
        /// <param name="conn">An sql connection</param>
        private void Delete(string sysObjectID, SqlConnection conn)
        {
            SqlCommand cmd = new SqlCommand("DELETE printerUpgradeModel WHERE (pum_sysObjectID = @SysObjectID)", conn);
            cmd.Parameters.AddWithValue("@SysObjectID", sysObjectID);
            cmd.ExecuteNonQuery();
        }

        public void DeleteAllWithInvalidUpgradeTypes()
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();

                // Removes models whose upgrade type no longer exists in printerUpgradeType; a NULL
                // pum_putID is not matched by NOT IN, so such rows are kept.
                string sqlCommand = @"DELETE printerUpgradeModel WHERE pum_putID NOT IN ( SELECT put_id FROM printerUpgradeType )";
                new SqlCommand(sqlCommand, conn).ExecuteNonQuery();

                conn.Close();
            }
        }
    }

}
