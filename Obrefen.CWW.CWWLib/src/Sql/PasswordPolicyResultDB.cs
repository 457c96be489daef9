using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Linq;


namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for password policy results and the per-device audit report; each public method
    /// opens its own connection from Dsn.
    /// </summary>
    internal class PasswordPolicyResultDB : BaseDB, IPasswordPolicyResultDB
    {
        public PasswordPolicyResultDB(string Dsn)
            : base(Dsn)
        {
        }
        //This method is used to update passwordpolicy results,set the last result row for the particular printer and policy as not current and updates the new result row
        public void UpdatePasswordPolicyResult(int deviceID, int passwordPolicyId, List<ConfigSetResult> results, int attempts, bool isDefaultValue, bool isPreviousValue)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                cn.Open();

                foreach (ConfigSetResult result in results)
                {
                    UpdatePolicyResult(deviceID, passwordPolicyId, attempts, isDefaultValue, isPreviousValue, result, cn);
                }
                cn.Close();
            }
        }

        /// <summary>
        /// Works out the stored status for one result and writes it through
        /// PasswordPolicyResult_Update; the caller owns the open connection and closes it.
        /// </summary>
        private void UpdatePolicyResult(int deviceID, int passwordPolicyId, int numberOfAttempts, bool isDefaultValue, bool isPreviousValue, ConfigSetResult result, SqlConnection sqlConnection)
        {
            // Order matters: the base status comes from the configuration result ID, the default
            // or previous flag overrides it, and a communication or SNMP failure overrides both.
            int resultStatus = GetPolicyResultStatus(result.ConfigurationResultID);
            // When both flags are set, the default value wins and the previous-value status is
            // never chosen.
            if (isDefaultValue)
            {
                resultStatus = (int)PasswordPolicyApplyResult.DefaultValue;
            }
            else if (isPreviousValue)
            {
                resultStatus = (int)PasswordPolicyApplyResult.PreviousValue;
            }
            //If communication failed to respond 
            if (result.CommunicationResponse == CommunicationResponse.Fail)
            {
                resultStatus = (int)PasswordPolicyApplyResult.Error;
                result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.CommunicationFailure;
            }
            else
            {
                // SNMP responses not listed here leave both the status and ResponseStatusID as
                // they were.
                switch (result.SnmpResponse)
                {
                    case SnmpResponse.Error:
                        resultStatus = (int)PasswordPolicyApplyResult.Error;
                        result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.SetApplyTypeError;
                        break;
                    case SnmpResponse.CannotModify:
                        resultStatus = (int)PasswordPolicyApplyResult.Error;
                        result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.SnmpCannotModifyResponse;
                        break;
                    case SnmpResponse.IncorrectPassword:
                        resultStatus = (int)PasswordPolicyApplyResult.Error;
                        result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.SnmpIncorrectPasswordResponse;
                        break;
                    case SnmpResponse.InvalidValues:
                        resultStatus = (int)PasswordPolicyApplyResult.Error;
                        result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.SnmpInvalidValuesResponse;
                        break;
                    case SnmpResponse.InDevModeAccessDenied:
                        resultStatus = (int)PasswordPolicyApplyResult.Error;
                        result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.SnmpInDevModeAccessDeniedResponse;
                        break;
                    case SnmpResponse.AuthenticationCodeUpdateNotFound:
                        resultStatus = (int)PasswordPolicyApplyResult.Error;
                        result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.SnmpAuthenticationCodeUpdateNotFoundResponse;
                        break;
                }
            }

            // A success that carries no response status ID yet is stored with the
            // SkippedDefaultValue_FactorySet ID instead of zero. This also mutates the caller's
            // result object.
            if (resultStatus == (int)PasswordPolicyApplyResult.Success && result.ResponseStatusID == 0)
            {
                result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.SkippedDefaultValue_FactorySet;
            }

            SqlCommand cmd = new SqlCommand("[PasswordPolicyResult_Update]", sqlConnection)
            {
                CommandType = CommandType.StoredProcedure,
                CommandTimeout = 30,
                Connection = sqlConnection
            };

            cmd.Parameters.AddWithValue("@deviceID", deviceID);
            cmd.Parameters.AddWithValue("@passwordPolicyID", passwordPolicyId);
            cmd.Parameters.AddWithValue("@resultStatus", resultStatus);
            // The parameter is named as a string but receives the integer response status ID.
            cmd.Parameters.AddWithValue("@resultStatusString", result.ResponseStatusID);
            cmd.Parameters.AddWithValue("@numberOfAttempts", numberOfAttempts);
            cmd.Parameters.AddWithValue("@turnAroundTime", result.TurnAroundTime);
            // A missing time (null, or DateTime.MinValue when never set) is sent as DBNull,
            // because DateTime.MinValue is outside the SQL Server datetime range.
            cmd.Parameters.AddWithValue("@lastAttemptTime", GetDBDateValue(result.LastAttemptTime));
            cmd.Parameters.AddWithValue("@lastSuccessAttemptTime", GetDBDateValue(result.LastSuccessAttemptTime));
            cmd.Parameters.AddWithValue("@isCurrent", true);
            cmd.Parameters.AddWithValue("@isDefaultValue", isDefaultValue);
            cmd.Parameters.AddWithValue("@isOldValue", isPreviousValue);
            cmd.Parameters.AddWithValue("@oldValue", GetDBLogValue(result.OldValue));
            cmd.Parameters.AddWithValue("@newValue", GetDBLogValue(result.NewValue));
            cmd.ExecuteNonQuery();

        }

        /// <summary>
        /// Maps configuration result IDs to an apply status: 1 or 2 gives Skip, 0 or 3 gives Error,
        /// 4 gives Success. Any other ID returns 0.
        /// </summary>
        private int GetPolicyResultStatus(int configResultId)
        {
            int resultStatus = 0;
            switch (configResultId)
            {
                case 1:
                case 2:
                    resultStatus = (int)PasswordPolicyApplyResult.Skip;
                    break;
                case 0:
                case 3:
                    resultStatus = (int)PasswordPolicyApplyResult.Error;
                    break;
                case 4:
                    resultStatus = (int)PasswordPolicyApplyResult.Success;
                    break;
            }
            return resultStatus;
        }

        /// <summary>
        /// Inserts a bare result row marked current, with no attempt, time or value details.
        /// </summary>
        public void AddPasswordPolicyResult(int deviceID, int passwordPolicyId, int resultStatus)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand("[PasswordPolicyResult_Insert]", cn)
                {
                    CommandType = CommandType.StoredProcedure,
                    CommandTimeout = 30,
                    Connection = cn
                };

                cmd.Parameters.AddWithValue("@deviceID", deviceID);
                cmd.Parameters.AddWithValue("@passwordPolicyID", passwordPolicyId);
                cmd.Parameters.AddWithValue("@resultStatus", resultStatus);
                cmd.Parameters.AddWithValue("@isCurrent", true);
                cmd.ExecuteNonQuery();
                cn.Close();
            }
        }
        // Sends a missing time (null or the unset DateTime.MinValue) as DBNull.
        private object GetDBDateValue(object theValue)
        {
            if (theValue == null || Convert.ToDateTime(theValue) == DateTime.MinValue)
            {
                return DBNull.Value;
            }
            return Convert.ToDateTime(theValue);
        }
        // SQL requires empty values passed as null NOT as an empty string so converting here allowing the generic Log class to produce an empty string
        // This allows the old and new values to be correctly stored when the using the new Log class methods.
        private SqlString GetDBLogValue(object theValue)
        {
            if (theValue != null)
            {
                Type theType = theValue.GetType();
                if (theType.IsEnum)
                {
                    return Convert.ChangeType(theValue, Enum.GetUnderlyingType(theType)).ToString();
                }
                else
                {
                    return theValue.ToString();
                }
            }
            return (SqlString)(string)null;
        }
        /// <summary>
        /// This method is used to Delete Result associated with the given policy Id
        /// </summary>
        /// <param name="policyId"></param>
        public void DeleteByPolicyId(int policyId)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                // The connection is opened through cmd.Connection, which is the same object that
                // the using block disposes.
                SqlCommand cmd = new SqlCommand("PasswordPolicyResult_Delete", cn);
                cmd.Parameters.AddWithValue("@policyId", policyId);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 60;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Only the first entry of resultList is reported, so an empty list throws from
        /// ElementAt(0). The status rules repeat those in UpdatePolicyResult, and both copies must
        /// change together to keep the report and the result table in step.
        /// </summary>
        public void WriteDeviceToReport(string ipAddress, string model, string dnsName, string serialNumber, string macAddress, string policyName, int attempts, List<ConfigSetResult> resultList, bool isDefaultValue, bool isPreviousValue, DateTime startTime)
        {
            ConfigSetResult result = resultList.ElementAt(0);
            int resultStatus = GetPolicyResultStatus(result.ConfigurationResultID);
            if (isDefaultValue)
            {
                resultStatus = (int)PasswordPolicyApplyResult.DefaultValue;
            }
            else if (isPreviousValue)
            {
                resultStatus = (int)PasswordPolicyApplyResult.PreviousValue;
            }
            //If communication failed to respond 
            if (result.CommunicationResponse == CommunicationResponse.Fail)
            {
                resultStatus = (int)PasswordPolicyApplyResult.Error;
                result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.CommunicationFailure;
            }
            else
            {
                switch (result.SnmpResponse)
                {
                    case SnmpResponse.Error:
                        resultStatus = (int)PasswordPolicyApplyResult.Error;
                        result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.SetApplyTypeError;
                        break;
                    case SnmpResponse.CannotModify:
                        resultStatus = (int)PasswordPolicyApplyResult.Error;
                        result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.SnmpCannotModifyResponse;
                        break;
                    case SnmpResponse.IncorrectPassword:
                        resultStatus = (int)PasswordPolicyApplyResult.Error;
                        result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.SnmpIncorrectPasswordResponse;
                        break;
                    case SnmpResponse.InvalidValues:
                        resultStatus = (int)PasswordPolicyApplyResult.Error;
                        result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.SnmpInvalidValuesResponse;
                        break;
                    case SnmpResponse.InDevModeAccessDenied:
                        resultStatus = (int)PasswordPolicyApplyResult.Error;
                        result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.SnmpInDevModeAccessDeniedResponse;
                        break;
                    case SnmpResponse.AuthenticationCodeUpdateNotFound:
                        resultStatus = (int)PasswordPolicyApplyResult.Error;
                        result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.SnmpAuthenticationCodeUpdateNotFoundResponse;
                        break;
                }
            }

            if (resultStatus == (int)PasswordPolicyApplyResult.Success && result.ResponseStatusID == 0)
            {
                result.ResponseStatusID = (int)ApplyTypeResponseStatusIds.SkippedDefaultValue_FactorySet;
            }
            // Each report row uses its own connection and a 60 second timeout.
            using (var cn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("PasswordPolicyAuditReport_Insert", cn);

                cmd.Parameters.AddWithValue("@ppar_printerIpAddress", ipAddress);
                cmd.Parameters.AddWithValue("@ppar_model", model);
                cmd.Parameters.AddWithValue("@ppar_dnsName", dnsName);
                cmd.Parameters.AddWithValue("@ppar_serialNumber", serialNumber);
                cmd.Parameters.AddWithValue("@ppar_macAddress", macAddress);
                cmd.Parameters.AddWithValue("@ppar_policyName", policyName);
                cmd.Parameters.AddWithValue("@ppar_status", resultStatus);
                cmd.Parameters.AddWithValue("@ppar_statusStringId", result.ResponseStatusID);
                cmd.Parameters.AddWithValue("@ppar_numberOfAttempts", attempts);
                cmd.Parameters.AddWithValue("@ppar_oldValue", GetDBLogValue(result.OldValue));
                cmd.Parameters.AddWithValue("@ppar_newValue", GetDBLogValue(result.NewValue));
                cmd.Parameters.AddWithValue("@ppar_turnAroundTime", result.TurnAroundTime);
                cmd.Parameters.AddWithValue("@ppar_lastAttemptTime", GetDBDateValue(result.LastAttemptTime));
                cmd.Parameters.AddWithValue("@ppar_lastSuccessAttemptTime", GetDBDateValue(result.LastSuccessAttemptTime));
                cmd.Parameters.AddWithValue("@ppar_isCurrent", true);
                cmd.Parameters.AddWithValue("@ppar_isDefault", isDefaultValue);
                cmd.Parameters.AddWithValue("@ppar_isOldValue", isPreviousValue);
                cmd.Parameters.AddWithValue("@ppar_startTime", startTime);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 60;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// A null endDate is sent as DBNull, because AddWithValue with a null value would leave the
        /// parameter without a value. The rows are matched by policy name and start date.
        /// </summary>
        public void UpdateEndDateForReport(string policyName, DateTime startDate, DateTime? endDate)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                // The command is created without a connection, so it must be assigned before Open
                // is called below.
                SqlCommand cmd = new SqlCommand("PasswordPolicyAuditReport_UpdateEndDate");
                cmd.Parameters.AddWithValue("@ppar_PolicyName", policyName);
                cmd.Parameters.AddWithValue("@ppar_startDate", startDate);
                if (endDate.HasValue)
                {
                    cmd.Parameters.AddWithValue("@ppar_endDate", endDate);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@ppar_endDate", DBNull.Value);
                }
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 90;
                cmd.Connection = cn;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }
    }
}
