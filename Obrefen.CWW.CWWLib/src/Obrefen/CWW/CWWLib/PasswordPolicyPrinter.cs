#region Using directives

using Obrefen.CWW.CWWLib.PasswordPolicy;

#endregion

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// One device's password-policy state: assigned code word, exclusion from testing, attempt
    /// count, status and audit pass type.
    /// </summary>
    public class PasswordPolicyPrinter
    {
       
        #region Properties
         public int PasswordPolicyId { get; set; }
        public int DeviceId { get; set; }
        public string AssignedCodeWord { get; set; }
        public bool IsExcludeFromTestAction { get; set; }
        public int attempts { get; set; }
        public PasswordEnums.PasswordPrinterStatus printerStatus { get; set; }
        public PasswordEnums.AuditPassType auditType { get; set; }

        #endregion
    }
}
