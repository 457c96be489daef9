// The password-policy part of CWWLib's configuration-set manager (not among the files), written from its callers
// (SchedAuditPasswordPolicy, SchedPasswordPolicyUpdate): a printer's admin password is checked or set through the
// admin-access section (SecurityManager.AdminAccessUpdateDevice) and the outcome goes to the policy's results.
using System;
using System.Linq;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.CWW.CWWLib.PasswordPolicy;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    public static partial class ConfigSetManager
    {
        /// <summary>The admin access section carrying only the printer's admin user and the policy's assigned password.</summary>
        private static ConfigSetResults AdminPassword(PasswordPolicyPrinter pwPrinter, CommunicationSystem comm, bool compCheck)
        {
            PasswordPolicyDataAccess data = new PasswordPolicyDataAccess();
            string ip = data.GetPrinterIPAddress(pwPrinter.DeviceId);
            SecurityService securityService = new SecurityService(ip, comm);
            AdminAccess adminAccess = new AdminAccess(comm);
            adminAccess.AdminUserName = data.GetPrinterUserName(ip);
            adminAccess.AdminCodeword = Common.Decrypt(pwPrinter.AssignedCodeWord);
            return SecurityManager.AdminAccessUpdateDevice(adminAccess, ref securityService, false, compCheck, false);
        }

        /// <summary>
        /// Checks that the printer's admin password is the one the policy assigned and stores the result; true when
        /// the printer answered.
        /// </summary>
        public static bool PasswordPolicyAudit(PasswordPolicyPrinter pwPrinter, CommunicationSystem comm)
        {
            DateTime startTime = DateTime.Now;
            ConfigSetResults results = AdminPassword(pwPrinter, comm, true);
            PasswordPolicyDataAccess data = new PasswordPolicyDataAccess();
            data.UpdatePasswordPolicyResult(pwPrinter.DeviceId, pwPrinter.PasswordPolicyId, data.GetPolicyById(pwPrinter.PasswordPolicyId).pwPolicyName,
                results, pwPrinter.attempts, pwPrinter.auditType, startTime);
            return results.ToList().Any(r => r.CommunicationResponse == CommunicationResponse.Success || r.CommunicationResponse == CommunicationResponse.RESP_OK);
        }

        /// <summary>Sets the policy's assigned password on the printer and stores the result for this update run.</summary>
        public static void PasswordPolicyUpdate(PasswordPolicyPrinter pwPrinter, CommunicationSystem comm, DateTime startTime, string policyName)
        {
            ConfigSetResults results = AdminPassword(pwPrinter, comm, false);
            new PasswordPolicyDataAccess().UpdatePasswordPolicyResult(pwPrinter.DeviceId, pwPrinter.PasswordPolicyId, policyName,
                results, pwPrinter.attempts, pwPrinter.auditType, startTime);
        }
    }
}
