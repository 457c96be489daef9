using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Maintains the printerCloneModel table. Rows are keyed by sysObjectID for update and delete.
	/// </summary>
	internal class PrinterCloneModelDB : BaseDB, IPrinterCloneModelDB
	{
		const string GET_ALL_MODELS = "printerCloneModel_getAllModels";
		const string GET_ID_BY_MODEL_NAME = "printerCloneModel_GetIdByModelName";
		const string GET_MODEL_BY_PRINTER_ID = "printer_GetModelNameById";

		public PrinterCloneModelDB(string Dsn)
			: base(Dsn)
		{
		}

		/// <summary>
		/// The reader owns the connection through CloseConnection. The caller must dispose the
		/// reader, or the connection stays open.
		/// </summary>
		public IDataReader getAllModels()
		{
			var cn = new SqlConnection(Dsn);
			SqlCommand cmd = new SqlCommand(GET_ALL_MODELS, cn);
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}


		/// <summary>
		/// Returns the first column of the last row read, or 0 when no model matches.
		/// </summary>
		public int getIDByModelName(string modelName)
		{
			int mId = 0;
			using (var cn = new SqlConnection(Dsn))
			{
				SqlCommand cmd = new SqlCommand(GET_ID_BY_MODEL_NAME, cn);
				cmd.Parameters.AddWithValue("@pcm_model", modelName);
				cmd.CommandTimeout = 30;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
				{
					while (dr.Read())
					{
						mId = dr.GetInt32(0);
					}
				}
				cmd.Connection.Close();
				return mId;
			}
		}

        /// <summary>
        /// Returns the last row's value, or an empty string when there is no match. A NULL value
        /// makes GetString throw.
        /// </summary>
        public string getModelNameByModelId(int pum_id)
        {
            var modelName = "";
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand("printerCloneModel_GetModelById", cn))
                {
                    cmd.Parameters.AddWithValue("@pcm_id", pum_id);
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (dr.Read())
                        {
                            modelName = dr.GetString(0);
                        }
                    }
                    cmd.Connection.Close();
                }
                return modelName;
            }
        }

        public string getModelSysObjectidByModelId(int pum_id)
        {
            var modelName = "";
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand("printerClonelSysObjectid_GetModelById", cn))
                {
                    cmd.Parameters.AddWithValue("@pcm_id", pum_id);
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (dr.Read())
                        {
                            modelName = dr.GetString(0);
                        }
                    }
                    cmd.Connection.Close();
                }
                return modelName;
            }
        }

        public string getModelNameByPrinterID(int printerID)
        {
            var modelName = "";
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand(GET_MODEL_BY_PRINTER_ID, cn))
                {
                    cmd.Parameters.AddWithValue("@p_printerID", printerID);
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (dr.Read())
                        {
                            modelName = dr.GetString(0);
                        }
                    }
                    cmd.Connection.Close();
                }
                return modelName;
            }
        }

        /// <summary>
        /// Deletes all PrinterCloneModels from the database
        /// </summary>
        public void DeleteAll()
        {
            using (var cn = new SqlConnection(Dsn))
            {
                cn.Open();
                // Removes every row in the table in one statement, with no filter.
                new SqlCommand(@"DELETE printerCloneModel", cn).ExecuteNonQuery();
                cn.Close();
            }
        }

        /// <summary>
        /// Gets all printer clone models from the database
        /// </summary>
        /// <returns></returns>
        public List<PrinterCloneModel> GetAll()
        {
            List<PrinterCloneModel> models = new List<PrinterCloneModel>();
            using (IDataReader reader = getAllModels())
            {
                while (reader.Read())
                {
                    PrinterCloneModel pcm = new PrinterCloneModel();
                    pcm.SysObjectID = reader.GetString(reader.GetOrdinal("pcm_sysObjectID"));
                    pcm.Model = reader.GetString(reader.GetOrdinal("pcm_model"));
                    pcm.PctID = reader.GetInt32(reader.GetOrdinal("pcm_putID"));
                    models.Add(pcm);
                }
                reader.Close();
            }
            return models;
        }

        /// <summary>
        /// Inserts the listed printer clone models into the database
        /// </summary>
        /// <param name="pcms"></param>
        public void Insert(List<PrinterCloneModel> pcms)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                cn.Open();

                foreach (PrinterCloneModel pcm in pcms)
                {
                    Insert(pcm, cn);
                }
                cn.Close();
            }
        }
        /// <summary>
        /// Inserts a single printer clone model into the database using the passed connection to the database
        /// </summary>
        /// <param name="pcm">PrinterCloneModel</param>
        /// <param name="conn">The open sql connection</param>
        private void Insert(PrinterCloneModel pcm, SqlConnection conn)
        {
            // The insert lists no column names, so the values must follow the table's column
            // order: model, sysObjectID, then type.
            SqlCommand cmd = new SqlCommand(@"INSERT INTO printerCloneModel VALUES(@Model, @SysObjectID, @Type)", conn);
            cmd.Parameters.AddWithValue("@Model", pcm.Model);
            cmd.Parameters.AddWithValue("@SysObjectID", pcm.SysObjectID);
            cmd.Parameters.AddWithValue("@Type", pcm.PctID);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Updates the listed printer clone models in the database based on the sysObjectID
        /// </summary>
        /// <param name="pcms"></param>
        public void Update(List<PrinterCloneModel> pcms)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                cn.Open();

                foreach (PrinterCloneModel pcm in pcms)
                {
                    Update(pcm, cn);
                }
                cn.Close();
            }
        }
        /// <summary>
        /// Updates the model for the passed printer clone model based on the passed printer clone's sysObjectID
        /// </summary>
        /// <param name="pcm">PrinterCloneModel</param>
        /// <param name="conn">The open sql connection</param>
        private void Update(PrinterCloneModel pcm, SqlConnection conn)
        {
            SqlCommand cmd = new SqlCommand(@"UPDATE printerCloneModel SET pcm_model=@Model WHERE (pcm_sysObjectID = @SysObjectID)", conn);
            cmd.Parameters.AddWithValue("@Model", pcm.Model);
            cmd.Parameters.AddWithValue("@SysObjectID", pcm.SysObjectID);
            cmd.Parameters.AddWithValue("@Type", pcm.PctID);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes all the printer clone models in the passed sysObject Id list
        /// </summary>
        /// <param name="sysObjectIDs"></param>
        public void Delete(List<string> sysObjectIDs)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                cn.Open();

                foreach (string sysObjectID in sysObjectIDs)
                {
                    Delete(sysObjectID, cn);
                }
                cn.Close();
            }
        }
        /// <summary>
        /// Deletes a printer clone model using the sysObject Id in the passed string
        /// </summary>
        /// <param name="sysObjectID"></param>
        /// <param name="conn"></param>
        private void Delete(string sysObjectID, SqlConnection conn)
        {
            SqlCommand cmd = new SqlCommand(@"DELETE printerCloneModel WHERE (pcm_sysObjectID = @SysObjectID)", conn);
            cmd.Parameters.AddWithValue("@SysObjectID", sysObjectID);
            cmd.ExecuteNonQuery();
        }
	}
}
