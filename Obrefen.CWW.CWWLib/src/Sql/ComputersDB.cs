using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.Net.Address;
using CaldaNex.Utilities;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// The class is a data-access wrapper over the Computers stored procedures. Each method opens
    /// its own connection from Dsn. Methods that return an IDataReader hand ownership of the open
    /// connection to the caller.
    /// </summary>
    internal class ComputersDB : BaseDB, IComputersDB
    {
        #region CONSTRUCTORS
        /// <summary>
        /// Instantiate ComputersDB with the default connection
        /// </summary>
        [Obsolete(
            "Don't use ComputersDB( GS.Dsn ); use ComputersDB( string Dsn ) instead")]
        public ComputersDB() : base()
        {
        }

        /// <summary>
        /// Instantiate ComputersDB with the given connection string
        /// </summary>
        /// <param name="Dsn">database connection string</param>
        public ComputersDB(string Dsn) : base(Dsn)
        {
        }
        #endregion // CONSTRUCTORS

        #region METHODS

        #region IMPORT EXPORT METHODS

        public IDataReader getComputerByID(int i32ComputerID)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGet = new SqlCommand("Computers_GetComputerByID", cnDb);
            cmGet.Parameters.Add("@iComputerID", i32ComputerID);
            cmGet.CommandTimeout = 90;
            cmGet.CommandType = CommandType.StoredProcedure;

            cmGet.Connection.Open();
            // With CommandBehavior.CloseConnection, closing or disposing the returned reader also
            // closes the connection. Callers must dispose the reader, or the connection stays
            // open.
            return cmGet.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader getComputerByGUID(string strGUID)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGet = new SqlCommand("Computers_GetComputerByGUID", cnDb);
            // The explicit SqlString cast keeps the overload with a value argument; a null string
            // becomes SqlString.Null.
            cmGet.Parameters.Add("@nvcGUID", (SqlString)strGUID);
            cmGet.CommandTimeout = 90;
            cmGet.CommandType = CommandType.StoredProcedure;

            cmGet.Connection.Open();
            return cmGet.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the ComputerID associated with a Printer ComputerID. 
        /// @return: >0 = success, -1 = fail.
        /// </summary>
        public int getComputerIDByPrinterID(int intPrinterID)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmd = new SqlCommand("Computers_GetComputerIDByPrinterID", cnDb);
            cmd.Parameters.Add("@p_printerID", intPrinterID);

            SqlParameter spComputerID = new SqlParameter();
            spComputerID.Direction = ParameterDirection.Output;
            spComputerID.ParameterName = "@c_computersID";
            spComputerID.SqlDbType = SqlDbType.Int;
            spComputerID.Size = 4;

            cmd.Parameters.Add(spComputerID);
            cmd.CommandTimeout = 90;
            cmd.CommandType = CommandType.StoredProcedure;

            try
            {

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                // If any call before this line throws, Close is never reached, and the connection
                // stays open until it is collected.
                cmd.Connection.Close();

                // The output is parsed from its string form. A DBNull value becomes an empty
                // string, which throws FormatException and ends up returning -1.
                return int.Parse(spComputerID.Value.ToString());
            }
            catch (IndexOutOfRangeException)
            {
                return -1;
            }
            catch (ObjectDisposedException)
            {
                return -1;
            }
            catch (InvalidOperationException)
            {
                return -1;
            }
            catch (SqlException)
            {
                return -1;
            }
            catch (ConfigurationErrorsException)
            {
                return -1;
            }
            catch (InvalidCastException)
            {
                return -1;
            }
            catch (ArgumentException)
            {
                return -1;
            }
            catch (FormatException)
            {
                return -1;
            }
            catch (OverflowException)
            {
                return -1;
            }
            catch (System.IO.IOException)
            {
                return -1;
            }
        }

        /// <summary>
        /// Makes provided computer a managed server.
        /// <p>
        /// @param int i32RecordID - Needed to identify a specific record.
        /// </p>
        /// </summary>
        public void updateToManagedADStatus(int i32RecordID, string strDNSName, int c_domainsID)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmUpdate = new SqlCommand("Computers_updateToManagedADStatus", cnDb);
            cmUpdate.Parameters.Add("@iRecordID", i32RecordID);
            cmUpdate.Parameters.Add("@nvcDNS", (SqlString)strDNSName);
            cmUpdate.Parameters.Add("@c_domainsID", c_domainsID);
            cmUpdate.CommandTimeout = 90;
            cmUpdate.CommandType = CommandType.StoredProcedure;

            cmUpdate.Connection.Open();
            cmUpdate.ExecuteNonQuery();
            cmUpdate.Connection.Close();
        }

        /// <summary>
        /// Makes provided computer a managed server.
        /// <p>
        /// @param int i32RecordID - Needed to identify a specific record.
        /// </p>
        /// </summary>
        public void updateToManagedStatus(int i32RecordID, string strDNSName)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmUpdate = new SqlCommand("Computers_updateToManagedStatus", cnDb);
            cmUpdate.Parameters.Add("@iRecordID", i32RecordID);
            cmUpdate.Parameters.Add("@nvcDNS", (SqlString)strDNSName);
            cmUpdate.CommandTimeout = 90;
            cmUpdate.CommandType = CommandType.StoredProcedure;

            cmUpdate.Connection.Open();
            cmUpdate.ExecuteNonQuery();
            cmUpdate.Connection.Close();
        }

        public void demoteFromManaged(int c_ComputersID)
        {
            // The ID is passed positionally. SqlHelper matches it against the procedure's
            // parameters in declaration order, so it has to be the first parameter.
            SqlHelper.ExecuteNonQuery(
                Dsn,
                "Computers_demoteFromManaged",
                c_ComputersID);
        }

        /// <summary>
        /// Returns the name of the device for a given computer ID.
        /// </summary>
        public string getComputerNameByID(int i32ComputerID)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGet = new SqlCommand("Computers_GetComputerNameByID", cnDb);
            cmGet.Parameters.Add("@iComputerID", i32ComputerID);

            SqlParameter spName = new SqlParameter();
            spName.Direction = ParameterDirection.Output;
            spName.ParameterName = "@Name";
            spName.SqlDbType = SqlDbType.NVarChar;
            spName.Size = 255;
            cmGet.Parameters.Add(spName);

            cmGet.CommandTimeout = 90;
            cmGet.CommandType = CommandType.StoredProcedure;

            cmGet.Connection.Open();
            cmGet.ExecuteNonQuery();
            cmGet.Connection.Close();

            // A NULL output turns into an empty string here, not null. The output buffer is sized
            // at 255 characters.
            return spName.Value.ToString();
        }


        public string getManagedServerNameByIPAddress(string strIPAddress)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGet = new SqlCommand("Computers_GetManagedServerNameByIPAddress", cnDb);
            cmGet.Parameters.Add("@ipAddress", strIPAddress);

            SqlParameter spName = new SqlParameter();
            spName.Direction = ParameterDirection.Output;
            spName.ParameterName = "@serverName";
            spName.SqlDbType = SqlDbType.VarChar;
            spName.Size = 255;
            cmGet.Parameters.Add(spName);

            cmGet.CommandTimeout = 90;
            cmGet.CommandType = CommandType.StoredProcedure;

            cmGet.Connection.Open();
            cmGet.ExecuteNonQuery();
            cmGet.Connection.Close();

            // The server name is declared as VarChar rather than NVarChar. A NULL result is
            // returned as an empty string.
            return spName.Value.ToString();
        }


        public int addManagedServer(int iDomainID, string strServerName, string strIPAddress, string strDNSAddress,
            int intOSType, int iOSTypeStringID)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmAdd = new SqlCommand("Computers_AddManagedServer", cnDb);
            cmAdd.Parameters.Add("@DomainsID", iDomainID);
            cmAdd.Parameters.Add("@serverName", (SqlString)strServerName);
            cmAdd.Parameters.Add("@ipAddress", (SqlString)strIPAddress);
            cmAdd.Parameters.Add("@dnsName", (SqlString)strDNSAddress);
            cmAdd.Parameters.Add("@osType", intOSType);
            cmAdd.Parameters.Add("@osTypeStringID", iOSTypeStringID);

            if (String.IsNullOrEmpty(strIPAddress))
            {
                // When there is no IP, @ipSort is sent as an empty string rather than NULL.
                cmAdd.Parameters.Add("@ipSort", String.Empty);
            }
            else
            {
                TalriraAddress ipAddress = new TalriraAddress(strIPAddress);
                // The sort key is the address as padded IPv6 hex with no colons. This lets the
                // database order IPv4 and IPv6 addresses by comparing strings.
                cmAdd.Parameters.Add("@ipSort", ipAddress.IpAddress.ToIPv6PaddedHexStringNoColons());
            }

            SqlParameter spNew = new SqlParameter();
            spNew.Direction = ParameterDirection.Output;
            spNew.ParameterName = "@newID";
            spNew.SqlDbType = SqlDbType.Int;
            // The initial 0 is only a placeholder for this Output parameter. The value returned is
            // whatever the procedure writes into @newID.
            spNew.Value = 0;
            cmAdd.Parameters.Add(spNew);
            cmAdd.CommandTimeout = 90;
            cmAdd.CommandType = CommandType.StoredProcedure;

            cmAdd.Connection.Open();
            cmAdd.ExecuteNonQuery();
            cmAdd.Connection.Close();

            // A NULL @newID parses as an empty string and throws FormatException, which the caller
            // sees.
            return int.Parse(spNew.Value.ToString());
        }

        #endregion // IMPORT EXPORT METHODS

        #region ADMIN METHODS

        /// <summary>
        /// Calls Computers_AddDomainImportComputer stored procedure to add a Domain
        /// Import discovered computer to the database.
        /// </summary>
        /// <param name="iDomainID">The unique identifier of the domain the computer
        /// resides on</param>
        /// <param name="strComputerName">The computer to add</param>
        /// <param name="howDiscovered">indicates how the computer was discovered, Domain Import</param>
        /// <returns>-1 if failure, all other values represent success</returns>
        public int addDomainImportComputer(int iDomainID, string strComputerName, int howDiscovered)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmAdd = new SqlCommand("Computers_AddDomainImportComputer", cnDb);
            cmAdd.Parameters.Add("@iDomainID", iDomainID);
            cmAdd.Parameters.Add("@nvcComputerName", (SqlString)strComputerName);
            cmAdd.Parameters.Add("@c_HowFirstDiscovered", howDiscovered);

            SqlParameter spNew = new SqlParameter();
            spNew.Direction = ParameterDirection.Output;
            spNew.ParameterName = "@iNewID";
            spNew.SqlDbType = SqlDbType.Int;
            spNew.Value = 0;
            cmAdd.Parameters.Add(spNew);
            cmAdd.CommandTimeout = 90;
            cmAdd.CommandType = CommandType.StoredProcedure;

            cmAdd.Connection.Open();
            cmAdd.ExecuteNonQuery();
            cmAdd.Connection.Close();

            return int.Parse(spNew.Value.ToString());
        }

        public void updateToDomainImportStatus(int iDomainID, int iComputerID)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmAdd = new SqlCommand("Computers_UpdateToDomainImportStatus", cnDb);
            cmAdd.Parameters.Add("@iDomainID", iDomainID);
            cmAdd.Parameters.Add("@iComputerID", iComputerID);
            cmAdd.CommandTimeout = 90;
            cmAdd.CommandType = CommandType.StoredProcedure;

            cmAdd.Connection.Open();
            cmAdd.ExecuteNonQuery();
            cmAdd.Connection.Close();
        }

        /// <summary>
        /// Calls Computers_AddComputer stored procedure to add a discovered
        /// computer to the database.
        /// </summary>
        /// <param name="strServerName">The computer to add</param>
        /// <param name="discoveryMethod">Indicates how the computer was discovered</param>
        /// <returns>-1 if failure, all other values represent success</returns>
        public int addComputer(string strServerName, int discoveryMethod)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmAdd = new SqlCommand("Computers_AddComputer", cnDb);
            cmAdd.Parameters.Add("@computerName", (SqlString)strServerName);
            cmAdd.Parameters.Add("@HowFirstDiscovered", discoveryMethod);

            SqlParameter spNew = new SqlParameter();
            spNew.Direction = ParameterDirection.Output;
            spNew.ParameterName = "@newID";
            spNew.SqlDbType = SqlDbType.Int;
            spNew.Value = 0;
            cmAdd.Parameters.Add(spNew);
            cmAdd.CommandTimeout = 90;
            cmAdd.CommandType = CommandType.StoredProcedure;

            cmAdd.Connection.Open();
            cmAdd.ExecuteNonQuery();
            cmAdd.Connection.Close();

            return int.Parse(spNew.Value.ToString());
        }

        /// <summary>
        /// Calls Computers_AddComputerDiscoveredByAD stored procedure to add a discovered
        /// computer to the database.
        /// </summary>
        /// <param name="iDomainID">The unique identifier assigned to the server's domain</param>
        /// <param name="strServerName">The server to add</param>
        /// <param name="strDNSAddress">The server's dns name to add</param>
        /// <returns>-1 if failure, all other values represent success</returns>
        public int addComputerDiscoveredByAD(int iDomainID, string strServerName, string strDNSAddress)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmAdd = new SqlCommand("Computers_AddComputerDiscoveredByAD", cnDb);
            cmAdd.Parameters.Add("@DomainsID", iDomainID);
            cmAdd.Parameters.Add("@serverName", (SqlString)strServerName);
            cmAdd.Parameters.Add("@dnsName", (SqlString)strDNSAddress);

            SqlParameter spNew = new SqlParameter();
            spNew.Direction = ParameterDirection.Output;
            spNew.ParameterName = "@newID";
            spNew.SqlDbType = SqlDbType.Int;
            spNew.Value = 0;
            cmAdd.Parameters.Add(spNew);
            cmAdd.CommandTimeout = 90;
            cmAdd.CommandType = CommandType.StoredProcedure;

            cmAdd.Connection.Open();
            cmAdd.ExecuteNonQuery();
            cmAdd.Connection.Close();

            return int.Parse(spNew.Value.ToString());
        }

        /// <summary>
        /// Updates the computer entry with all new info from AD
        /// If last discovered by AD = 0 AND wasn't orginally discovered by
        /// AD then DEMOTE (delete) the managed status.
        /// If last discovered by AD = 0 AND orginally discovered by AD set
        /// to detected.
        /// </summary>
        public bool ADUpdateComputer(int i32ComputerID)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmUpdate = new SqlCommand("Computers_ADUpdateComputer", cnDb);
            cmUpdate.Parameters.Add("@iComputerID", i32ComputerID);
            cmUpdate.CommandTimeout = 90;
            cmUpdate.CommandType = CommandType.StoredProcedure;

            SqlParameter spDelete = new SqlParameter();
            spDelete.Direction = ParameterDirection.Output;
            spDelete.ParameterName = "@iDeleteComputer";
            spDelete.SqlDbType = SqlDbType.Int;
            spDelete.Value = 0;
            cmUpdate.Parameters.Add(spDelete);

            cmUpdate.Connection.Open();
            cmUpdate.ExecuteNonQuery();
            cmUpdate.Connection.Close();

            // DBNull.ToString() returns an empty string, so the Length check filters out a NULL
            // output before it is parsed. Only a value of exactly 1 means the procedure asked for
            // deletion.
            if (spDelete.Value != null && spDelete.Value.ToString().Length > 0)
            {
                if (1 == int.Parse(spDelete.Value.ToString()))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Smart delete of computer 
        /// based on passed iMode
        /// @iMode = 0 smart delete
        /// @iMode = 1 only deletes the servers attributes
        /// @iMode = 2 deletes the server period regardless of how it was detected
        /// 
        /// These are the ModalResult values returned from a message box.
        /// Result = idYes:
        /// iMode = 1
        /// Result = idNo:
        /// iMode = 2
        /// Result = idCancel:
        /// iMode = 1
        ///  
        /// iReturnValue:
        ///	= 0 Server deleted
        ///	= 1 Database error
        ///	= 2 Server wasn't found
        ///	= 3 Computer attribute entry wasn't deleted as the queue still had entries.
        /// </summary>
        public bool deleteComputerSmart(int i32ComputerID, int enumMode)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmDelete = new SqlCommand("Computers_DeleteComputerSmart", cnDb);
            cmDelete.Parameters.Add("@iComputerID", i32ComputerID);
            cmDelete.Parameters.Add("@iMode", enumMode);
            // This timeout is 10 seconds, shorter than the 90 used by every other command here. A
            // long delete fails with a SqlException rather than waiting.
            cmDelete.CommandTimeout = 10;
            cmDelete.CommandType = CommandType.StoredProcedure;

            SqlParameter spDelete = new SqlParameter();
            spDelete.Direction = ParameterDirection.Output;
            spDelete.ParameterName = "@iDeleteComputer";
            spDelete.SqlDbType = SqlDbType.Int;
            spDelete.Value = 0;
            cmDelete.Parameters.Add(spDelete);

            SqlParameter spReturnValue = new SqlParameter();
            spReturnValue.Direction = ParameterDirection.Output;
            spReturnValue.ParameterName = "@iReturnValue";
            spReturnValue.SqlDbType = SqlDbType.Int;
            spReturnValue.Value = 0;
            cmDelete.Parameters.Add(spReturnValue);

            cmDelete.Connection.Open();
            cmDelete.ExecuteNonQuery();
            cmDelete.Connection.Close();

            // This output only drives logging and never changes the result. Codes 2 and above are
            // logged as warnings, while 0 and 1 pass silently.
            if (spReturnValue.Value != null && spReturnValue.Value.ToString().Length > 0)
            {
                int i32ErrorReturnValue = int.Parse(spReturnValue.Value.ToString());
                string strLogError = "\nComputersDB.cs: deleteComputerSmart(): ";

                if (i32ErrorReturnValue >= 2)
                {
                    ErrorLog.getInstance().logWarning(
                    strLogError
                    + "ComputerID: " + i32ComputerID.ToString()
                    + " ErrorCode: " + i32ErrorReturnValue.ToString());
                }
            }

            // The method returns true only when @iDeleteComputer comes back as 1. Every other
            // value, including NULL, gives false.
            if (spDelete.Value != null && spDelete.Value.ToString().Length > 0)
            {
                if (1 == int.Parse(spDelete.Value.ToString()))
                {
                    return true;
                }
            }

            return false;
        }


        ///<summary>
        /// Deletes all computers in the database
        ///</summary>
        public void DeleteAllComputers()
        {
            // All IDs are collected and the reader is closed before any delete runs. This means
            // the deletes never run while the Computers_GetAll reader still holds its connection
            // open.
            List<int> computerIDs = new List<int>();
            using (IDataReader reader = getAllComputers())
            {
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        computerIDs.Add((int)reader["c_ComputersID"]);
                    }
                }
            }

            // Each delete is a separate call with no transaction. If one delete throws, the
            // computers before it are already gone and the rest remain.
            foreach (int computerID in computerIDs)
            {
                deleteComputer(computerID);
            }
        }

        ///<summary>
        /// Deletes the computer and all related records.
        ///</summary>
        ///<param name="computerID">The ID of the computer to delete.</param>
        public bool deleteComputer(int computerID)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmDelete = new SqlCommand("Computers_Delete", cnDb);
            cmDelete.Parameters.Add("@c_ComputersID", computerID);
            cmDelete.CommandTimeout = 90;
            cmDelete.CommandType = CommandType.StoredProcedure;

            cmDelete.Connection.Open();
            cmDelete.ExecuteNonQuery();
            cmDelete.Connection.Close();

            // The method always returns true once the procedure completes. Failures surface as
            // exceptions, never as false.
            return true;
        }

        /// <summary>
        /// Gets all computer entries.
        /// </summary>
        public IDataReader getAllComputers()
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetAll = new SqlCommand("Computers_GetAll", cnDb);
            cmGetAll.CommandTimeout = 90;
            cmGetAll.CommandType = CommandType.StoredProcedure;

            cmGetAll.Connection.Open();
            return cmGetAll.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets all managed computer entries.
        /// </summary>
        public IDataReader getAllMmanagedComputers()
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetAll = new SqlCommand("Computers_GetAllManaged", cnDb);
            cmGetAll.CommandTimeout = 90;
            cmGetAll.CommandType = CommandType.StoredProcedure;

            cmGetAll.Connection.Open();
            return cmGetAll.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets all unmanaged computer entries.
        /// </summary>
        public IDataReader getAllUnmanagedComputers()
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetAll = new SqlCommand("Computers_GetAllUnmanaged", cnDb);
            cmGetAll.CommandTimeout = 90;
            cmGetAll.CommandType = CommandType.StoredProcedure;

            cmGetAll.Connection.Open();
            return cmGetAll.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader getAllServerWithSysDefaultStatus()
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetAll = new SqlCommand("server_GetAllWithSysDefaultStatus", cnDb);
            cmGetAll.CommandTimeout = 90;
            cmGetAll.CommandType = CommandType.StoredProcedure;

            cmGetAll.Connection.Open();
            return cmGetAll.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets all server names
        /// </summary>
        public IDataReader getAllServerNames()
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetAll = new SqlCommand("server_GetAllServerName", cnDb);
            cmGetAll.CommandTimeout = 90;
            cmGetAll.CommandType = CommandType.StoredProcedure;

            cmGetAll.Connection.Open();
            return cmGetAll.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets all server names
        /// </summary>
        public IDataReader getAllServerNamesOrdered()
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetAll = new SqlCommand("Computers_GetAllManagedServerNamesOrdered", cnDb);
            cmGetAll.CommandTimeout = 90;
            cmGetAll.CommandType = CommandType.StoredProcedure;

            cmGetAll.Connection.Open();
            return cmGetAll.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets the first server ID based on the server name ordering, presumeing
        /// the GetAllServerNamesOrdered stored procedure is configured properly to do so.
        /// </summary>
        public int getFirstServerIDByOrderedServerName()
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetFirstServerID = new SqlCommand("Computers_GetFirstManagedServerByOrderedServerName", cnDb);
            cmGetFirstServerID.CommandTimeout = 90;
            cmGetFirstServerID.CommandType = CommandType.StoredProcedure;

            int iComputerID = 0;

            cmGetFirstServerID.Connection.Open();
            SqlDataReader dr = cmGetFirstServerID.ExecuteReader(CommandBehavior.CloseConnection);

            // ExecuteReader never returns null, so only the Read result decides the outcome. When
            // there are no rows the method returns 0, and the reader is closed on both paths,
            // which also closes the connection.
            if (dr != null)
            {
                if (dr.Read())
                {
                    iComputerID = dr.GetInt32(dr.GetOrdinal("c_ComputersID"));
                    dr.Close();
                    return iComputerID;
                }
            }

            dr.Close();

            return 0;
        }

        /// <summary>
        /// Gets the computer ID for the specified computer name or IP address.
        /// </summary>
        public int getComputerIDByNameOrIPAddress(string strComputerNameOrIPAddress)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetComputerID = new SqlCommand("Computers_GetComputerIDByNameOrIPAddress", cnDb);
            cmGetComputerID.CommandTimeout = 90;
            cmGetComputerID.CommandType = CommandType.StoredProcedure;
            cmGetComputerID.Parameters.Add("@NameOrIPAddress", (SqlString)strComputerNameOrIPAddress);

            SqlParameter ne = new SqlParameter();
            ne.Direction = ParameterDirection.Output;
            ne.ParameterName = "@iComputerID";
            ne.SqlDbType = SqlDbType.Int;
            ne.Value = 0;
            cmGetComputerID.Parameters.Add(ne);

            cmGetComputerID.Connection.Open();
            cmGetComputerID.ExecuteNonQuery();
            cmGetComputerID.Connection.Close();

            // The method returns 0 when the output is NULL. A non-empty value is parsed as an int.
            if (ne.Value != null && ne.Value.ToString().Length > 0)
            {
                return int.Parse(ne.Value.ToString());
            }

            return 0;
        }

        /// <summary>
        /// Gets the computer ID for the specified IP address.
        /// </summary>
        public IDataReader getAllComputerIDsByIPAddress(string ipaddress)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetComputerID = new SqlCommand("Computers_GetAllComputersIDByIPAddress", cnDb);
            cmGetComputerID.CommandTimeout = 90;
            cmGetComputerID.CommandType = CommandType.StoredProcedure;
            cmGetComputerID.Parameters.Add("@IPAddress", (SqlString)ipaddress);

            // This output cannot be read until the returned reader has been closed, because output
            // values arrive only after all result rows.
            SqlParameter ne = new SqlParameter();
            ne.Direction = ParameterDirection.Output;
            ne.ParameterName = "@iComputerID";
            ne.SqlDbType = SqlDbType.Int;
            ne.Value = 0;
            cmGetComputerID.Parameters.Add(ne);

            cmGetComputerID.Connection.Open();
            return cmGetComputerID.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// Gets the computer id for the specific computer based
        /// on the server name.
        ///	/returns
        /// >0 - the computer record id.
        /// =0 - error occured.
        /// </summary>
        public int getComputerIDByName(string strComputerName)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetAll = new SqlCommand("Computers_GetComputerIDByName", cnDb);

            int iID = 0;

            cmGetAll.CommandTimeout = 90;
            cmGetAll.CommandType = CommandType.StoredProcedure;
            cmGetAll.Parameters.Add("@Name", (SqlString)strComputerName);

            cmGetAll.Connection.Open();
            using (SqlDataReader dr = cmGetAll.ExecuteReader(CommandBehavior.CloseConnection))
            {
                // When several rows match, the ID from the last row is returned. When no row
                // matches, the result is 0.
                while (dr.Read())
                {
                    iID = (int)dr["c_ComputersID"];
                }
            }

            return iID;
        }

        /// <summary>
        /// Gets the ComputerID for the specific computer based
        /// on the computer's DNS name.
        /// /returns
        /// >0 - the computer record id.
        /// =0 - error occured.
        /// </summary>
        public int getComputerIDByDNSName(string DnsName)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetId = new SqlCommand("Computers_GetComputerIDByDNSName", cnDb);

            int iID = 0;

            cmGetId.CommandTimeout = 90;
            cmGetId.CommandType = CommandType.StoredProcedure;
            cmGetId.Parameters.Add("@c_DNSName", (SqlString)DnsName);

            cmGetId.Connection.Open();
            using (SqlDataReader dr = cmGetId.ExecuteReader(CommandBehavior.CloseConnection))
            {
                while (dr.Read())
                {
                    iID = (int)dr["c_ComputersID"];
                }
            }

            return iID;
        }

        /// <summary>
        /// Gets the computer entry/row based on its DNS name
        /// For DBViewer
        /// </summary>
        public IDataReader getComputerByDNSName(string DnsName)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetAll = new SqlCommand("Computers_GetComputerByDNSName", cnDb);
            cmGetAll.CommandTimeout = 90;
            cmGetAll.CommandType = CommandType.StoredProcedure;
            cmGetAll.Parameters.Add("@c_DNSName", (SqlString)DnsName);

            cmGetAll.Connection.Open();
            return cmGetAll.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// Gets the number of servers with XAM server monitoring enabled.
        /// -1 Failure
        /// >=0 Number of servers with XAM server monitoring enabled.
        /// </summary>
        public int getManagedServerCountXAMEventDrivenExportByPrinterID(int intPrinterID)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetCount = new SqlCommand("Computers_getManagedServerCountXAMEventDrivenExportByPrinterID", cnDb);

            cmGetCount.Parameters.Add("@iPrinterID", intPrinterID);

            SqlParameter nc = new SqlParameter();
            nc.Direction = ParameterDirection.Output;
            nc.ParameterName = "@iRowCount";
            nc.SqlDbType = SqlDbType.Int;
            nc.Value = 0;
            cmGetCount.Parameters.Add(nc);

            cmGetCount.CommandTimeout = 90;
            cmGetCount.CommandType = CommandType.StoredProcedure;

            cmGetCount.Connection.Open();
            cmGetCount.ExecuteNonQuery();
            cmGetCount.Connection.Close();

            // A NULL count returns -1. Any non-null value must be an Int32, or the cast throws.
            if (Convert.IsDBNull(nc.Value)) { return -1; }
            else { return (int)nc.Value; }
        }

        /// <summary>
        /// Gets the computer entry/row based on its name, i.e. the IP address or name
        /// </summary>
        public IDataReader getComputerByName(string strComputerName)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetAll = new SqlCommand("Computers_GetComputerByName", cnDb);
            cmGetAll.CommandTimeout = 90;
            cmGetAll.CommandType = CommandType.StoredProcedure;
            cmGetAll.Parameters.Add("@nvcName", (SqlString)strComputerName);

            cmGetAll.Connection.Open();
            return cmGetAll.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets all the computers that are managed and have agent monitoring enabled 
        /// and have a scheduled removal date that isnt set and needs to be monitored
        /// </summary>
        public IDataReader getComputerIDsForAgentMonitoring()
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetComputerIDsAgentMon = new SqlCommand("Computers_GetComputersForAgentMonitoring", cnDb);
            cmGetComputerIDsAgentMon.CommandTimeout = 90;
            cmGetComputerIDsAgentMon.CommandType = CommandType.StoredProcedure;
            // The local server time is sent here. The procedure compares this value with the
            // scheduled removal dates.
            cmGetComputerIDsAgentMon.Parameters.Add("@CurrentTime", DateTime.Now);

            cmGetComputerIDsAgentMon.Connection.Open();
            return cmGetComputerIDsAgentMon.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Updates the xa persistent agent properties 
        /// </summary>
        /// <returns>true if no exception thrown</returns>
        public bool updateComputerAgentProperties(int intServerID, byte AgentInstalled, int CurrentStatus,
            DateTime LastMonitorTime, DateTime LastCommunicationTime, Boolean EmailAlertsEnabled,
            int CommunicationFailureTimeout, DateTime HandshakeInterval, DateTime InstalledDate, String ProductVersion,
            String ReportingServer, Boolean ReportingToThisServer, Boolean ReportImmediate,
            int ReportingTimeHour, int ReportingTimeInterval, Boolean SSLEnabled, DateTime ScheduledRemovalDate,
            int FailureRemovalTimeout, Boolean AttribJobNameEnabled, Boolean AttribUserNameEnabled,
            Boolean AttribClientMachineNameEnabled, Boolean AttribPrintServerNameEnabled)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmUpdate = new SqlCommand("Computers_UpdateAgentProperties", cnDb);

            cmUpdate.CommandTimeout = 90;
            cmUpdate.CommandType = CommandType.StoredProcedure;

            cmUpdate.Parameters.Add("@CompID", intServerID);
            cmUpdate.Parameters.Add("@AgentInstalled", AgentInstalled);
            cmUpdate.Parameters.Add("@CurrentStatus", CurrentStatus);
            // Casting to SqlDateTime throws SqlTypeException for dates before 1753-01-01, which
            // includes DateTime.MinValue.
            cmUpdate.Parameters.Add("@LastMonitorTime", (SqlDateTime)LastMonitorTime);
            cmUpdate.Parameters.Add("@LastCommunicationTime", (SqlDateTime)LastCommunicationTime);
            cmUpdate.Parameters.Add("@EmailAlertsEnabled", EmailAlertsEnabled);
            cmUpdate.Parameters.Add("@CommunicationFailureTimeout", CommunicationFailureTimeout);
            cmUpdate.Parameters.Add("@HandshakeInterval", (SqlDateTime)HandshakeInterval);
            cmUpdate.Parameters.Add("@InstalledDate", (SqlDateTime)InstalledDate);
            cmUpdate.Parameters.Add("@ProductVersion", ProductVersion);
            cmUpdate.Parameters.Add("@ReportingServer", ReportingServer);
            cmUpdate.Parameters.Add("@ReportingToThisServer", ReportingToThisServer);
            cmUpdate.Parameters.Add("@ReportImmediate", ReportImmediate);
            cmUpdate.Parameters.Add("@ReportingTimeHour", ReportingTimeHour);
            cmUpdate.Parameters.Add("@ReportingTimeInterval", ReportingTimeInterval);
            cmUpdate.Parameters.Add("@SSLEnabled", SSLEnabled);
            cmUpdate.Parameters.Add("@ScheduledRemovalDate", (SqlDateTime)ScheduledRemovalDate);
            cmUpdate.Parameters.Add("@FailureRemovalTimeout", FailureRemovalTimeout);
            cmUpdate.Parameters.Add("@AttribJobNameEnabled", AttribJobNameEnabled);
            cmUpdate.Parameters.Add("@AttribUserNameEnabled", AttribUserNameEnabled);
            cmUpdate.Parameters.Add("@AttribClientMachineNameEnabled", AttribClientMachineNameEnabled);
            cmUpdate.Parameters.Add("@AttribPrintServerNameEnabled", AttribPrintServerNameEnabled);

            cmUpdate.Connection.Open();
            cmUpdate.ExecuteNonQuery();
            cmUpdate.Connection.Close();

            return true;
        }

        /// <summary>
        /// Updates the xa persistent agent config properties
        /// </summary>
        /// <returns>true if no exception thrown</returns>
        public bool updateComputerAgentConfigProperties(int intServerID, Boolean EmailAlertsEnabled,
            int CommunicationFailureTimeout, DateTime HandshakeInterval, Boolean ReportImmediate,
            int ReportingTimeHour, int ReportingTimeInterval, Boolean SSLEnabled, DateTime ScheduledRemovalDate, 
            int FailureRemovalTimeout, Boolean AttribJobNameEnabled, Boolean AttribUserNameEnabled,
            Boolean AttribClientMachineNameEnabled, Boolean AttribPrintServerNameEnabled)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmUpdate = new SqlCommand("Computers_UpdateAgentConfigProperties", cnDb);

            cmUpdate.CommandTimeout = 90;
            cmUpdate.CommandType = CommandType.StoredProcedure;

            cmUpdate.Parameters.Add("@CompID", intServerID);
            cmUpdate.Parameters.Add("@EmailAlertsEnabled", EmailAlertsEnabled);
            cmUpdate.Parameters.Add("@CommunicationFailureTimeout", CommunicationFailureTimeout);
            // Unlike updateComputerAgentProperties, these dates are passed as plain DateTime
            // values. Out-of-range values fail at execution rather than when the parameter is
            // added.
            cmUpdate.Parameters.Add("@HandshakeInterval", HandshakeInterval);
            cmUpdate.Parameters.Add("@ReportImmediate", ReportImmediate);
            cmUpdate.Parameters.Add("@ReportingTimeHour", ReportingTimeHour);
            cmUpdate.Parameters.Add("@ReportingTimeInterval", ReportingTimeInterval);
            cmUpdate.Parameters.Add("@SSLEnabled", SSLEnabled);
            cmUpdate.Parameters.Add("@ScheduledRemovalDate", ScheduledRemovalDate);
            cmUpdate.Parameters.Add("@FailureRemovalTimeout", FailureRemovalTimeout);
            cmUpdate.Parameters.Add("@AttribJobNameEnabled", AttribJobNameEnabled);
            cmUpdate.Parameters.Add("@AttribUserNameEnabled", AttribUserNameEnabled);
            cmUpdate.Parameters.Add("@AttribClientMachineNameEnabled", AttribClientMachineNameEnabled);
            cmUpdate.Parameters.Add("@AttribPrintServerNameEnabled", AttribPrintServerNameEnabled);

            cmUpdate.Connection.Open();
            cmUpdate.ExecuteNonQuery();
            cmUpdate.Connection.Close();

            return true;
        }

        /// <summary>
        /// Updates the properties modified column within the database
        /// </summary>
        /// <returns>true if no exception thrown</returns>
        public bool updateComputerAgentPropertiesModified(int intServerID, Boolean PropertiesModified)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmUpdate = new SqlCommand("Computers_UpdateComputerAgentPropertiesModified", cnDb);

            cmUpdate.CommandTimeout = 90;
            cmUpdate.CommandType = CommandType.StoredProcedure;

            cmUpdate.Parameters.Add("@CompID", intServerID);
            cmUpdate.Parameters.Add("@PropertiesModified", PropertiesModified);

            cmUpdate.Connection.Open();
            cmUpdate.ExecuteNonQuery();
            cmUpdate.Connection.Close();

            return true;
        }

        public int UpdateComputerViaImport(string strDomainName, string strCompUID, string strComputerName,
            string strNameDNS, string strNameActiveDirectory, string strDomNamePrevious,
            string strBestIPAddress, string strBestMACAddress, int iOSType, int iOSTypeStringID, int iOSTypeEX,
            int iOSTypeEXStringID, string strOSVersion, string strOSBuildNumber, string strOSComment,
            string strOSManufacturer, string strOSSerialNumber, string strOSServicePackLevel,
            string strOSOwnerName, string strOSTimeZone, int iCPUNumberOfProcessors, string strCPUType,
            int iCPUSpeedMhz, int iCPULoadPercent, int iDevType,
            string strDevSerialNumber, string strDevManufacturer, string strDevModel,
            int iDevChassisTypeBitField, string strDevBIOSVersion, int iPhysMemTotalMB,
            int iPhysMemFreeMB, int iHDiskTotalMB, int iHDiskFreeMB, int iHDiskSpoolerFreeMB,
            DateTime dtDiscoveryDate, int iBasicStatusCode, DateTime dtBasicFetchDate,
            DateTime dtBasicAttemptDate, int iDetailedStatusCode,
            DateTime dtDetailedFetchDate, DateTime dtDetailedAttemptDate, int iCombinedStatusCode,
            int iCombinedStatusCodeStringID, string strIcon)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmUpdate = new SqlCommand("Computers_Import", cnDb);
            cmUpdate.CommandTimeout = 90;
            cmUpdate.CommandType = CommandType.StoredProcedure;

            // The output parameter is added ahead of the inputs. Because the parameters are
            // matched by name, this order does not affect the call.
            SqlParameter spReturnValue = new SqlParameter();
            spReturnValue.Direction = ParameterDirection.Output;
            spReturnValue.ParameterName = "@iReturnValue";
            spReturnValue.SqlDbType = SqlDbType.Int;
            spReturnValue.Value = 0;
            cmUpdate.Parameters.Add(spReturnValue);

            cmUpdate.Parameters.Add("@nvcWindowsDomainName", (SqlString)strDomainName);
            cmUpdate.Parameters.Add("@nvcCompUID", (SqlString)strCompUID);
            cmUpdate.Parameters.Add("@nvcName", (SqlString)strComputerName);
            cmUpdate.Parameters.Add("@nvcDNSName", (SqlString)strNameDNS);
            cmUpdate.Parameters.Add("@nvcADName", (SqlString)strNameActiveDirectory);
            cmUpdate.Parameters.Add("@nvcDomainNamePrevious", (SqlString)strDomNamePrevious);
            cmUpdate.Parameters.Add("@vcIPAddress", (SqlString)strBestIPAddress);
            cmUpdate.Parameters.Add("@vcMACAddress", (SqlString)strBestMACAddress);
            cmUpdate.Parameters.Add("@iOSType", iOSType);
            cmUpdate.Parameters.Add("@iOSTypeStringID", iOSTypeStringID);
            cmUpdate.Parameters.Add("@iOSTypeEX", iOSTypeEX);
            cmUpdate.Parameters.Add("@iOSTypeEXStringID", iOSTypeEXStringID);
            cmUpdate.Parameters.Add("@nvcOSVersion", (SqlString)strOSVersion);
            cmUpdate.Parameters.Add("@nvcOSBuildNumber", (SqlString)strOSBuildNumber);
            cmUpdate.Parameters.Add("@nvcOSComment", (SqlString)strOSComment);
            cmUpdate.Parameters.Add("@nvcOSManufacturer", (SqlString)strOSManufacturer);
            cmUpdate.Parameters.Add("@nvcOSSerialNumber", (SqlString)strOSSerialNumber);
            cmUpdate.Parameters.Add("@vcOSServicePackLevel", (SqlString)strOSServicePackLevel);
            cmUpdate.Parameters.Add("@nvcOSOwnerName", (SqlString)strOSOwnerName);
            cmUpdate.Parameters.Add("@vcOSTimeZone", (SqlString)strOSTimeZone);
            cmUpdate.Parameters.Add("@iCPUProcessors", iCPUNumberOfProcessors);
            cmUpdate.Parameters.Add("@nvcCPUType", (SqlString)strCPUType);
            cmUpdate.Parameters.Add("@iCPUSpeedMHz", iCPUSpeedMhz);
            cmUpdate.Parameters.Add("@iCPULoadPercent", iCPULoadPercent);
            cmUpdate.Parameters.Add("@iDevType", iDevType);
            cmUpdate.Parameters.Add("@nvcDevSerialNumber", (SqlString)strDevSerialNumber);
            cmUpdate.Parameters.Add("@nvcDevManufacturer", (SqlString)strDevManufacturer);
            cmUpdate.Parameters.Add("@nvcDevModel", (SqlString)strDevModel);
            cmUpdate.Parameters.Add("@iDevChassisType", iDevChassisTypeBitField);
            cmUpdate.Parameters.Add("@nvcDevBIOSVersion", (SqlString)strDevBIOSVersion);
            cmUpdate.Parameters.Add("@iPhysMemTotalMB", iPhysMemTotalMB);
            cmUpdate.Parameters.Add("@iPhysMemFreeMB", iPhysMemFreeMB);
            cmUpdate.Parameters.Add("@iHDiskTotalMB", iHDiskTotalMB);
            cmUpdate.Parameters.Add("@iHDiskFreeMB", iHDiskFreeMB);
            cmUpdate.Parameters.Add("@iHDiskSpoolerFreeMB", iHDiskSpoolerFreeMB);
            cmUpdate.Parameters.Add("@dtDiscoveryDate", dtDiscoveryDate);
            cmUpdate.Parameters.Add("@iBasicStatusCode", iBasicStatusCode);
            cmUpdate.Parameters.Add("@dtBasicFetchDate", dtBasicFetchDate);
            cmUpdate.Parameters.Add("@dtBasicAttemptDate", dtBasicAttemptDate);
            cmUpdate.Parameters.Add("@iDetailedStatusCode", iDetailedStatusCode);
            cmUpdate.Parameters.Add("@dtDetailedFetchDate", dtDetailedFetchDate);
            cmUpdate.Parameters.Add("@dtDetailedAttemptDate", dtDetailedAttemptDate);
            cmUpdate.Parameters.Add("@iCombinedStatusCode", iCombinedStatusCode);
            cmUpdate.Parameters.Add("@iCombinedStatusCodeStringID", iCombinedStatusCodeStringID);
            cmUpdate.Parameters.Add("@vcIcon", (SqlString)strIcon);

            // The @IPSort key is built from the same best IP address sent in @vcIPAddress. When
            // that address is empty, the key is an empty string.
            if (String.IsNullOrEmpty(strBestIPAddress))
            {
                cmUpdate.Parameters.Add("@IPSort", String.Empty);
            }
            else
            {
                TalriraAddress ipAddress = new TalriraAddress(strBestIPAddress);
                cmUpdate.Parameters.Add("@IPSort", ipAddress.IpAddress.ToIPv6PaddedHexStringNoColons());
            }

            cmUpdate.Connection.Open();
            cmUpdate.ExecuteNonQuery();
            cmUpdate.Connection.Close();

            if (spReturnValue.Value != null && spReturnValue.Value.ToString().Length > 0)
            {
                return int.Parse(spReturnValue.Value.ToString());
            }

            // -9 is returned only when the procedure leaves @iReturnValue empty. Every other value
            // is passed through unchanged.
            return -9;
        }

        /// <summary>
        /// Sets the XrxAcctAgentInstalled bit flag for the specified computer in the table
        /// SETComputers0. The bit flag is set to either 0 = NOT installed or
        /// 1 = INSTALLED.
        /// </summary>
        public void UpdateComputerAgentInstalled(string strNameORipadress, byte XrxAcctAgentInstalled)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmUpdate = new SqlCommand("Computers_UpdateComputerAcctBit", cnDb);
            cmUpdate.Parameters.Add("@nvcName", (SqlString)strNameORipadress);
            cmUpdate.Parameters.Add("@XrxAcctAgentValue", XrxAcctAgentInstalled);
            cmUpdate.CommandTimeout = 90;
            cmUpdate.CommandType = CommandType.StoredProcedure;

            cmUpdate.Connection.Open();
            cmUpdate.ExecuteNonQuery();
            cmUpdate.Connection.Close();
        }

        public bool updateServer(int intComputerID, string strServerName, string strIPAddress, string strDNSAddress,
            int intOSType)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmUpdate = new SqlCommand("Computers_UpdateComputer", cnDb);
            cmUpdate.Parameters.Add("@computerID", intComputerID);
            cmUpdate.Parameters.Add("@Name", (SqlString)strServerName);
            cmUpdate.Parameters.Add("@ipAddress", (SqlString)strIPAddress);
            cmUpdate.Parameters.Add("@dnsName", (SqlString)strDNSAddress);
            cmUpdate.Parameters.Add("@osType", intOSType);

            if (String.IsNullOrEmpty(strIPAddress))
            {
                cmUpdate.Parameters.Add("@IPSort", String.Empty);
            }
            else
            {
                // An address that TalriraAddress cannot parse throws here, before the command is
                // opened, so the update never runs.
                TalriraAddress ipAddress = new TalriraAddress(strIPAddress);
                cmUpdate.Parameters.Add("@IPSort", ipAddress.IpAddress.ToIPv6PaddedHexStringNoColons());
            }

            cmUpdate.CommandTimeout = 90;
            cmUpdate.CommandType = CommandType.StoredProcedure;

            cmUpdate.Connection.Open();
            cmUpdate.ExecuteNonQuery();
            cmUpdate.Connection.Close();

            return true;
        }

        public bool updateOwner(int intComputerID, string strOwnerName, string strOwnerEmail, string strOwnerLocation,
            string strOwnerPhone, string strOwnerComment, string strOwnerURL)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmUpdate = new SqlCommand("Computers_UpdateOwner", cnDb);
            cmUpdate.Parameters.Add("@computerID", intComputerID);
            cmUpdate.Parameters.Add("@ownerName", (SqlString)strOwnerName);
            cmUpdate.Parameters.Add("@ownerEmail", (SqlString)strOwnerEmail);
            cmUpdate.Parameters.Add("@ownerLocation", (SqlString)strOwnerLocation);
            cmUpdate.Parameters.Add("@ownerPhone", (SqlString)strOwnerPhone);
            cmUpdate.Parameters.Add("@ownerComment", (SqlString)strOwnerComment);
            cmUpdate.Parameters.Add("@ownerURL", (SqlString)strOwnerURL);

            cmUpdate.CommandTimeout = 90;
            cmUpdate.CommandType = CommandType.StoredProcedure;

            cmUpdate.Connection.Open();
            cmUpdate.ExecuteNonQuery();
            cmUpdate.Connection.Close();

            return true;
        }

        public void updatePollingInfo(int i32RecordID, int i32StatisticsSel, int i32StatisticsSettings)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmUpdate = new SqlCommand("Computers_UpdatePollingInformationByID", cnDb);
            cmUpdate.Parameters.Add("@iRecordID", i32RecordID);
            cmUpdate.Parameters.Add("@iStatisticsSelection", i32StatisticsSel);
            cmUpdate.Parameters.Add("@iStatisticsSettings", i32StatisticsSettings);
            cmUpdate.CommandTimeout = 90;
            cmUpdate.CommandType = CommandType.StoredProcedure;

            cmUpdate.Connection.Open();
            cmUpdate.ExecuteNonQuery();
            cmUpdate.Connection.Close();
        }

        public void updateAssetMgrExportInfo(int i32RecordID, int i32AssetMgrExportSched, int i32AssetMgrExportEvent)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmUpdate = new SqlCommand("Computers_UpdateAssetMgrExportByID", cnDb);
            cmUpdate.Parameters.Add("@iRecordID", i32RecordID);
            cmUpdate.Parameters.Add("@iAssetMgrExportSched", i32AssetMgrExportSched);
            cmUpdate.Parameters.Add("@iAssetMgrExportEvent", i32AssetMgrExportEvent);
            cmUpdate.CommandTimeout = 90;
            cmUpdate.CommandType = CommandType.StoredProcedure;

            cmUpdate.Connection.Open();
            cmUpdate.ExecuteNonQuery();
            cmUpdate.Connection.Close();
        }

        /// <summary>
        /// Gets all managed servers that use the system default settings.
        /// </summary>
        public IDataReader getAllUseSystemDefaultManagedServers()
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetAll = new SqlCommand("Computers_GetAllUseSystemDefaultManagedServers", cnDb);
            cmGetAll.CommandTimeout = 90;
            cmGetAll.CommandType = CommandType.StoredProcedure;

            cmGetAll.Connection.Open();
            return cmGetAll.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader getComputersByDomainID(int intDomainID)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetAll = new SqlCommand("Computers_GetComputersByDomainID", cnDb);
            cmGetAll.Parameters.Add("@c_DomainsID", intDomainID);
            cmGetAll.CommandTimeout = 90;
            cmGetAll.CommandType = CommandType.StoredProcedure;

            cmGetAll.Connection.Open();
            return cmGetAll.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Gets a list of all servers that were discovered via AD enumertion
        /// this results in a UNION of all domain import computers, active directory
        /// servers and active directory queue at the time the stored procedure was
        /// executed
        /// @param i32DomainID - the target domain
        /// </summary>
        public IDataReader getADQueueEnumAddedComputersByDomainID(int i32DomainID)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmSelect = new SqlCommand("Computers_GetADQueueEnumAddedComputersByDomainID", cnDb);
            cmSelect.Parameters.Add("@iDomainsID", i32DomainID);
            cmSelect.CommandTimeout = 90;
            cmSelect.CommandType = CommandType.StoredProcedure;

            cmSelect.Connection.Open();
            return cmSelect.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Returns the computers added to the given domain via domain import.
        /// </summary>
        public IDataReader getDomainImportAddedComputersByDomainID(int i32DomainID)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmSelect = new SqlCommand("Computers_GetDomainImportAddedComputersByDomainID", cnDb);
            cmSelect.Parameters.Add("@iDomainsID", i32DomainID);
            cmSelect.CommandTimeout = 90;
            cmSelect.CommandType = CommandType.StoredProcedure;

            cmSelect.Connection.Open();
            return cmSelect.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader getUnmanagedComputersByDomainID(int intDomainID)
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetAll = new SqlCommand("Computers_GetUnmanagedComputersByDomainID", cnDb);
            cmGetAll.Parameters.Add("@c_DomainsID", intDomainID);
            cmGetAll.CommandTimeout = 90;
            cmGetAll.CommandType = CommandType.StoredProcedure;

            cmGetAll.Connection.Open();
            return cmGetAll.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Returns printers that need AssetMgr exports.
        /// </summary>
        public IDataReader getAssetMgrPrintersToExport()
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetAll = new SqlCommand("Computers_GetAssetMgrPrintersToExport", cnDb);
            cmGetAll.CommandTimeout = 120;
            cmGetAll.CommandType = CommandType.StoredProcedure;

            cmGetAll.Connection.Open();
            cmGetAll.ExecuteNonQuery();
            // ExecuteNonQuery runs the procedure once and throws its results away, and
            // ExecuteReader then runs it a second time for the reader that is returned. Any side
            // effects of the procedure therefore happen twice. Together with the CommandTimeout of
            // 120, this call can take up to twice that long.
            return cmGetAll.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Returns the number of managed servers
        /// @returns
        /// -1 = error
        /// >=0 = count
        /// </summary>
        public int getManagedServerCount()
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetCount = new SqlCommand("Computers_GetManagedCount", cnDb);

            SqlParameter nc = new SqlParameter();
            nc.Direction = ParameterDirection.Output;
            nc.ParameterName = "@count";
            nc.SqlDbType = SqlDbType.Int;
            cmGetCount.Parameters.Add(nc);

            cmGetCount.CommandTimeout = 90;
            cmGetCount.CommandType = CommandType.StoredProcedure;

            cmGetCount.Connection.Open();
            cmGetCount.ExecuteNonQuery();
            cmGetCount.Connection.Close();

            // The count uses -1 to mean NULL, so a real count of 0 stays distinct from a failure
            // to produce a value.
            return (nc.Value is DBNull) ? -1 : Convert.ToInt32(nc.Value);
        }

        /// <summary>
        /// Wrapper for Computers_GetDomainIDByComputerID
        /// </summary>
        public int getDomainIDByComputerID(int iComputerID)
        {
            SqlConnection conn = new SqlConnection(Dsn);

            SqlCommand command = new SqlCommand("Computers_GetDomainIDByComputerID", conn);
            command.Parameters.Add("@iComputerID", iComputerID);

            SqlParameter _output = new SqlParameter();
            _output.Direction = ParameterDirection.Output;
            _output.ParameterName = "@iDomainID";
            _output.SqlDbType = SqlDbType.Int;
            command.Parameters.Add(_output);

            command.CommandTimeout = 90;
            command.CommandType = CommandType.StoredProcedure;

            command.Connection.Open();
            command.ExecuteNonQuery();
            command.Connection.Close();

            // -1 means the procedure returned no domain for this computer.
            return (_output.Value is DBNull) ? -1 : Convert.ToInt32(_output.Value);
        }

        /// <summary>
        /// Wrapper for Computers_GetCount
        /// </summary>
        public int getComputerCount(string strActiveDNSStatusString)
        {
            SqlConnection conn = new SqlConnection(Dsn);

            SqlCommand command = new SqlCommand("Computers_GetCount", conn);
            command.Parameters.Add("@vcDNSString", (SqlString)strActiveDNSStatusString);

            SqlParameter _output = new SqlParameter();
            _output.Direction = ParameterDirection.Output;
            _output.ParameterName = "@count";
            _output.SqlDbType = SqlDbType.Int;
            command.Parameters.Add(_output);

            command.CommandTimeout = 90;
            command.CommandType = CommandType.StoredProcedure;

            command.Connection.Open();
            command.ExecuteNonQuery();
            command.Connection.Close();

            return (_output.Value is DBNull) ? -1 : Convert.ToInt32(_output.Value);

        }

        /// <summary>
        /// Gets the computer names which have print agents installed.
        /// </summary>
        public IDataReader getComputerNamesWithPrintAgentInstalled()
        {
            SqlConnection cnDb = new SqlConnection(Dsn);

            SqlCommand cmGetCompName = new SqlCommand("Computers_GetComputerNamesWithPrintAgentInstalled", cnDb);
            cmGetCompName.CommandTimeout = 90;
            cmGetCompName.CommandType = CommandType.StoredProcedure;

            cmGetCompName.Connection.Open();
            return cmGetCompName.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Checks if E-mail alerts are enabled for agents.
        /// </summary>
        public bool AreAgentEmailAlertsEnabled()
        {
            // The parameter-less SqlHelper overload passes no arguments to the procedure and
            // returns the first column of the first row.
            object obj = SqlHelper.ExecuteScalar(
                Dsn,
                "Computers_GetComputerNamesWithAgentEmailAlerts");

            // The result counts as enabled only when the first column of the first row is a
            // string. When there are no rows the scalar is null, and a DBNull or non-string value
            // also gives false.
            return (obj is string) ? true : false;
        }

        public int getComputerIDByMACAddress(string macAddress)
        {
            SqlParameter[] param = SqlHelperParameterCache.GetSpParameterSet(
                Dsn,
                "Computers_GetComputerIDByMACAddress",
                true);

            // The parameter set comes from the cache and includes the return value, which is why
            // index 0 is skipped. Index 1 is the MAC input and index 2 is read back below as the
            // ID output. Because of this, the positions depend on the order of the procedure's
            // parameters.
            param[1].Value = macAddress;

            SqlHelper.ExecuteNonQuery(
                Dsn,
                CommandType.StoredProcedure,
                "Computers_GetComputerIDByMACAddress",
                param);

            // When the procedure sets no ID, a DBNull value comes back as -1. Any other value must
            // be boxed as an int, or the cast throws.
            return (param[2].Value is DBNull) ? -1 : (int)param[2].Value;
        }

        public void UpdateComputerNameIsUnknown(
            int computerID,
            bool computerNameIsUnknown)
        {
            // The arguments are matched by position to the procedure's parameters, in the order
            // computerID then computerNameIsUnknown.
            SqlHelper.ExecuteNonQuery(
                Dsn,
                "Computers_UpdateComputerNameIsUnknown",
                computerID,
                computerNameIsUnknown);
        }

        /// <summary>
        /// Called by the installer to mark PCM as installed.
        /// </summary>
        public void SetPCMInstalled(
            string computerName,
            bool pcmInstalled)
        {
            using (SqlConnection conn =
                new SqlConnection(Dsn))
            {
                using (SqlCommand cmd =
                    new SqlCommand(
                    "Computers_SetXrxPCMInstalled",
                    conn))
                {
                    cmd.Parameters.Add("@Name", (SqlString)computerName);
                    cmd.Parameters.Add("@Installed", pcmInstalled);
                    // The version is always written as "1.0", whatever is installed.
                    cmd.Parameters.Add("@Version", (SqlString)"1.0");
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Connection.Open();
                    // The try/finally closes the connection even when execution throws. The using
                    // blocks also dispose the command and the connection.
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        cmd.Connection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Called by the installer to mark XPA as installed.
        /// </summary>
        public void SetXPAInstalled(
            string computerName,
            int agentStatus)
        {
            using (SqlConnection conn =
                new SqlConnection(Dsn))
            {
                using (SqlCommand cmd =
                    new SqlCommand(
                    "Computers_SetXPAInstalled",
                    conn))
                {
                    cmd.Parameters.Add("@Name", (SqlString)computerName);

                    // Default the date/time to today.
                    cmd.Parameters.Add("@StatusDate", (SqlDateTime)DateTime.Now);
                    
                    // Default the Version to 1.0
                    cmd.Parameters.Add("@Version", (SqlString)"1.0");

                    // Default to local.
                    cmd.Parameters.Add("@ReportingServer", (SqlString)Environment.MachineName);

                    cmd.Parameters.Add("@Status", agentStatus);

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
            }
        }

        public string GetMobilePrintComputerNameAndEndpoint(out string endpoint)
        {
            string serverName = "";
            endpoint = "";

            SqlCommand cmGetNameOrIPAddress = new SqlCommand();

            try
            {
                cmGetNameOrIPAddress.Connection = new SqlConnection(Dsn);
                cmGetNameOrIPAddress.CommandType = CommandType.Text;

                string sql = "SET NOCOUNT ON\r\n";
                // The filter compares against a fixed ExternalServiceID literal. Only subscribers
                // of that one service are read.
                sql += "SELECT EndPoint, DnsName FROM ExternalServiceSubscriber WHERE ExternalServiceSubscriber.ExternalServiceID = '61d96b6a-1954-4537-8453-640d83ab3afd'";

                cmGetNameOrIPAddress.CommandText = sql;

                cmGetNameOrIPAddress.Connection.Open();
                using (IDataReader drComputers = cmGetNameOrIPAddress.ExecuteReader())
                {
                    // Every row overwrites both values, so the last row read wins. When no row
                    // matches, both stay as the empty strings set above.
                    while (drComputers.Read())
                    {
                        endpoint = DBUtils.getDBString(drComputers, "EndPoint");
                        serverName = DBUtils.getDBString(drComputers, "DnsName");
                    }
                }
            }
            catch (SqlException se)
            {
                Logger.logError(se);
            }
            catch (IndexOutOfRangeException ioore)
            {
                Logger.logError(ioore);
            }
            finally
            {
                // The connection is assigned inside the try block. If the SqlConnection
                // constructor throws, Connection is still null here, and the Close call throws
                // from within finally.
                cmGetNameOrIPAddress.Connection.Close();
            }

            return serverName;

        }

        #endregion // ADMIN METHODS

        #endregion // METHODS
    }
}
