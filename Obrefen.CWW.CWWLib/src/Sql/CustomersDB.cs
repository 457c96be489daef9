using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
    internal class CustomersDB: BaseDB, ICustomersDB
    {
        public CustomersDB(string Dsn)
            : base(Dsn)
        {
        }

        #region ICustomersDB Members
        public bool UpdateCustomer(XdmCustomerIdentificationType customer)
        {
            List<XdmCustomerIdentificationType> customerList = new List<XdmCustomerIdentificationType>(1);
            customerList.Add(customer);
            CustomerImportStats stats = UpdateCustomers(customerList);
            // True only when exactly one row changed. An update for a uid that does not exist
            // returns false without an error.
            return ((stats != null) && (stats.Status == CustomerImportStatus.Successful) && (stats.CustomersUpdated == 1));
        }
        public CustomerImportStats UpdateCustomers(List<XdmCustomerIdentificationType> customers)
        {
            return InsertUpdateCustomers(customers, false);
        }
        public bool InsertCustomer(XdmCustomerIdentificationType customer)
        {
            List<XdmCustomerIdentificationType> customerList = new List<XdmCustomerIdentificationType>(1);
            customerList.Add(customer);
            CustomerImportStats stats = InsertUpdateCustomers(customerList, true);
            // True only when exactly one row was inserted. False covers both a failed batch (null
            // stats) and a zero row count.
            return ((stats != null) && (stats.Status == CustomerImportStatus.Successful) && (stats.CustomersAdded == 1));
        }
        public CustomerImportStats InsertCustomers(List<XdmCustomerIdentificationType> customers)
        {
            return InsertUpdateCustomers(customers, true);
        }

        /// <summary>
        /// Gets the CustomerImportSettings from the database
        /// </summary>
        public CustomerImportLdapSettings GetCustomerImportLdapSettings()
        {
            //Get the ldap settings from the CustomerImportLdapSettings SQL storage table.
            const string selectSqlSettings = "SELECT * FROM CustomerImportLdapSettings";

            SqlConnection dbConnection = new SqlConnection(Dsn);

            SqlCommand dbComand = new SqlCommand(selectSqlSettings, dbConnection);
            dbComand.CommandTimeout = 90;
            dbComand.CommandType = CommandType.Text;
            dbComand.Connection.Open();

            CustomerImportLdapSettings settings = null;
            using (SqlDataReader reader = dbComand.ExecuteReader(CommandBehavior.CloseConnection))
            {
                // Only the first row of the settings table is read. An empty table leaves settings
                // null, and the method then returns null without loading servers or containers.
                if ((reader != null) && (reader.Read()))
                {
                    settings = new CustomerImportLdapSettings();
                    settings.CreateNewCustomers = reader.GetBoolean(reader.GetOrdinal("CreateNewCustomers"));
                    settings.UpdateExistingCustomers = reader.GetBoolean(reader.GetOrdinal("UpdateExistingCustomers"));
                    settings.PrependDomainNameToUserName = reader.GetBoolean(reader.GetOrdinal("PrependDomainNameToUserName"));
                    settings.PrependDomainNameToNetworkUserName = reader.GetBoolean(reader.GetOrdinal("PrependDomainNameToNetworkUserName"));
                    settings.PrependDomainNameToAccountingUserName = reader.GetBoolean(reader.GetOrdinal("PrependDomainNameToAccountingUserName"));
                    // The "as bool?" cast turns DBNull into false, so this column may be NULL
                    // while the columns above it must not be.
                    settings.ImportDisabledUsers = ((reader["ImportDisabledUsers"] as bool?).GetValueOrDefault(false));
                    settings.ChargebackPinSeparator = reader.GetString(reader.GetOrdinal("ChargebackPinSeparator"));
                    settings.MultipleChargebackCodeSeparator = reader.GetString(reader.GetOrdinal("MultipleChargebackCodeSeparator"));
                    // A NULL format column becomes a null int? rather than throwing.
                    settings.DefaulChargebackCodeFormat = reader["DefaulChargebackCodeFormat"] as int?;
                    settings.ImportChangedUsersOnly = reader.GetBoolean(reader.GetOrdinal("ImportChangedUsersOnly"));
                    settings.UserChangedDateLdapAttribute = reader.GetString(reader.GetOrdinal("UserChangedDateLdapAttribute"));
                    settings.UserChangedDateLdapAttributeFormat = reader.GetString(reader.GetOrdinal("UserChangedDateLdapAttributeFormat"));
                    settings.UserChangedDateLdapAttributeIsUtc = reader.GetBoolean(reader.GetOrdinal("UserChangedDateLdapAttributeIsUtc"));
                    // DBNull.ToString() is empty, so this test treats a NULL column as missing and
                    // falls back to false. The indexer never returns null for an existing column,
                    // and a missing column throws instead.
                    if (reader["IsChargebackEntryRestricted"] != null && reader["IsChargebackEntryRestricted"].ToString() != "")
                    {
                        settings.IsChargebackEntryRestricted = reader.GetBoolean(reader.GetOrdinal("IsChargebackEntryRestricted"));
                    }
                    else
                    {
                        settings.IsChargebackEntryRestricted = false;
                    }
                    if (reader["CreateNewChargeBackCode"] != null && reader["CreateNewChargeBackCode"].ToString() != "")
                    {
                        settings.CreateNewChargeBackCode = reader.GetBoolean(reader.GetOrdinal("CreateNewChargeBackCode"));
                    }
                    else
                    {
                        settings.CreateNewChargeBackCode = false;
                    }
                    
                    // A NULL MobilePrintSetting falls back to 0.
                    if (reader["MobilePrintSetting"] != null && reader["MobilePrintSetting"].ToString() != "")
                    {
                            settings.MobilePrintSetting = reader.GetInt32(reader.GetOrdinal("MobilePrintSetting"));
                    }  
                    else
                    {
                            settings.MobilePrintSetting =0;
                    }
                    
                }
            }

            //Get the ldap servers from the CustomerImportLdapServer SQL storage table.
            const string selectSqlServers = "SELECT * FROM CustomerImportLdapServer";

            // A new connection is needed because CloseConnection shut the previous one when its
            // reader was disposed.
            dbConnection = new SqlConnection(Dsn);

            dbComand = new SqlCommand(selectSqlServers, dbConnection);
            dbComand.CommandTimeout = 90;
            dbComand.CommandType = CommandType.Text;
            dbComand.Connection.Open();

            List<CustomerImportLdapServer> servers = new List<CustomerImportLdapServer>();
            using (SqlDataReader reader = dbComand.ExecuteReader(CommandBehavior.CloseConnection))
            {
                while (reader.Read())
                {
                    CustomerImportLdapServer server = new CustomerImportLdapServer();
                    // Each server column is checked for DBNull separately, so any missing value
                    // leaves that property at its default.
                    if (reader["CustomerImportLdapServerID"] != DBNull.Value)
                    {
                        server.LdapServerID = (Guid)reader["CustomerImportLdapServerID"];
                    }
                    if (reader["LdapServerName"] != DBNull.Value)
                    {
                        server.LdapServerName = reader["LdapServerName"].ToString();
                    }
                    if (reader["LdapServerPort"] != DBNull.Value)
                    {
                        server.LdapServerPort = (int)reader["LdapServerPort"];
                    }
                    servers.Add(server);
                }
            }
            //If we have settings, populate the LdapServers list.
            if (settings != null)
            {
                settings.LdapServers = servers;
                settings.LdapContainers = GetCustomerImportLdapContainers();
            }

            return settings;
        }

        /// <summary>
        /// Gets the CustomerImportLdapContainers from the database
        /// </summary>
        public IList<CustomerImportLdapContainer> GetCustomerImportLdapContainers()
        {
            const string selectSqlContainers = "SELECT * FROM CustomerImportLdapContainer";
            SqlConnection dbConnection = new SqlConnection(Dsn);

            SqlCommand dbComand = new SqlCommand(selectSqlContainers, dbConnection);
            dbComand.CommandTimeout = 90;
            dbComand.CommandType = CommandType.Text;
            dbComand.Connection.Open();

            IList<CustomerImportLdapContainer> containers = new List<CustomerImportLdapContainer>();
            using (SqlDataReader reader = dbComand.ExecuteReader(CommandBehavior.CloseConnection))
            {
                while (reader.Read())
                {
                    var con = new CustomerImportLdapContainer();
                    con.ContainerName = reader["ContainerName"] as string;
                    con.ContainerPath = reader["ContainerPath"] as string;
                    if (reader["LastImportDate"] != DBNull.Value)
                    {
                        // The column value is unboxed through DateTime? so the property receives a
                        // value that is guaranteed not to be null.
                        con.LastImportDate = (DateTime?)reader["LastImportDate"];
                    };

                    containers.Add(con);
                }
            }
            return containers;
        }

        /// <summary>
        /// Save the CustomerImportLdapSettings back to their storage location
        /// </summary>
        public void SaveCustomerImportLdapSettings(CustomerImportLdapSettings settings)
        {
            //Save the ldap settings in the CustomerImportLdapSettings SQL storage table.
            const string updateSql = @"
	            UPDATE [dbo].[CustomerImportLdapSettings] SET
	            [CreateNewCustomers] = @CreateNewCustomers,
		        [UpdateExistingCustomers] = @UpdateExistingCustomers,
		        [PrependDomainNameToUserName] = @PrependDomainNameToUserName,
		        [PrependDomainNameToNetworkUserName] = @PrependDomainNameToNetworkUserName,
		        [PrependDomainNameToAccountingUserName] = @PrependDomainNameToAccountingUserName,
		        [ImportDisabledUsers] = @ImportDisabledUsers,
		        [ChargebackPinSeparator] = @ChargebackPinSeparator,
                [MultipleChargebackCodeSeparator] = @MultipleChargebackCodeSeparator,
                [DefaulChargebackCodeFormat] = @DefaulChargebackCodeFormat,
                [MobilePrintSetting] = @MobilePrintSetting,
                [IsChargebackEntryRestricted]=@IsChargebackEntryRestricted,
                [CreateNewChargeBackCode]=@CreateNewChargeBackCode";
            // This one connection is reused by every later command in the method. Each step opens
            // and closes it, so the statements run one at a time and never share a transaction.
            SqlConnection dbConnection = new SqlConnection(Dsn);
            using (SqlCommand dbComand = new SqlCommand(updateSql, dbConnection))
            {
                dbComand.CommandTimeout = 90;
                dbComand.CommandType = CommandType.Text;
                dbComand.Parameters.AddWithValue("@CreateNewCustomers", settings.CreateNewCustomers);
                dbComand.Parameters.AddWithValue("@UpdateExistingCustomers", settings.UpdateExistingCustomers);
                dbComand.Parameters.AddWithValue("@PrependDomainNameToUserName", settings.PrependDomainNameToUserName);
                dbComand.Parameters.AddWithValue("@PrependDomainNameToNetworkUserName", settings.PrependDomainNameToNetworkUserName);
                dbComand.Parameters.AddWithValue("@PrependDomainNameToAccountingUserName", settings.PrependDomainNameToAccountingUserName);
                dbComand.Parameters.AddWithValue("@ImportDisabledUsers", settings.ImportDisabledUsers);
                dbComand.Parameters.AddWithValue("@ChargebackPinSeparator", settings.ChargebackPinSeparator);
                dbComand.Parameters.AddWithValue("@MultipleChargebackCodeSeparator", settings.MultipleChargebackCodeSeparator);
                // A null DefaulChargebackCodeFormat is sent as DBNull so the column is set to NULL.
                dbComand.Parameters.AddWithValue("@DefaulChargebackCodeFormat", (object)settings.DefaulChargebackCodeFormat ?? DBNull.Value);
                dbComand.Parameters.AddWithValue("@MobilePrintSetting", settings.MobilePrintSetting);
                dbComand.Parameters.AddWithValue("@IsChargebackEntryRestricted", settings.IsChargebackEntryRestricted);
                dbComand.Parameters.AddWithValue("@CreateNewChargeBackCode", settings.CreateNewChargeBackCode);
                
                dbComand.Connection.Open();
                dbComand.ExecuteNonQuery();
                dbComand.Connection.Close();
            }

            //Delete existing servers
            const string deleteSql = "Delete from dbo.CustomerImportLdapServer";
            // Every server row is removed before the list is re-inserted, so settings.LdapServers
            // must hold the full set. If an insert fails after this point, the table is left
            // partly empty.
            using (SqlCommand dbComand = new SqlCommand(deleteSql, dbConnection))
            {
                dbComand.Connection.Open();
                dbComand.ExecuteNonQuery();
                dbComand.Connection.Close();
            }

            //Save the ldap servers in the CustomerImportLdapServer SQL storage table.
            const string insertSqlServers = 
                "INSERT INTO dbo.CustomerImportLdapServer " +
                "(LdapServerName, LdapServerPort) VALUES (@LdapServerName, @LdapServerPort)";

            foreach (CustomerImportLdapServer server in settings.LdapServers)
            {
                // LdapServerID is never sent, so every re-inserted row gets its ID from the table
                // rather than keeping its old one.
                using (SqlCommand dbComand = new SqlCommand(insertSqlServers, dbConnection))
                {
                    dbComand.CommandTimeout = 90;
                    dbComand.CommandType = CommandType.Text;
                    dbComand.Parameters.AddWithValue("@LdapServerName", server.LdapServerName);
                    dbComand.Parameters.AddWithValue("@LdapServerPort", server.LdapServerPort);
                    dbComand.Connection.Open();
                    dbComand.ExecuteNonQuery();
                    dbComand.Connection.Close();
                }
            }

        }

        /// <summary>
        /// Matches on ContainerName. If no container has that name, nothing changes and nothing
        /// reports it. Errors are logged and swallowed, so the caller never sees a failure.
        /// </summary>
        public void UpdateCustomerImportLdapContainer(CustomerImportLdapContainer container)
        {
            //Save the ldap containers in the CustomerImportLdapContainer SQL storage table.
            const string updateSql =
                "UPDATE dbo.CustomerImportLdapContainer set ContainerPath=@ContainerPath,LastImportDate=@LastImportDate WHERE ContainerName=@ContainerName";

            using (SqlCommand dbComand = new SqlCommand())
            {
                try
                {
                    dbComand.Connection = new SqlConnection(Dsn);
                    dbComand.CommandTimeout = 120;
                    dbComand.CommandText = updateSql;
                    dbComand.CommandType = CommandType.Text;
                    // The parameters are created with placeholder values so they can be filled in
                    // by position later. The positions 0 to 2 must keep this order.
                    dbComand.Parameters.AddWithValue("@ContainerName", "");
                    dbComand.Parameters.AddWithValue("@ContainerPath", "");
                    dbComand.Parameters.AddWithValue("@LastImportDate", "");
                    dbComand.Connection.Open();
                    dbComand.Parameters[0].Value = container.ContainerName;
                    dbComand.Parameters[1].Value = container.ContainerPath;
                    if (container.LastImportDate != null)
                    {
                        dbComand.Parameters[2].Value = container.LastImportDate;
                    }
                    else
                    {
                        dbComand.Parameters[2].Value = DBNull.Value;
                    }
                    dbComand.ExecuteNonQuery();
                }

                catch (ArgumentException argx) { Logger.logError("Error saving CustomerImportLdapContainer: ", argx); }
                catch (InvalidCastException icx) { Logger.logError("Error saving CustomerImportLdapContainer: ", icx); }
                catch (SqlException sex) { Logger.logError("Error saving CustomerImportLdapContainer: ", sex); }
                catch (ConfigurationErrorsException cex) { Logger.logError("Error saving CustomerImportLdapContainer: ", cex); }
                catch (System.IO.IOException iox) { Logger.logError("Error saving CustomerImportLdapContainer: ", iox); }
                catch (ObjectDisposedException odx) { Logger.logError("Error saving CustomerImportLdapContainer: ", odx); }
                catch (InvalidOperationException ioex) { Logger.logError("Error saving CustomerImportLdapContainer: ", ioex); }
                // The connection is disposed whether or not the update succeeded. Any exception
                // type not listed above skips this step.
                if (dbComand.Connection != null) { dbComand.Connection.Dispose(); }

            }
        }

        /// <summary>
        /// Save the CustomerImportLdapContainers to their storage location
        /// </summary>
        public void SaveCustomerImportLdapContainers(IList<CustomerImportLdapContainer> containers)
        {
            //Delete existing Containers
            const string deleteSql = "DELETE FROM CustomerImportLdapContainer";
            // The delete runs on its own before the inserts and outside any transaction. A failed
            // insert therefore leaves the table with only the containers already written.
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, deleteSql);

            //Save the ldap containers in the CustomerImportLdapContainer SQL storage table.
            const string insertSql =
                "INSERT INTO dbo.CustomerImportLdapContainer (ContainerName,ContainerPath,LastImportDate) values (@ContainerName,@ContainerPath,@LastImportDate)";


            using (SqlCommand dbCommand = new SqlCommand())
            {
                try
                {
                    dbCommand.Connection = new SqlConnection(Dsn);
                    dbCommand.CommandTimeout = 120;
                    dbCommand.CommandText = insertSql;
                    dbCommand.CommandType = CommandType.Text;
                    dbCommand.Parameters.AddWithValue("@ContainerName", "");
                    dbCommand.Parameters.AddWithValue("@ContainerPath", "");
                    dbCommand.Parameters.AddWithValue("@LastImportDate", "");
                    dbCommand.Connection.Open();

                    // One open command is reused for every container, and only the parameter
                    // values change between rows. The first error stops the loop, and it is
                    // logged, not thrown.
                    foreach (CustomerImportLdapContainer container in containers)
                    {
                        dbCommand.Parameters[0].Value = container.ContainerName;
                        dbCommand.Parameters[1].Value = container.ContainerPath;
                        if (container.LastImportDate != null)
                        {
                            dbCommand.Parameters[2].Value = container.LastImportDate;
                        }
                        else
                        {
                            dbCommand.Parameters[2].Value = DBNull.Value;
                        }
                        dbCommand.ExecuteNonQuery();
                    }
                }

                catch (ArgumentException argx) { Logger.logError("Error saving CustomerImportLdapContainer: ", argx); }
                catch (ObjectDisposedException odx) { Logger.logError("Error saving CustomerImportLdapContainer: ", odx); }
                catch (InvalidCastException icx) { Logger.logError("Error saving CustomerImportLdapContainer: ", icx); }
                catch (InvalidOperationException ioex) { Logger.logError("Error saving CustomerImportLdapContainer: ", ioex); }
                catch (SqlException sex) { Logger.logError("Error saving CustomerImportLdapContainer: ", sex); }
                catch (ConfigurationErrorsException cex) { Logger.logError("Error saving CustomerImportLdapContainer: ", cex); }
                catch (System.IO.IOException iox) { Logger.logError("Error saving CustomerImportLdapContainer: ", iox); }
                // Runs after both success and the caught errors. An exception type that is not
                // listed bypasses it.
                dbCommand.Connection.Close();
                

            }
        }

        /// <summary>
        /// Save the CustomerImportFileSettings back to their storage location
        /// </summary>
        public void SaveCustomerImportFileSettings(CustomerImportFileSettings settings)
        {
            //Save the file settings in the CustomerImportFileSettings SQL storage table.
            const string updateSql = @"
	            UPDATE [dbo].[CustomerImportFileSettings] SET
                [ImportDirectory] = @ImportDirectory,
	            [CreateNewCustomers] = @CreateNewCustomers,
		        [UpdateExistingCustomers] = @UpdateExistingCustomers,
		        [ChargebackPinSeparator] = @ChargebackPinSeparator,
                [MultipleChargebackCodeSeparator] = @MultipleChargebackCodeSeparator,
                [EventLogUsername] = @EventLogUsername,
                [EventLogSourceIPAddress] = @EventLogSourceIPAddress";

            // This UPDATE has no WHERE clause, so it rewrites every row. The table is expected to
            // hold a single row, and an empty table is left unchanged.
            using (SqlConnection dbConnection = new SqlConnection(Dsn))
            using (SqlCommand dbComand = new SqlCommand(updateSql, dbConnection))
            {
                dbComand.CommandTimeout = 90;
                dbComand.CommandType = CommandType.Text;
                dbComand.Parameters.AddWithValue("@ImportDirectory", settings.ImportDirectory);
                dbComand.Parameters.AddWithValue("@CreateNewCustomers", settings.CreateNewCustomers);
                dbComand.Parameters.AddWithValue("@UpdateExistingCustomers", settings.UpdateExistingCustomers);
                dbComand.Parameters.AddWithValue("@ChargebackPinSeparator", settings.ChargebackPinSeparator);
                dbComand.Parameters.AddWithValue("@MultipleChargebackCodeSeparator", settings.MultipleChargebackCodeSeparator);
                dbComand.Parameters.AddWithValue("@EventLogUsername", settings.EventLogUsername);
                dbComand.Parameters.AddWithValue("@EventLogSourceIPAddress", settings.EventLogSourceIPAddress);
                
                dbComand.Connection.Open();
                dbComand.ExecuteNonQuery();
                dbComand.Connection.Close();
            }
        }
        /// <summary>
        /// Gets the CustomerImportFileSettings from the database
        /// </summary>
        public CustomerImportFileSettings GetCustomerImportFileSettings()
        {
            //Get the file settings from the CustomerImportFileSettings SQL storage table.
            const string selectSql = "SELECT * FROM CustomerImportFileSettings";

            SqlConnection dbConnection = new SqlConnection(Dsn);
            
            SqlCommand dbComand = new SqlCommand(selectSql, dbConnection);
            dbComand.CommandTimeout = 90;
            dbComand.CommandType = CommandType.Text;
            dbComand.Connection.Open();

            CustomerImportFileSettings settings = null;
            using (SqlDataReader reader = dbComand.ExecuteReader(CommandBehavior.CloseConnection))
            {
                if ((reader != null) && (reader.Read()))
                {
                    try
                    {
                        settings = new CustomerImportFileSettings();
                        settings.ImportDirectory = reader.GetString(reader.GetOrdinal("ImportDirectory"));
                        settings.CreateNewCustomers = reader.GetBoolean(reader.GetOrdinal("CreateNewCustomers"));
                        settings.UpdateExistingCustomers = reader.GetBoolean(reader.GetOrdinal("UpdateExistingCustomers"));
                        settings.ChargebackPinSeparator = reader.GetString(reader.GetOrdinal("ChargebackPinSeparator"));
                        settings.MultipleChargebackCodeSeparator = reader.GetString(reader.GetOrdinal("MultipleChargebackCodeSeparator"));
                        settings.EventLogUsername = reader.GetString(reader.GetOrdinal("EventLogUsername"));
                        settings.EventLogSourceIPAddress = reader.GetString(reader.GetOrdinal("EventLogSourceIPAddress"));
                    }
                    catch(IndexOutOfRangeException x)
                    {
                        ErrorLog.getInstance().logError(x.Message);
                    }
                }
            }
            return settings;
        }
        /// <summary>
        /// Gets the CustomerImportMappings from the database
        /// </summary>
        public List<CustomerImportMapping> GetCustomerImportMappings()
        {
            const string selectSql = "SELECT CustomerImportMappingID, CustomerFieldName, LdapFieldName, IsCustomField FROM CustomerImportMapping";
            List<CustomerImportMapping> mappings = new List<CustomerImportMapping>();
            SqlConnection dbConnection = new SqlConnection(Dsn);
            
            SqlCommand dbComand = new SqlCommand(selectSql, dbConnection);
            dbComand.CommandTimeout = 90;
            dbComand.CommandType = CommandType.Text;
            dbComand.Connection.Open();

            using(IDataReader reader = dbComand.ExecuteReader(CommandBehavior.CloseConnection))
            {
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        CustomerImportMapping mapping = new CustomerImportMapping();
                        mapping.CustomerImportMappingID = reader.GetInt32(0);
                        mapping.CustomerFieldName = reader.GetString(1);
                        // LdapFieldName is the only column allowed to be NULL. The others are read
                        // with typed getters that throw on NULL.
                        mapping.LdapFieldName = reader.IsDBNull(2) ? null : reader.GetString(2);
                        mapping.IsCustomField = reader.GetBoolean(3);
                        mappings.Add(mapping);
                    }
                }
            }
            dbComand.Connection.Close();
            return mappings;
        }
        /// <summary>
        /// Save the CustomerImportMappings back to their storage location. This method will first
        /// delete any custom fields from the storage location before saving the provided list
        /// </summary>
        public void SaveCustomerImportMappings(List<CustomerImportMapping> map)
        {
            SqlConnection dbConnection = new SqlConnection(Dsn);

            try
            {
                dbConnection.Open();

                //Delete any existing custom fields we will reinsert them from our new list of mappings
                SqlCommand deleteCmd = new SqlCommand("CustomerImportMapping_DeleteCustomFields", dbConnection);
                deleteCmd.CommandType = CommandType.StoredProcedure;
                deleteCmd.ExecuteNonQuery();

                using (SqlCommand cmd = new SqlCommand("CustomerImportMapping_Merge", dbConnection))
                {
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;

                    // The NVarChar parameters have no size given, so the size is taken from each
                    // value as it is assigned.
                    cmd.Parameters.Add("@CustomerFieldName", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@LdapFieldName", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@IsCustomField", SqlDbType.Bit);

                    // Everything runs on one connection without a transaction. An error partway
                    // leaves the custom fields deleted and only some of them re-merged. The error
                    // is logged, not thrown.
                    foreach (CustomerImportMapping mapping in map)
                    {
                        cmd.Parameters["@CustomerFieldName"].Value = mapping.CustomerFieldName;
                        if (mapping.LdapFieldName == null)
                        {
                            cmd.Parameters["@LdapFieldName"].Value = DBNull.Value;
                        }
                        else
                        {
                            cmd.Parameters["@LdapFieldName"].Value = mapping.LdapFieldName;
                        }
                        cmd.Parameters["@IsCustomField"].Value = mapping.IsCustomField;

                        cmd.ExecuteNonQuery();
                    }
                }
            }
	catch (ArgumentException argx)
    {
    	ErrorLog.getInstance().logError(argx.Message);
    }
	catch (ObjectDisposedException oex)
    {
    	ErrorLog.getInstance().logError(oex.Message);
    }
    catch (InvalidCastException icx)
    {
    	ErrorLog.getInstance().logError(icx.Message);
    }
    catch (InvalidOperationException ioex)
    {
    	ErrorLog.getInstance().logError(ioex.Message);
    }
    catch (SqlException sqlex)
    {
    	ErrorLog.getInstance().logError(sqlex.Message);
    }
	catch (System.IO.IOException iox)
    {
    	ErrorLog.getInstance().logError(iox.Message);
    }
	catch (ConfigurationErrorsException cex)
    {
    	ErrorLog.getInstance().logError(cex.Message);
}
            finally
            {
                 if (dbConnection != null)
                 {
                     dbConnection.Close();
                 }
             }

        }

        /// <summary>
        /// Returns a list of the UserNames of the provided customers
        /// </summary>
        public StringCollection GetCustomerNetworkUserNames(List<Guid> customerGuids)
        {
            StringCollection UserNames = new StringCollection();
            // An empty list returns an empty collection without opening a connection.
            if (customerGuids.Count > 0)
            {
                using (SqlConnection dbConnection = new SqlConnection(Dsn))
                {
                    dbConnection.Open();
                    for (int i = 0; i < customerGuids.Count; i++)
                    {
                        using (SqlCommand dbCommand = new SqlCommand("SELECT NetworkUserName, UserID FROM [User] Where UserID = @userID", dbConnection))
                        {
                            // The Guid is passed as a string parameter, so SQL Server converts it
                            // when comparing with UserID.
                            dbCommand.Parameters.Add("@userID", customerGuids[i].ToString());
                            using (SqlDataReader rdr = dbCommand.ExecuteReader())
                            {
                                while (rdr.Read())
                                {
                                    // Names are lower-cased so callers can compare them without
                                    // regard to case. A NULL NetworkUserName becomes an empty
                                    // string.
                                    UserNames.Add(rdr["NetworkUserName"].ToString().ToLower());
                                }
                            }
                        }
                    }
                }
            }
            return UserNames;
        }
        /// <summary>
        /// Gets the CustomerChargebackCodeFields in order from the database
        /// </summary>
        public IDataReader GetCustomerChargebackCodeFields(string languageCode)
        {
            // The caller owns the returned reader and must dispose it. CloseConnection then closes
            // this connection with it.
            SqlConnection dbConnection = new SqlConnection(Dsn);

            SqlCommand dbComand = new SqlCommand("CustomerChargebackCodeField_GetAllInOrder", dbConnection);
            dbComand.CommandTimeout = 90;
            dbComand.CommandType = CommandType.StoredProcedure;
            dbComand.Parameters.AddWithValue("@LanguageCode", languageCode);

            dbComand.Connection.Open();
            return dbComand.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// Gets a count of the customers filtered by last name
        /// </summary>
        public int GetCustomerCountFilteredByLastName(string filter)
        {
            using (SqlConnection db = new SqlConnection(Dsn))
            {
                SqlCommand command = new SqlCommand("User_GetCustomerCountFilteredByLastName", db)
                {
                    CommandTimeout = 90,
                    CommandType = CommandType.StoredProcedure,
                    Parameters = {
                        { "@Filter", SqlDbType.NVarChar }
                    }
                };
                // The filter becomes a prefix pattern, e.g. "M" turns into "M%", so it counts last
                // names starting with M. This matches the pattern used by
                // GetCustomersFilteredByLastName, so the count and the list agree.
                command.Parameters["@Filter"].Value = filter + "%"; //the SQL Contains function has odd behavior when wildcards are not included.  All beginning with M is different than including M as all containing M.

                SqlParameter outputPara = new System.Data.SqlClient.SqlParameter();
                outputPara.Direction = ParameterDirection.Output;
                outputPara.ParameterName = "@count";
                outputPara.SqlDbType = System.Data.SqlDbType.Int;
                command.Parameters.Add(outputPara);

                command.Connection.Open();
                command.ExecuteNonQuery();
                command.Connection.Close();

                // The procedure may leave @count unset, and that is reported as 0.
                if (outputPara.Value is DBNull)
                {
                    return 0;
                }
                return Convert.ToInt32(outputPara.Value);
            }
        }
        /// <summary>
        /// Gets the customers filtered by last name
        /// </summary>
        public IDataReader GetCustomersFilteredByLastName(string filter)
        {
            // The caller owns the returned reader and must dispose it to release the connection.
            SqlConnection dbConnection = new SqlConnection(Dsn);

            SqlCommand dbComand = new SqlCommand("User_GetCustomersFilteredByLastName", dbConnection);
            dbComand.CommandTimeout = 90;
            dbComand.CommandType = CommandType.StoredProcedure;
            dbComand.Connection.Open();
            dbComand.Parameters.Add("@Filter", SqlDbType.NVarChar);
            dbComand.Parameters["@Filter"].Value = filter + "%"; //the SQL Contains function has odd behavior when wildcards are not included.  All beginning with M is different than including M as all containing M.
            return dbComand.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// Gets the LastName and FirstName from the Id
        /// </summary>
        public IDataReader GetCustomerDataById(string id)
        {
            SqlConnection dbConnection = new SqlConnection(Dsn);

            SqlCommand dbComand = new SqlCommand("SELECT LastName, FirstName, NetworkUserName, FileStore, Email FROM [dbo].[User] where UserID = @Id", dbConnection);
            dbComand.CommandTimeout = 90;
            dbComand.CommandType = CommandType.Text;
            dbComand.Connection.Open();
            dbComand.Parameters.Add("@Id", SqlDbType.UniqueIdentifier);
            // The id must be in Guid string form. Anything else throws FormatException before the
            // query runs, and the connection opened above is left open.
            dbComand.Parameters["@Id"].Value = new Guid(id);

            return dbComand.ExecuteReader(CommandBehavior.CloseConnection);
        }
        #endregion ICustomersDB Members
        /// <summary>
        /// Stores DBNull for a null value so the parameter is sent as SQL NULL. A parameter with a
        /// null Value would not be sent at all.
        /// </summary>
        private void SetParameterValue(SqlParameterCollection parameters, string paramName, object val)
        {
            if(val == null)
            {
                parameters[paramName].Value = DBNull.Value;
            }
            else
            {
                parameters[paramName].Value = val;
            }
        }

        /// <summary>
        /// Shared body of the insert and update paths: one open connection and one command whose
        /// parameters are created once and re-filled per customer. Returns null when any listed
        /// exception escapes, because stats is only built after the whole loop finishes.
        /// </summary>
        private CustomerImportStats InsertUpdateCustomers(List<XdmCustomerIdentificationType> customers, bool performInsert)
        {
            int customersStored = 0;
            int customersErrored = 0;
            CustomerImportStats stats = null;
            using (SqlConnection parentConnection = new SqlConnection(Dsn))
            {
                try
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandTimeout = 90;
                    cmd.Connection = parentConnection;
                    cmd.Connection.Open();

                    if (performInsert)
                    {
                        const string sql = @"INSERT INTO [dbo].[User]
                            ([IsEnabled],[UID],[FirstName],[LastName],[UserName],[NetworkUserName],[AccountingUserName],
                            [Description],[Email],[PhonePrimary],[PhoneMobile],[PhoneFax],[PhonePager],[StreetAddress1],[StreetAddress2],
                            [StreetAddress3],[City],[State],[PostalCode],[Country],[CountryCode],[FileStore])
                            VALUES
                            (@IsEnabled,@UID,@FirstName,@LastName,@UserName,@NetworkUserName,@AccountingUserName,
                            @Description,@Email,@PhonePrimary,@PhoneMobile,@PhoneFax,@PhonePager,@StreetAddress1,@StreetAddress2,
                            @StreetAddress3,@City,@State,@PostalCode,@Country,@CountryCode,@FileStore)";
                        cmd.CommandText = sql;
                    }
                    else
                    {
                        const string sql = @"UPDATE [dbo].[User] SET                            
		                    [IsEnabled] = ISNULL(@IsEnabled, [IsEnabled]),
		                    [FirstName] = @FirstName,
		                    [LastName] = @LastName,
		                    [UserName] = @UserName,
		                    [NetworkUserName] = @NetworkUserName,
		                    [AccountingUserName] = @AccountingUserName,
		                    [Description] = @Description,
		                    [Email] = @Email,
		                    [PhonePrimary] = @PhonePrimary,
		                    [PhoneMobile] = @PhoneMobile,
		                    [PhoneFax] = @PhoneFax,
		                    [PhonePager] = @PhonePager,
		                    [StreetAddress1] = @StreetAddress1,
		                    [StreetAddress2] = @StreetAddress2,
		                    [StreetAddress3] = @StreetAddress3,
		                    [City] = @City,
		                    [State] = @State,
		                    [PostalCode] = @PostalCode,
		                    [Country] = @Country,
		                    [CountryCode] = @CountryCode,
		                    [FileStore] = @FileStore
                            WHERE ([UID] = @UID)";

                        cmd.CommandText = sql;
                    }

                    cmd.Parameters.Add("@UID", SqlDbType.UniqueIdentifier);
                    cmd.Parameters.Add("@IsEnabled", SqlDbType.Bit);
                    cmd.Parameters.Add("@FirstName", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@LastName", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@NetworkUserName", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@AccountingUserName", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@UserName", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@Description", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@Email", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@PhonePrimary", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@PhoneMobile", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@PhoneFax", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@PhonePager", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@StreetAddress1", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@StreetAddress2", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@StreetAddress3", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@City", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@State", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@PostalCode", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@Country", SqlDbType.NVarChar);
                    cmd.Parameters.Add("@CountryCode", SqlDbType.NChar);
                    cmd.Parameters.Add("@FileStore", SqlDbType.NVarChar);
                    SqlParameterCollection p = cmd.Parameters;

                    // A failed customer is logged and counted, and the loop moves on; rows already
                    // written stay in the table because no transaction wraps the batch.
                    foreach(XdmCustomerIdentificationType c in customers)
                    {
                        try
                        {
                        // A missing uid is sent as the empty Guid, not as NULL. On update that
                        // matches only a row whose UID is the empty Guid. A uid that is not a
                        // valid Guid throws FormatException, which skips that customer.
                        SetParameterValue(p, "@UID", string.IsNullOrEmpty(c.uid) ? Guid.Empty : new Guid(c.uid));
                        // A null IsEnabled becomes DBNull, and the update SQL's ISNULL then keeps
                        // the stored value. Every other column is overwritten, so a null field
                        // clears that column.
                        SetParameterValue(p, "@IsEnabled", c.IsEnabled);
                        SetParameterValue(p, "@FirstName", Sql.CustomersDB.TruncateAndLog(c.FirstName, 50, c.uid, "FirstName"));
                        SetParameterValue(p, "@LastName", Sql.CustomersDB.TruncateAndLog(c.LastName, 50, c.uid, "LastName"));
                        // NetworkUserName is the one field cut to length without a warning.
                        SetParameterValue(p, "@NetworkUserName", DBStringExtensions.Truncate(c.NetworkUserName, 100));
                        SetParameterValue(p, "@AccountingUserName", Sql.CustomersDB.TruncateAndLog(c.AccountingUserName, 100, c.uid, "AccountingUserName"));
                        SetParameterValue(p, "@UserName", Sql.CustomersDB.TruncateAndLog(c.UserName, 100, c.uid, "UserName"));
                        SetParameterValue(p, "@Description", Sql.CustomersDB.TruncateAndLog(c.Description, 255, c.uid, "Description"));
                        SetParameterValue(p, "@Email", Sql.CustomersDB.TruncateAndLog(c.Email, 128, c.uid, "Email"));
                        SetParameterValue(p, "@PhonePrimary", Sql.CustomersDB.TruncateAndLog(c.PhonePrimary, 50, c.uid, "PhonePrimary"));
                        SetParameterValue(p, "@PhoneMobile", Sql.CustomersDB.TruncateAndLog(c.PhoneMobile, 50, c.uid, "PhoneMobile"));
                        SetParameterValue(p, "@PhoneFax", Sql.CustomersDB.TruncateAndLog(c.PhoneFax, 50, c.uid, "PhoneFax"));
                        SetParameterValue(p, "@PhonePager", Sql.CustomersDB.TruncateAndLog(c.PhonePager, 50, c.uid, "PhonePager"));
                        SetParameterValue(p, "@StreetAddress1", Sql.CustomersDB.TruncateAndLog(c.StreetAddress1, 100, c.uid, "StreetAddress1"));
                        SetParameterValue(p, "@StreetAddress2", Sql.CustomersDB.TruncateAndLog(c.StreetAddress2, 100, c.uid, "StreetAddress2"));
                        SetParameterValue(p, "@StreetAddress3", Sql.CustomersDB.TruncateAndLog(c.StreetAddress3, 100, c.uid, "StreetAddress3"));
                        SetParameterValue(p, "@City", Sql.CustomersDB.TruncateAndLog(c.City, 50, c.uid, "City"));
                        SetParameterValue(p, "@State", Sql.CustomersDB.TruncateAndLog(c.State, 50, c.uid, "State"));
                        SetParameterValue(p, "@PostalCode", Sql.CustomersDB.TruncateAndLog(c.PostalCode, 50, c.uid, "PostalCode"));
                        SetParameterValue(p, "@Country", Sql.CustomersDB.TruncateAndLog(c.Country, 50, c.uid, "Country"));
                        // CountryCode is bound as NChar and limited to 2 characters, e.g. "USA"
                        // becomes "US" and a warning is logged.
                        SetParameterValue(p, "@CountryCode", Sql.CustomersDB.TruncateAndLog(c.CountryCode, 2, c.uid, "CountryCode"));
                        SetParameterValue(p, "@FileStore", Sql.CustomersDB.TruncateAndLog(c.FileStore, 100, c.uid, "FileStore"));

                        // ExecuteNonQuery returns the rows affected. An update whose UID matches
                        // no row adds 0, so the counts are real writes, not customers attempted.
                        customersStored += cmd.ExecuteNonQuery();
                        }
                        catch (FormatException cfx) { Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(cfx); customersErrored++; }
                        catch (SqlException csqlex) { Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(csqlex); customersErrored++; }
                    }
                    stats = new CustomerImportStats();
                    if (performInsert)
                    {
                        stats.CustomersAdded = customersStored;
                    }
                    else
                    {
                        stats.CustomersUpdated = customersStored;
                    }
                    stats.ErrorCount = customersErrored;
                    // customersErrored counts customers skipped by a per-customer error, and any
                    // such error marks the status SuccessfulWithErrors.
                    stats.PercentCompleted = 100;
                    if (customersErrored > 0)
                    {
                        stats.Status = CustomerImportStatus.SuccessfulWithErrors;
                    }
                    else
                    {
                        stats.Status = CustomerImportStatus.Successful;
                    }

                }
                catch (ArgumentNullException anx) { Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(anx); customersErrored++; }
                catch (ArgumentOutOfRangeException aorx) { Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(aorx); customersErrored++; }
                catch (FormatException fx) { Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(fx); customersErrored++; }
                catch (OverflowException oex) { Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(oex); customersErrored++; }
                catch (ObjectDisposedException odx) { Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(odx); customersErrored++; }
                catch (InvalidCastException icx) { Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(icx); customersErrored++; }
                catch (InvalidOperationException ioex) { Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ioex); customersErrored++; }
                catch (SqlException sqlex) { Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(sqlex); customersErrored++; }
                catch (ConfigurationErrorsException x) { Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(x); customersErrored++; }
                catch (System.IO.IOException iox) { Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(iox); customersErrored++; }

                // Null here means the batch failed partway. Callers must check for null before
                // reading counts.
                return stats;
            }
        }

        /// <summary>
        /// Truncates the input str to the specified max length and logs a warning if
        /// a truncation happened.
        /// </summary>
        /// <param name="str">String to truncate.</param>
        /// <param name="maxLength">Max length of string.</param>
        /// <param name="customerKey">String to include in log message.</param>
        /// <param name="fieldName">String to include in log message.</param>
        /// <returns>Truncated string.</returns>
        public static string TruncateAndLog(string str, int maxLength, string customerKey, string fieldName)
        {
            // Null and empty input come back unchanged with no warning. SetParameterValue then
            // writes NULL for null and an empty string for empty.
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            string result = str;
            // The limit counts UTF-16 chars, e.g. a 60-char FirstName with maxLength 50 keeps the
            // first 50 and logs the field name and limit.
            if (str.Length > maxLength)
            {
                result = str.Substring(0, maxLength);
                // The warning message includes the customer key, which may be null or empty when
                // the uid is missing.
                ErrorLog.getInstance().logWarning(string.Format("Customer '{0}' field '{1}' was too large has been truncated to {2} characters.", customerKey, fieldName, maxLength));
            }

            return result;
        }

        #region Event Stats...
        public void EventStatsStart(int eventStatsID)
        {
            using (SqlConnection dbConnection = new SqlConnection(Dsn))
            using (SqlCommand dbComand = new SqlCommand("CustomerImportEventStats_Insert", dbConnection))
            {
                dbComand.CommandTimeout = 90;
                dbComand.CommandType = CommandType.StoredProcedure;
                dbComand.Parameters.AddWithValue("@EventStatsID", eventStatsID);

                dbComand.Connection.Open();
                dbComand.ExecuteNonQuery();
                dbComand.Connection.Close();
            }
        }

        public void EventStatsUpdate(int eventStatsID, CustomerImportStats stats)
        {
            using (SqlConnection dbConnection = new SqlConnection(Dsn))
            using (SqlCommand dbComand = new SqlCommand("CustomerImportEventStats_Update", dbConnection))
            {
                dbComand.CommandTimeout = 90;
                dbComand.CommandType = CommandType.StoredProcedure;
                dbComand.Parameters.AddWithValue("@EventStatsID", eventStatsID);
                dbComand.Parameters.AddWithValue("@CustomersTotal", stats.CustomersTotal);
                dbComand.Parameters.AddWithValue("@CustomersAdded", stats.CustomersAdded);
                dbComand.Parameters.AddWithValue("@CustomersUpdated", stats.CustomersUpdated);
                dbComand.Parameters.AddWithValue("@CustomersDeleted", stats.CustomersDeleted);
                dbComand.Parameters.AddWithValue("@ErrorCount", stats.ErrorCount);

                dbComand.Connection.Open();
                dbComand.ExecuteNonQuery();
                dbComand.Connection.Close();
            }
        }

        public void EventStatsDeleteOld(int numberToKeep)
        {
            // numberToKeep is concatenated into the SQL as an int, and only the rows with the
            // highest IDs are kept, e.g. with 10 only the newest 10 remain. A value of 0 deletes
            // every row.
            string sql = "DELETE FROM CustomerImportEventStats WHERE CustomerImportEventStatsID NOT IN (SELECT TOP " + numberToKeep;
            sql += " CustomerImportEventStatsID FROM CustomerImportEventStats ORDER BY CustomerImportEventStatsID DESC)";
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql);
        }

        public CustomerImportStats GetScheduledEventStats(int eventStatsID)
        {
            CustomerImportStats stats = null;
            SqlConnection dbConnection = new SqlConnection(Dsn);

            SqlCommand command = new SqlCommand("CustomerImportEventStats_GetByID", dbConnection);
            // The parameter name is given without "@". SqlClient accepts this for stored procedure
            // parameters.
            command.Parameters.AddWithValue("EventStatsID", eventStatsID);
            command.CommandTimeout = 90;
            command.CommandType = CommandType.StoredProcedure;
            command.Connection.Open();

            using (SqlDataReader rdr = command.ExecuteReader(CommandBehavior.CloseConnection))
            {
                // An unknown ID returns null. The casts require every column to be non-NULL.
                if ((rdr != null) && (rdr.Read()))
                {
                    stats = new CustomerImportStats();
                    stats.CustomersTotal = (int)rdr["CustomersTotal"];
                    stats.CustomersAdded = (int)rdr["CustomersAdded"];
                    stats.CustomersUpdated = (int)rdr["CustomersUpdated"];
                    stats.CustomersDeleted = (int)rdr["CustomersDeleted"];
                    stats.ErrorCount = (int)rdr["ErrorCount"];
                }
            }
            return stats;
        }

        #endregion Event Stats...
    }
}
