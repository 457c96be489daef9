using System;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Data access for the driverInfo and networkDriverInfo tables; most members call one stored
	/// procedure each and open a fresh connection per call.
	/// </summary>
	internal class DriverInfoDB : BaseDB, IDriverInfoDB
	{
        [Obsolete("Don't use DriverInfoDB(); use DriverInfoDB( string Dsn) instead")]
		public DriverInfoDB() : base()
		{
		}

        public DriverInfoDB(string Dsn)
            : base(Dsn)
		{
		}

		public IDataReader getDriverInfoBySysDescr( string strModel )
		{
            // The reader returned below owns this connection; CommandBehavior.CloseConnection
            // closes it only when the caller disposes or closes the reader.
            System.Data.SqlClient.SqlConnection conn = new SqlConnection(Dsn);
			SqlCommand cmd = new SqlCommand("driverInfo_GetDriverInfoByModel", conn);
			// The cast to SqlString makes a null model bind as SqlString.Null, so it reaches the
			// procedure as NULL rather than being left out.
			cmd.Parameters.AddRange(new SqlParameter[]
                {
                    new SqlParameter("@model", (System.Data.SqlTypes.SqlString)strModel)
                });;
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}
		
		/// <summary>
		/// These parameters are passed as plain strings, so a null model or manufacturer leaves the
		/// parameter without a value.
		/// </summary>
		public IDataReader getDriverLikeModelAndManuf( string model, string manufacturer ){

            System.Data.SqlClient.SqlConnection conn = new SqlConnection(Dsn);
			SqlCommand cmd = new SqlCommand("driverInfo_GetLikeModelAndManuf", conn);

			cmd.Parameters.AddRange(new SqlParameter[]
                {
					new SqlParameter("@model", model),
					new SqlParameter("@di_manufacturer", manufacturer)
                });;
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		/// <summary>
		/// The caller must dispose the returned reader to release the connection opened here.
		/// </summary>
		public  IDataReader getDriverInfoByModelAndOsType( string strModel, int intOSType )
		{
            System.Data.SqlClient.SqlConnection conn = new SqlConnection(Dsn);
			SqlCommand cmd = new SqlCommand("driverInfo_GetByModelAndOsType", conn);
			cmd.Parameters.AddRange(new SqlParameter[]
                {
                    new SqlParameter("@di_model", (System.Data.SqlTypes.SqlString)strModel),
                    new SqlParameter("@OSType", intOSType)
                });;

			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Connection.Open();
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public  int getCountByModelAndDriver( string strModel, string strInfDriver )
		{
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("networkDriverInfo_GetCountByModelAndDriver", conn))
                {
                    cmd.Parameters.Add("@ndi_model", (System.Data.SqlTypes.SqlString)strModel);
                    cmd.Parameters.Add("@ndi_infDriver", (System.Data.SqlTypes.SqlString)strInfDriver);

                    SqlParameter outputParam = new SqlParameter();
                    outputParam.Direction = ParameterDirection.Output;
                    outputParam.ParameterName = "@count";
                    outputParam.SqlDbType = SqlDbType.Int;
                    cmd.Parameters.Add(outputParam);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();

                    cmd.ExecuteNonQuery();
                    // The output value is readable only after ExecuteNonQuery finishes, and
                    // closing here does not clear it.
                    cmd.Connection.Close();

                    // A NULL output maps to -1, so callers must read -1 as "no count", which is
                    // different from a count of zero.
                    if (outputParam.Value is DBNull)
                    {
                        return -1; //error
                    }

                    return Convert.ToInt32(outputParam.Value);
                }
            }
		}

		public int getCountByModelAndDriverAndOSType( string strModel, string strInfDriver, int intOSType )
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("networkDriverInfo_GetCountByModelAndDriverAndOSType", conn))
                {
                    cmd.Parameters.Add("@ndi_model", (System.Data.SqlTypes.SqlString)strModel);
                    cmd.Parameters.Add("@ndi_infDriver", (System.Data.SqlTypes.SqlString)strInfDriver);
                    cmd.Parameters.Add("@ndi_osType", intOSType);

                    SqlParameter outputParam = new SqlParameter();
                    outputParam.Direction = ParameterDirection.Output;
                    outputParam.ParameterName = "@count";
                    outputParam.SqlDbType = SqlDbType.Int;
                    cmd.Parameters.Add(outputParam);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();

                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();

                    if (outputParam.Value is DBNull)
                    {
                        return -1; //error
                    }

                    return Convert.ToInt32(outputParam.Value);
                }
            }
		}

        /// <summary>
        /// Returns every networkDriverInfo row; disposing the reader closes its connection.
        /// </summary>
        public IDataReader getNetworkDrivers()
        {
            System.Data.SqlClient.SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("networkDriverInfo_GetAll", conn);

            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Always returns true. A database failure surfaces as an exception, never as false.
        /// </summary>
        public bool addDriverInfo(string strModel, int intOSType, string strInstall, string strManuf, string strDriver, string strInf, string strInfDriver)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("driverInfo_Insert", conn))
                {
                    cmd.Parameters.Add("@di_model", (System.Data.SqlTypes.SqlString)strModel);
                    cmd.Parameters.Add("@di_osType", intOSType);
                    cmd.Parameters.Add("@di_install", (System.Data.SqlTypes.SqlString)strInstall);
                    cmd.Parameters.Add("@di_manufacturer", (System.Data.SqlTypes.SqlString)strManuf);
                    cmd.Parameters.Add("@di_driver", (System.Data.SqlTypes.SqlString)strDriver);
                    cmd.Parameters.Add("@di_inf", (System.Data.SqlTypes.SqlString)strInf);
                    cmd.Parameters.Add("@di_infDriver", (System.Data.SqlTypes.SqlString)strInfDriver);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Always returns true; failures propagate as exceptions.
        /// </summary>
        public bool addNetworkDriverInfo(string strModel, int intOSType, string strManuf, string strInf, string strInfDriver, string driverURL, string strSysObjectIDs)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("networkDriverInfo_Insert", conn))
                {
                    cmd.Parameters.Add("@ndi_model", (System.Data.SqlTypes.SqlString)strModel);
                    cmd.Parameters.Add("@ndi_osType", intOSType);
                    cmd.Parameters.Add("@ndi_manufacturer", (System.Data.SqlTypes.SqlString)strManuf);
                    cmd.Parameters.Add("@ndi_inf", (System.Data.SqlTypes.SqlString)strInf);
                    cmd.Parameters.Add("@ndi_infDriver", (System.Data.SqlTypes.SqlString)strInfDriver);
                    cmd.Parameters.Add("@ndi_driverURL", (System.Data.SqlTypes.SqlString)driverURL);
                    cmd.Parameters.Add("@ndi_sysObjectIDs", (System.Data.SqlTypes.SqlString)strSysObjectIDs);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }

            return true;
        }

        public void updateNetworkDriverInfoWithAccept(int driverID)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("networkDriverInfo_Update_Accept", conn))
                {
                    cmd.Parameters.Add("@ndi_driverID", driverID);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        public void setNetworkDriverInfoAccept(int intDriverID, bool boolAccepted)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("networkDriverInfo_Set_Accept", conn))
                {
                    cmd.Parameters.Add("@ndi_driverID", intDriverID);
                    cmd.Parameters.Add("@ndi_accept", boolAccepted);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// The caller must dispose the reader; an unknown ID gives an empty reader, not an error.
        /// </summary>
        public IDataReader getNetworkDriverByID(int driverID)
        {
            System.Data.SqlClient.SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("networkDriverInfo_GetByID", conn);
            cmd.Parameters.AddRange(new SqlParameter[] { new SqlParameter("@ndi_driverID", driverID) });

            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public void DeleteNetworkDriver(int driverID)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("networkDriverInfo_Delete", conn))
                {
                    cmd.Parameters.Add("@ndi_driverID", driverID);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        public bool networkDriverInfoExists(string strDriverName)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("networkDriverInfo_Exists", conn))
                {
                    cmd.Parameters.Add("@ndi_infDriver", (System.Data.SqlTypes.SqlString)strDriverName);

                    SqlParameter outputParam = new SqlParameter();
                    outputParam.Direction = ParameterDirection.Output;
                    outputParam.ParameterName = "@retval";
                    outputParam.SqlDbType = SqlDbType.Bit;
                    outputParam.Value = 0;
                    cmd.Parameters.Add(outputParam);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();

                    // Convert.ToBoolean turns a DBNull output into false, so an unset @retval also
                    // means "does not exist".
                    return Convert.ToBoolean(outputParam.Value);
                }
            }
        }

        /// <summary>
        /// Always returns true; failures propagate as exceptions.
        /// </summary>
        public bool updateDriverInfo(string strModel, int intOSType, string strInstall, string strManuf, string strDriver, string strInf, string strInfDriver)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("driverInfo_Update", conn))
                {
                    cmd.Parameters.Add("@di_model", (System.Data.SqlTypes.SqlString)strModel);
                    cmd.Parameters.Add("@di_osType", intOSType);
                    cmd.Parameters.Add("@di_install", (System.Data.SqlTypes.SqlString)strInstall);
                    cmd.Parameters.Add("@di_manufacturer", (System.Data.SqlTypes.SqlString)strManuf);
                    cmd.Parameters.Add("@di_driver", (System.Data.SqlTypes.SqlString)strDriver);
                    cmd.Parameters.Add("@di_inf", (System.Data.SqlTypes.SqlString)strInf);
                    cmd.Parameters.Add("@di_infDriver", (System.Data.SqlTypes.SqlString)strInfDriver);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }

            return true;
        }

        public bool updateSysObjectIDsByURL(string strURL, string strSysObjectIDs)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("networkDriverInfo_UpdateSysObjectIDsByURL", conn))
                {
                    cmd.Parameters.Add("@ndi_uri", (System.Data.SqlTypes.SqlString)strURL);
                    cmd.Parameters.Add("@ndi_sysObjectIDs", (System.Data.SqlTypes.SqlString)strSysObjectIDs);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }

            return true;
        }

        public bool deleteRowsWithNullSysObjectIDs()
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("networkDriverInfo_DeleteRowsWithNullSysObjectIDs", conn))
                {
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Removes every networkDriverInfo row and always returns true.
        /// </summary>
        public bool deleteAllNDIRows()
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("networkDriverInfo_DeleteAllRows", conn))
                {
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the manufacturer of the first driverInfo row matching the driver, or an empty
        /// string when there is no match or the column is NULL.
        /// </summary>
        public string getManufacturerForDriver(string driverName)
        {
            string ret = "";
            string sql = "Select di_manufacturer from driverInfo where di_infDriver = @driverName";

            // A null driver name is sent as an empty string, so SQL never compares against NULL,
            // which would match nothing.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(this.Dsn ,CommandType.Text, sql, new SqlParameter("@driverName", driverName ?? "")))
            {
                if (reader.Read())
                {
                    if (!reader.IsDBNull(reader.GetOrdinal("di_manufacturer")))
                    {
                        ret = (string)reader["di_manufacturer"];
                    }
                }
            }

            return ret;
        }
	}

}
