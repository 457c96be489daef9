using System;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib.interfaces;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Every result and report method throws; no password policy result is ever stored through this
    /// class.
    /// </summary>
    class PasswordPolicyResultDB : BaseDB, IPasswordPolicyResultDB
    {
        public PasswordPolicyResultDB(string Dsn) : base(Dsn) { }

        public void AddPasswordPolicyResult(int deviceID, int passwordPolicyId, int resultStatus)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The results list, attempt count and flags are never read, since the method throws first.
        /// </summary>
        public void UpdatePasswordPolicyResult(int deviceID, int passwordPolicyId, List<ConfigSetResult> results, int attempts, bool isDefaultValue, bool isPreviousValue)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        public void DeleteByPolicyId(int policyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }       

        /// <summary>
        /// Throws before any argument is used, so null strings or an empty result list make no
        /// difference.
        /// </summary>
        public void WriteDeviceToReport(string ipAddress, string model, string dnsName, string serialNumer, string macAddress,
                                        string policyName, int attempts, List<ConfigSetResult> resultList, bool isDefaultValue, bool isPreviousValue, DateTime startTime)
        {        
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateEndDateForReport(string policyName, DateTime startDate, DateTime? endDate)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
