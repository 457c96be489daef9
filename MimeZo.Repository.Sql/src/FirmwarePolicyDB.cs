namespace MimeZo.Repository.Sql
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using MimeZo.Models;
    using static MimeZo.Models.FirmwareEnums;
    using MimeZo.Repository.Interfaces;
    using MimeZo.Internationalization;

    /// <summary>
    /// Represents a repository class for FirmwarePolicyDB table.
    /// </summary>
    public class FirmwarePolicyDB : IFirmwarePolicyDB
    {
        private XSqlHelper XDbSqlHelper;
        private string _dsn = string.Empty;

        /// <summary>
        /// The same connection string feeds both the per-call SqlConnections and the helper.
        /// </summary>
        public FirmwarePolicyDB(string Dsn)
        {
            this._dsn = Dsn;
            this.XDbSqlHelper = new XSqlHelper(Dsn);
        }

        /// <summary>
        /// Gets all policies.
        /// </summary>
        /// <returns>list of policies</returns>
        public List<FirmwarePolicy> GetAllPolicies()
        {
            List<FirmwarePolicy> policies = new List<FirmwarePolicy>();
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);

            try
            {
                cmd.CommandText = "[printerUpgradeFirmwarePolicy_GetAllPolicies]";
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();

                // execute
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        FirmwarePolicy policy = new FirmwarePolicy()
                        {
                            FirmwarePolicyID = Convert.ToInt32(reader["Id"].ToString()),
                            PolicyStatus = (FirmwarePolicyStatus)Convert.ToInt32(reader["Status"].ToString()),
                            PolicyName = reader["PolicyName"].ToString(),
                            Enabled = Convert.ToBoolean(reader["PolicyEnabled"].ToString()),
                            PolicyType = (FirmwarePolicyType)Convert.ToInt32(reader["PolicyType"].ToString()),
                            MatchType = (FirmwarePolicyMatchType)Convert.ToInt32(reader["PolicyMatch"].ToString()),
                            TargetComplianceVersion = reader["ComplianceVersion"].ToString(),
                            LastEnforcementStartDate = Convert.ToString(reader["LastEnforceStart"]) != string.Empty ? Convert.ToDateTime(reader["LastEnforceStart"].ToString()) : (DateTime?)null,
                            LastEnforcementEndDate = Convert.ToString(reader["LastEnforceEnd"]) != string.Empty ? Convert.ToDateTime(reader["LastEnforceEnd"].ToString()) : (DateTime?)null,
                            CheckStartTime = Convert.ToDateTime(reader["CheckStartTime"].ToString()),
                            PrintersCompliant = reader["CompliantPrinters"] != DBNull.Value ? Convert.ToInt32(reader["CompliantPrinters"].ToString()) : 0,
                            PrintersInPolicy = reader["TotalPrinters"] != DBNull.Value ? Convert.ToInt32(reader["TotalPrinters"].ToString()) : 0,
                            ModelSelectString = reader["ModelSelectString"].ToString(),
                            DefaultPolicyType = reader["DefaultPolicyType"] != DBNull.Value ? (DefaultPolicyType)Convert.ToInt32(reader["DefaultPolicyType"]) : DefaultPolicyType.None
                        };

                        // For default policies whose name contains a space, only the text before
                        // the first space is a localization key, and the rest is kept as typed.
                        // Example: "Key 42" becomes localized("Key") + " 42". Unlike GetById, this
                        // path needs no "SDE_" prefix, and the space is not part of the key.
                        if (!string.IsNullOrEmpty(policy.PolicyName) && policy.PolicyName.Contains(" ") && policy.DefaultPolicyType == DefaultPolicyType.Default)
                        {
                            string policyText = policy.PolicyName.Substring(0, policy.PolicyName.IndexOf(' '));
                            string policyValue = policy.PolicyName.Substring(policy.PolicyName.IndexOf(' ') + 1);
                            policy.PolicyName = StringLocalizer.getString(policyText) + " " + policyValue;
                        }
                        else
                        {
                            // A default policy name without a space is looked up whole. Any other
                            // name, including an empty one, passes through unchanged.
                            policy.PolicyName = policy.DefaultPolicyType == DefaultPolicyType.Default ? StringLocalizer.getString(policy.PolicyName) : policy.PolicyName;
                        }

                        policies.Add(policy);
                    }
                }

                return policies;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Every method opens its own connection and closes it here, so no connection is
                // shared between calls.
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }
        /// <summary>
        /// Gets policy by id.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>
        /// Firmware policy.
        /// </returns>
        public FirmwarePolicy GetById(int id)
        {
            FirmwarePolicy model = new FirmwarePolicy();
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);

            try
            {
                cmd.CommandText = "[printerUpgradeFirmwarePolicy_GetById]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@pufp_id", SqlDbType.Int).Value = id;

                cmd.Connection.Open();

                // execute
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // If no row matches, the freshly constructed model is returned with its
                    // default values instead of null. If several rows come back, the last one
                    // wins.
                    while (reader.Read())
                    {
                        model.FirmwarePolicyID = Convert.ToInt32(reader["pufp_id"].ToString());
                        model.PolicyStatus = (FirmwarePolicyStatus)Convert.ToInt32(reader["pufp_status"].ToString());
                        model.PolicyName = reader["pufp_policyName"].ToString();
                        model.Enabled = Convert.ToBoolean(reader["pufp_enabled"].ToString());
                        model.PolicyType = (FirmwarePolicyType)Convert.ToInt32(reader["pufp_policyType"].ToString());
                        model.MatchType = (FirmwarePolicyMatchType)Convert.ToInt32(reader["pufp_matchType"].ToString());
                        model.TargetComplianceVersion = reader["pufp_complianceVersion"].ToString();
                        model.CreatedDate = Convert.ToDateTime(reader["pufp_createDate"].ToString());
                        model.BindPolicyWithGroups = Convert.ToBoolean(reader["pufp_bindToGroups"].ToString());
                        model.LastUpdateDate = Convert.ToDateTime(reader["pufp_lastUpdateDate"].ToString());
                        model.LastUpdateUser = reader["pufp_lastUpdateUser"].ToString();
                        model.LastEnforcementStartDate = Convert.ToString(reader["pufp_lastEnforceStartDate"]) != string.Empty ? Convert.ToDateTime(reader["pufp_lastEnforceStartDate"].ToString()) : (DateTime?)null;
                        model.LastEnforcementEndDate = Convert.ToString(reader["pufp_lastEnforceEndDate"]) != string.Empty ? Convert.ToDateTime(reader["pufp_lastEnforceEndDate"].ToString()) : (DateTime?)null;
                        model.HoldAutoUpgrade = Convert.ToBoolean(reader["pufp_holdAutoUpdate"].ToString());
                        model.CheckStartTime = Convert.ToDateTime(reader["pufp_checkStartTime"].ToString());
                        model.Description = reader["pufp_description"].ToString();
                        // An empty or NULL manufacturer column falls back to 253 instead of
                        // failing in Convert.ToInt32. Convert.ToString of DBNull is the empty
                        // string, so both cases take this branch.
                        model.ManufacturerId = reader["pufp_manufacturerID"].ToString() != string.Empty ? Convert.ToInt32(reader["pufp_manufacturerID"].ToString()) : 253;
                        model.ModelSelectExact = Convert.ToBoolean(reader["pufp_modelSelectExact"].ToString());
                        model.ModelSelectString = reader["pufp_modelSelectString"].ToString();
                        model.EnableVersionRange = Convert.ToBoolean(reader["pufp_enableVerRange"].ToString());
                        model.DisplayInDashboard = Convert.ToBoolean(reader["pufp_displayDashboard"].ToString());
                        // NULL range types leave the model's own default in place instead of
                        // writing 0.
                        if (reader["pufp_minFirmwareType"].ToString() != string.Empty)
                        {
                            model.MinRangeMatchType = (FirmwarePolicyRangeMatchType)Convert.ToInt32(reader["pufp_minFirmwareType"].ToString());
                        }
                        if (reader["pufp_maxFirmwareType"].ToString() != string.Empty)
                        {
                            model.MaxRangeMatchType = (FirmwarePolicyRangeMatchType)Convert.ToInt32(reader["pufp_maxFirmwareType"].ToString());
                        }
                        model.MinFirmwareValue = reader["pufp_minFirmwareValue"].ToString();
                        model.MaxFirmwareValue = reader["pufp_maxFirmwareValue"].ToString();
                        model.UseDFDMethod = Convert.ToBoolean(reader["pufp_useDFDMethod"].ToString());
                        model.DFDSharingToken = reader["pufp_dfdSharingToken"].ToString();
                        model.UseHubandSpokeMode = Convert.ToBoolean(reader["pufp_useHubandSpokeMode"].ToString());
                        model.AdvancedScheduling = Convert.ToBoolean(reader["pufp_advancedScheduling"].ToString());
                        // NULL scheduling numbers leave the model's defaults unchanged. Only
                        // non-empty values are converted.
                        if (!string.IsNullOrEmpty(reader["pufp_randomizeDownloadCheckIn"].ToString()))
                        {
                            model.RandomizeDownloadCheckInUnits = Convert.ToInt32(reader["pufp_randomizeDownloadCheckIn"].ToString());
                        }
                        if (!string.IsNullOrEmpty(reader["pufp_installFrequency"].ToString()))
                        {
                            model.InstallCheckFrequency = Convert.ToInt32(reader["pufp_installFrequency"].ToString());
                        }
                        if (!string.IsNullOrEmpty(reader["pufp_installFrequencyInterval"].ToString()))
                        {
                            model.InstallFrequencyInterval = Convert.ToInt32(reader["pufp_installFrequencyInterval"].ToString());
                        }

                        model.RepeatInstall = Convert.ToBoolean(reader["pufp_repeatInstall"].ToString());
                        // A missing install time becomes new DateTime(), which is
                        // DateTime.MinValue (year 1), not null. Callers cannot tell "unset" from a
                        // real value except by comparing against MinValue.
                        model.InstallTime = Convert.ToString(reader["pufp_installTime"]) != string.Empty ? Convert.ToDateTime(reader["pufp_installTime"].ToString()) : new DateTime();

                        // DBNull is tested directly here. Convert.ToInt32 without ToString would
                        // throw on DBNull, so the column falls back to None.
                        model.DefaultPolicyType = reader["pufp_defaultPolicyType"] != DBNull.Value ? (DefaultPolicyType)Convert.ToInt32(reader["pufp_defaultPolicyType"]) : DefaultPolicyType.None;

                        // Stored default names of the form "SDE_<key> <value>" are localized in
                        // two parts. The key is cut up to the first space, as the list loader does.
                        // The remainder after that space is appended unchanged. Example: "SDE_X 5"
                        // looks up "SDE_X" and yields localized("SDE_X") + " 5". Names that are not
                        // defaults are returned exactly as stored.
                        if (!string.IsNullOrEmpty(model.PolicyName) && model.PolicyName.Contains(" ") && model.PolicyName.StartsWith("SDE_") && model.DefaultPolicyType == DefaultPolicyType.Default)
                        {
                            string policyText = model.PolicyName.Substring(0, model.PolicyName.IndexOf(' '));
                            string policyValue = model.PolicyName.Substring(model.PolicyName.IndexOf(' ') + 1);
                            model.PolicyName = StringLocalizer.getString(policyText) + " " + policyValue;
                        }
                        else
                        {
                            model.PolicyName = model.DefaultPolicyType == DefaultPolicyType.Default ? StringLocalizer.getString(model.PolicyName) : model.PolicyName;
                        }

                        // Convert.ToBoolean(object) throws on DBNull, so this column must never be
                        // NULL. Convert.ToString, by contrast, maps DBNull to the empty string.
                        model.EnableFirmwarePatch = Convert.ToBoolean(reader["pufp_enableFirmwarePatch"]);
                        model.FirmwarePatchVersion = Convert.ToString(reader["pufp_firmwarePatchVersion"]);
                    }
                }

                return model;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Gets all default policies.
        /// </summary>
        ///  <returns>list of default policies</returns>
        public IDataReader GetAllDefaultPolicies()
        {
            SqlCommand cmd = new SqlCommand()
            {
                Connection = new SqlConnection(this._dsn),
                CommandText = "[FirmwarePolicy_GetAllDefaultPolicies]",
                CommandType = CommandType.StoredProcedure
            };

            // The reader is returned while its connection is still open. Nothing in this method
            // closes that connection, so its lifetime rests with the caller's handling of the
            // reader.
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Deletes the policy by specified id.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public void Delete(int id)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[printerUpgradeFirmwarePolicy_Delete]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@pufp_id", SqlDbType.Int).Value = id;

            cmd.Connection.Open();

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Saves entity and returns the identifier.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>
        /// id of newly inserted policy.
        /// </returns>
        public int Save(FirmwarePolicy model)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[printerUpgradeFirmwarePolicy_Insert]";
            cmd.CommandType = CommandType.StoredProcedure;

            // add the parameters for model
            this.AddModelParams(cmd.Parameters, model);

            // output param
            SqlParameter outputIdParam = new SqlParameter();
            outputIdParam.Direction = ParameterDirection.Output;
            outputIdParam.ParameterName = "@pufp_id";
            outputIdParam.SqlDbType = SqlDbType.Int;
            outputIdParam.Size = 4;
            cmd.Parameters.Add(outputIdParam);

            cmd.Connection.Open();

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }

            // The output parameter is filled by ExecuteNonQuery, so it can still be read here
            // after the connection has been closed. If the insert throws, this line is never
            // reached.
            return (int)outputIdParam.Value;
        }

        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="model">The model.</param>
        public void SetData(int id, FirmwarePolicy model)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[printerUpgradeFirmwarePolicy_SetData]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@pufp_id", SqlDbType.Int).Value = id;

            // add the parameters for model
            this.AddModelParams(cmd.Parameters, model);

            cmd.Connection.Open();

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Adds the model parameters.
        /// </summary>
        /// <param name="sqlParmeters">The SQL parmeters.</param>
        /// <param name="model">The model.</param>
        private void AddModelParams(SqlParameterCollection sqlParmeters, FirmwarePolicy model)
        {
            try
            {
                // Enum properties are passed with SqlDbType.Int, and the provider sends their
                // underlying integer value.
                sqlParmeters.Add("@pufp_status", SqlDbType.Int).Value = model.PolicyStatus;
                // Null strings are replaced by empty strings so that every NVarChar parameter
                // carries a value.
                sqlParmeters.Add("@pufp_policyName", SqlDbType.NVarChar).Value = model.PolicyName == null ? string.Empty : model.PolicyName;
                sqlParmeters.Add("@pufp_enable", SqlDbType.Bit).Value = model.Enabled;
                sqlParmeters.Add("@pufp_policyType", SqlDbType.Int).Value = model.PolicyType;
                sqlParmeters.Add("@pufp_matchType", SqlDbType.Int).Value = model.MatchType;
                sqlParmeters.Add("@pufp_complianceVersion", SqlDbType.NVarChar).Value = model.TargetComplianceVersion == null ? string.Empty : model.TargetComplianceVersion;
                // Both Save and SetData send every column, so an update overwrites all of them
                // with the model's current values.
                sqlParmeters.Add("@pufp_createDate", SqlDbType.DateTime).Value = model.CreatedDate;
                sqlParmeters.Add("@pufp_bindToGroups", SqlDbType.Bit).Value = model.BindPolicyWithGroups;
                sqlParmeters.Add("@pufp_lastUpdateDate", SqlDbType.DateTime).Value = model.LastUpdateDate;
                sqlParmeters.Add("@pufp_lastUpdateUser", SqlDbType.NVarChar).Value = model.LastUpdateUser == null ? string.Empty : model.LastUpdateUser;
                sqlParmeters.Add("@pufp_holdAutoUpdate", SqlDbType.Bit).Value = model.HoldAutoUpgrade;
                // Only the time of day is sent, because the column type is SqlDbType.Time. The
                // date part of CheckStartTime is dropped, and the "HH:mm:ss" format also drops
                // fractions of a second. Example: a value with time 14:30:05.700 is stored as
                // 14:30:05.
                sqlParmeters.Add("@pufp_checkStartTime", SqlDbType.Time).Value = TimeSpan.Parse(model.CheckStartTime.ToString("HH:mm:ss"));
                sqlParmeters.Add("@pufp_description", SqlDbType.NVarChar).Value = model.Description == null ? string.Empty : model.Description;
                // Printer Upgrade 
                sqlParmeters.Add("@pufp_manufacturerID", SqlDbType.Int).Value = model.ManufacturerId;
                sqlParmeters.Add("@pufp_modelSelectExact", SqlDbType.Bit).Value = model.ModelSelectExact;
                sqlParmeters.Add("@pufp_modelSelectString", SqlDbType.NVarChar).Value = model.ModelSelectString == null ? string.Empty : model.ModelSelectString;
                sqlParmeters.Add("@pufp_enableVerRange", SqlDbType.Bit).Value = model.EnableVersionRange;
                sqlParmeters.Add("@pufp_displayDashboard", SqlDbType.Bit).Value = model.DisplayInDashboard;
                // Range match types are sent as ints even when the version range is disabled, so a
                // stored NULL read back as the default comes back here as that default number.
                sqlParmeters.Add("@pufp_minFirmwareType", SqlDbType.Int).Value = model.MinRangeMatchType;
                sqlParmeters.Add("@pufp_maxFirmwareType", SqlDbType.Int).Value = model.MaxRangeMatchType;
                sqlParmeters.Add("@pufp_minFirmwareValue", SqlDbType.NVarChar).Value = model.MinFirmwareValue == null ? string.Empty : model.MinFirmwareValue;
                sqlParmeters.Add("@pufp_maxFirmwareValue", SqlDbType.NVarChar).Value = model.MaxFirmwareValue == null ? string.Empty : model.MaxFirmwareValue;
                sqlParmeters.Add("@pufp_useDFDMethod", SqlDbType.Bit).Value = model.UseDFDMethod;
                sqlParmeters.Add("@pufp_dfdSharingToken", SqlDbType.NVarChar).Value = model.DFDSharingToken;
                sqlParmeters.Add("@pufp_useHubandSpokeMode", SqlDbType.Bit).Value = model.UseHubandSpokeMode;
                sqlParmeters.Add("@pufp_advancedScheduling", SqlDbType.Bit).Value = model.AdvancedScheduling;
                sqlParmeters.Add("@pufp_randomizeDownloadCheckIn", SqlDbType.Int).Value = model.RandomizeDownloadCheckInUnits;
                sqlParmeters.Add("@pufp_installFrequency", SqlDbType.Int).Value = model.InstallCheckFrequency;
                sqlParmeters.Add("@pufp_installFrequencyInterval", SqlDbType.Int).Value = model.InstallFrequencyInterval;
                // An unset install time (DateTime.MinValue, which lies outside the SQL DateTime
                // range starting at 1753) is sent as NULL, matching how GetById reads it.
                sqlParmeters.Add("@pufp_installTime", SqlDbType.DateTime).Value = model.InstallTime == DateTime.MinValue ? (object)DBNull.Value : model.InstallTime;
                sqlParmeters.Add("@pufp_repeatInstall", SqlDbType.Bit).Value = model.RepeatInstall;
                sqlParmeters.Add("@pufp_defaultPolicyType", SqlDbType.Int).Value = model.DefaultPolicyType;
                sqlParmeters.Add("@pufp_enableFirmwarePatch", SqlDbType.Bit).Value = model.EnableFirmwarePatch;
                sqlParmeters.Add("@pufp_firmwarePatchVersion", SqlDbType.NVarChar).Value = model.FirmwarePatchVersion == null ? string.Empty : model.FirmwarePatchVersion;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Determines whether the name is valid..
        /// </summary>
        /// <param name="policyName">Name of the firmware policy.</param>
        /// <param name="policyId">The policy identifier.</param>
        /// <returns>
        ///   <c>true</c> if name is valid; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValidName(string policyName, int policyId)
        {
            try
            {
                bool isValid = false;
                policyName.ToLower();
                // Names are compared case-insensitively and with leading spaces removed, and the
                // row with policyId is excluded so that a policy can keep its own name on update.
                // For a new policy, pass an id that no row has. Example: "  Office" matches an
                // existing "office" under another id, so the count is 1 and the name is invalid.
                // SQL Server equality already ignores trailing spaces.
                using (SqlCommand cmd = new SqlCommand("SELECT count(*) FROM PrinterUpgradeFirmwarePolicy WHERE (LOWER(LTRIM(pufp_policyName)) = LOWER(LTRIM(@FirmwarePolicyName))) AND pufp_id <> @PolicyId", new SqlConnection(_dsn)))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@FirmwarePolicyName", SqlDbType.NVarChar).Value = policyName;
                    cmd.Parameters.Add("@PolicyId", SqlDbType.Int).Value = policyId;

                    cmd.Connection.Open();

                    // Only a count of exactly 0 makes the name valid. Any duplicate gives false.
                    if (int.Parse((cmd.ExecuteScalar()).ToString()) == 0)
                    {
                        isValid = true;
                    }

                    cmd.Connection.Close();
                }

                return isValid;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public string GetCommaSeparatedGroupNames(string groupIds)
        {
            try
            {
                string groupString = "";
                using (SqlCommand cmd = new SqlCommand("group_GetCommaSeparatedGroupNames", new SqlConnection(_dsn)))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@groupIDs", SqlDbType.NVarChar).Value = groupIds;
                    cmd.Connection.Open();

                    cmd.ExecuteScalar();

                    groupString = Convert.ToString(cmd.ExecuteScalar());
                    cmd.Connection.Close();
                }

                return groupString;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public string GetCommaSeparatedPrinterIPs(string printerIDs)
        {
            try
            {
                string printerString = "";
                using (SqlCommand cmd = new SqlCommand("printer_GetCommaSeparatedPrinterIPs", new SqlConnection(_dsn)))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@printerIDs", SqlDbType.NVarChar).Value = printerIDs;
                    cmd.Connection.Open();

                    cmd.ExecuteScalar();

                    printerString = Convert.ToString(cmd.ExecuteScalar());
                    cmd.Connection.Close();
                }

                return printerString;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public string GetCommaSeparatedModelFamilyNames(string modelFamilyIds)
        {
            try
            {
                string modelFamilyString = "";
                using (SqlCommand cmd = new SqlCommand("PrinterUpgradeModelFamily_GetCommaSeparatedFamilyNames", new SqlConnection(_dsn)))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@modelFamilyIds", SqlDbType.NVarChar).Value = modelFamilyIds;
                    cmd.Connection.Open();

                    cmd.ExecuteScalar();

                    modelFamilyString = Convert.ToString(cmd.ExecuteScalar());
                    cmd.Connection.Close();
                }

                return modelFamilyString;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public List<string> GetPrinterModels(int manufacturerId)
        {
            List<string> policies = new List<string>();
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);

            try
            {
                cmd.CommandText = "[printerUpgradeModel_GetSelectedModels1]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@pum_manufacturerID", SqlDbType.Int).Value = manufacturerId;
                cmd.Connection.Open();

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // NULL model names come back as empty strings in the list.
                        string model = reader["pum_model"].ToString();

                        policies.Add(model);
                    }
                }

                return policies;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        public FirmwareTask GetTaskByPolicyId(int id)
        {
            FirmwareTask model = new FirmwareTask();
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);

            try
            {
                cmd.CommandText = "[PrinterUpgradeFirmwarePolicy_GetTaskByPolicyId]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@pufp_id", SqlDbType.Int).Value = id;

                cmd.Connection.Open();

                // execute
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        model.FirmwareTaskID = Convert.ToInt32(reader["pt_id"].ToString());
                        model.TaskName = reader["pt_name"].ToString();
                        model.TaskStatus = (FirmwareTaskStatus)Convert.ToInt32(reader["pt_status"].ToString());
                        model.TaskStatusText = reader["pt_statusStringID"].ToString();
                        model.StartDate = Convert.ToString(reader["pt_startTime"]) != string.Empty ? Convert.ToDateTime(reader["pt_startTime"].ToString()) : (DateTime?)null;
                        model.EndDate = Convert.ToString(reader["pt_endTime"]) != string.Empty ? Convert.ToDateTime(reader["pt_endTime"].ToString()) : (DateTime?)null;
                        model.TaskScheduledTime = Convert.ToString(reader["pt_scheduledTime"]) != string.Empty ? Convert.ToDateTime(reader["pt_scheduledTime"].ToString()) : (DateTime?)null;
                        // Restart flags are tri-state: NULL stays null instead of becoming false.
                        model.RestartOnlyFailed = Convert.ToString(reader["pt_restartOnlyFailed"]) != string.Empty ? Convert.ToBoolean(reader["pt_restartOnlyFailed"].ToString()) : (bool?)null;
                        model.RestartAll = Convert.ToString(reader["pt_restartALL"]) != string.Empty ? Convert.ToBoolean(reader["pt_restartALL"].ToString()) : (bool?)null;
                        // The percent-done column must hold a number, because an empty value makes
                        // Convert.ToInt32 throw.
                        model.TaskCompleteProgress = Convert.ToInt32(reader["pt_percentDone"].ToString());
                        // A task without a policy link keeps a null policy id.
                        model.PrinterUpgradeFirmwarePolicyId = Convert.ToString(reader["pt_pufpID"]) != string.Empty ? Convert.ToInt32(reader["pt_pufpID"].ToString()) : (int?)null;
                    }
                }

                return model;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        public void SetPolicyStatus(int status, int policyId)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[printerUpgradeFirmwarePolicy_setStatusById]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@pufp_status", SqlDbType.Int).Value = status;
            cmd.Parameters.Add("@pufp_id", SqlDbType.Int).Value = policyId;
            cmd.Connection.Open();

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Checking for "not Closed" also closes connections left in a Broken or other
                // non-closed state.
                if (cmd.Connection.State != ConnectionState.Closed)
                {
                    cmd.Connection.Close();
                }
            }
        }

        public void SetPolicyEnforceEndDate(DateTime date, int policyId)
        {
            // The using block disposes the connection even if Open or the procedure throws.
            using (SqlConnection connection = new SqlConnection(_dsn))
            {
                SqlCommand cmd = new SqlCommand("printerUpgradeFirmwarePolicy_setEnforceEndDateById", connection);
                // AddWithValue infers the parameter types from the values: DateTime maps to a SQL
                // DateTime and int to Int.
                cmd.Parameters.AddWithValue("@pufp_enforceEndDate", date);
                cmd.Parameters.AddWithValue("@pufp_id", policyId);
                // The timeout is raised from the 30-second default to 90 seconds for this update.
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    if (cmd.Connection.State != ConnectionState.Closed)
                    {
                        cmd.Connection.Close();
                    }
                }
            }
        }

        public void SetPolicyEnforceStartDate(DateTime date, int policyId)
        {
            using (SqlConnection connection = new SqlConnection(_dsn))
            {
                SqlCommand cmd = new SqlCommand("printerUpgradeFirmwarePolicy_setEnforceStartDateById", connection);
                cmd.Parameters.AddWithValue("@pufp_enforceStartDate", date);
                cmd.Parameters.AddWithValue("@pufp_id", policyId);
                // The timeout is raised from the 30-second default to 90 seconds for this update.
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    if (cmd.Connection.State != ConnectionState.Closed)
                    {
                        cmd.Connection.Close();
                    }
                }
            }
        }

        public bool GetPrinterModelSupportsDFD(string modelName)
        {
            bool isModelSupprt = false;

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[printerUpgradeModel_GetPrinterModelSupportsDFD]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@modelName", SqlDbType.NVarChar).Value = modelName;
                cmd.Connection.Open();

                // The scalar is expected to be a bit value, whose text is "True" or "False" for
                // Boolean.Parse. Any other text throws FormatException.
                if (Boolean.Parse(cmd.ExecuteScalar().ToString()))
                {
                    isModelSupprt = true;
                }
                return isModelSupprt;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        public bool GetDFDTokenValidated(string sharingToken, out int policyId)
        {
            bool isDFDTokenValidated = false;
            policyId = 0;

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[printerUpgradeFirmwarePolicy_GetSharingTokenValidated]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@pufp_dfdSharingToken", SqlDbType.NVarChar).Value = sharingToken;
                cmd.Connection.Open();

                object result = cmd.ExecuteScalar();
                // The procedure's scalar is taken as the owning policy id. No row (null) or a
                // value of 0 or less means the token is not valid, and policyId stays 0. Example:
                // a result of 17 returns true with policyId = 17.
                if (result != null && int.Parse(result.ToString()) > 0)
                {
                    isDFDTokenValidated = true;
                    policyId = int.Parse(result.ToString());
                }

                return isDFDTokenValidated;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        // get printerUpgradeManufactures
        public IList<ListItem> GetManufacturersForUpgrade()
        {
            IList<ListItem> source = new List<ListItem>();

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);

            try
            {
                cmd.CommandText = "[PrinterUpgrade_GetManufacturers]";
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();

                // execute
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ListItem item = new ListItem();

                        item.Text = reader["pum_Manufacturer"].ToString();
                        // The ID column must be numeric text. An empty or NULL value throws
                        // FormatException.
                        item.Value = Convert.ToInt32(reader["pum_ManufacturerID"].ToString());

                        source.Add(item);
                    }
                }

                return source;
            }
            catch (SqlException sqlException)
            {
                throw sqlException;
            }
            catch (NotSupportedException notSupportedException)
            {
                throw notSupportedException;
            }
            catch (FormatException formatException)
            {
                throw formatException;
            }
            catch (OverflowException overflowException)
            {
                throw overflowException;
            }
            catch (System.InvalidCastException invalidCastException)
            {
                throw invalidCastException;
            }
            catch (System.InvalidOperationException invalidOperationException)
            {
                throw invalidOperationException;
            }
            catch (System.IO.IOException iOException)
            {
                throw iOException;
            }
            catch (System.Configuration.ConfigurationException configurationException)
            {
                throw configurationException;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        public bool GetUseDFDMethodByTask(int taskId)
        {
            bool isUseDFDMethod = false;

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[printerUpgradeTasks_GetUseDFDMethodByTask]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@pt_id", SqlDbType.Int).Value = taskId;
                cmd.Connection.Open();

                // As above, the task's bit is parsed from its "True"/"False" text. Only True sets
                // the result.
                if (Boolean.Parse(cmd.ExecuteScalar().ToString()))
                {
                    isUseDFDMethod = true;
                }

                return isUseDFDMethod;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State != ConnectionState.Closed)
                {
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Updates the default firmware policy status.
        /// </summary>
        /// <param name="policyID"></param>
        /// <param name="IsEnabled"></param>
        public void UpdateFirmwarePolicyStatus(int policyID, bool IsEnabled)
        {
            SqlCommand cmd = new SqlCommand();
            try
            {
                cmd.Connection = new SqlConnection(_dsn);
                cmd.CommandText = "[FirmwarePolicy_StatusUpdate]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@FirmwarePolicyID", SqlDbType.Int).Value = policyID;
                cmd.Parameters.Add("@IsEnabled", SqlDbType.Bit).Value = IsEnabled;
                // The connection is created inside try, so the finally block only closes it once
                // it has reached the Open state.
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Retrieves the Firware PolicyStatus
        /// </summary>
        /// <param name="policyID"></param>
        /// <returns></returns>
        public FirmwarePolicyStatus GetPolicyStatus(int policyID)
        {
            // 0 is the status reported when the policy does not exist.
            FirmwarePolicyStatus policyStatus = 0;

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);

            try
            {
                cmd.CommandText = "[PrinterUpgradeFirmwarePolicy_getStatusById]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@pufp_id", SqlDbType.Int).Value = policyID;

                cmd.Connection.Open();

                object result = cmd.ExecuteScalar();
                // With no matching row the scalar is null, and status 0 is returned.
                if (result != null)
                {
                    // The status is cast to the enum without a range check, so an unknown number
                    // gives an undefined enum value.
                    policyStatus = (FirmwarePolicyStatus)(Convert.ToInt32(result.ToString()));
                }

                return policyStatus;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State != ConnectionState.Closed)
                {
                    cmd.Connection.Close();
                }
            }
        }

        public bool IsPolicyEnabled(int policyId)
        {
            bool isEnabled = false;
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);

            try
            {
                cmd.CommandText = "[printerUpgradeFirmwarePolicy_GetById]";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@pufp_id", SqlDbType.Int).Value = policyId;

                cmd.Connection.Open();

                // execute
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // This reuses the full GetById procedure but reads only the enabled flag.
                        // No row yields false, and with several rows the last one decides.
                        isEnabled = Convert.ToBoolean(reader["pufp_enabled"].ToString());
                    }
                }

                return isEnabled;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd.Connection.State != ConnectionState.Closed)
                {
                    cmd.Connection.Close();
                }
            }
        }
    }
}
