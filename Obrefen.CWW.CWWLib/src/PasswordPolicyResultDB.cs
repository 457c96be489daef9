using System;
using System.Collections.Generic;

using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.SqlCe;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
    // class that exposes the IPasswordPolicyResultDB data to the app

    public class PasswordPolicyResultDB : BaseDB, IPasswordPolicyResultDB
    {
        /// <summary>
        /// Backend object picked at construction; every public method below only forwards to it, so
        /// behaviour depends on the Sql or SqlCe implementation chosen.
        /// </summary>
        private IPasswordPolicyResultDB resultDB;

        public PasswordPolicyResultDB(string Dsn) : base(Dsn)
        {
            // The result of "as" is null if the created object does not implement the interface,
            // and then every later call throws a NullReferenceException.
            resultDB = CreateDatabaseObject(typeof(Sql.PasswordPolicyResultDB), typeof(SqlCe.PasswordPolicyResultDB), null) as IPasswordPolicyResultDB;
        }

        public void AddPasswordPolicyResult(int deviceId, int passwordPolicyId, int resultStatus)
        {
            resultDB.AddPasswordPolicyResult(deviceId, passwordPolicyId, resultStatus);
        }

        /// <summary>
        /// Results, attempt count and the default/previous flags are passed through unchanged; any
        /// interpretation of them belongs to the backend.
        /// </summary>
        public void UpdatePasswordPolicyResult(int deviceId, int passwordPolicyId, List<ConfigSetResult> results, int attempts, bool isDefaultValue, bool isPreviousValue)
        {
            resultDB.UpdatePasswordPolicyResult(deviceId, passwordPolicyId, results, attempts, isDefaultValue, isPreviousValue);
        }
        public void DeleteByPolicyId(int policyId)
        {
            resultDB.DeleteByPolicyId(policyId);
        }

        // report data -------------------------------------------------------------
        public void WriteDeviceToReport(
            string ipAddress, 
            string model, 
            string dnsName, 
            string serialNumer, 
            string macAddress, 
            string policyName, 
            int attempts, 
            List<ConfigSetResult> resultList,
            bool isDefaultValue, 
            bool isPreviousValue, 
            DateTime startTime)
        {
            // The argument order must match the interface exactly, since several adjacent
            // parameters share the type string or bool.
            resultDB.WriteDeviceToReport(
                ipAddress, 
                model, 
                dnsName, 
                serialNumer, 
                macAddress, 
                policyName, 
                attempts, 
                resultList, 
                isDefaultValue, 
                isPreviousValue, 
                startTime);
        }
        /// <summary>
        /// A null end date is passed through as is; the report row is found by policy name and
        /// start date.
        /// </summary>
        public void UpdateEndDateForReport(string policyName, DateTime startDate, DateTime? endDate)
        {
            resultDB.UpdateEndDateForReport(policyName, startDate, endDate);
        }

    }
}
