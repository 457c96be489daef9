namespace Obrefen.CWW.CWWLib
{
    using Obrefen.CWW.Discovery.ConfigSet;

    /// <summary>
    /// <Description>
    /// HP File System Secure Erase
    /// Please see detail in mil-std-380-17-2.pdf and printer manual. 
    /// </Description>
    /// </summary>
    public enum HPFileSystemSecureErase
    {
        /// <summary>Invalid value.</summary>
        [CwwEnumField("SDE_INVALID")]
        Invalid = -1,

        /// <summary>Doesn't necessarily ensure overwriting every byte. This could possibly experience degraded performance.</summary>
        [CwwEnumField("SDE_NONSECURE_FAST_ERASE")]
        NonSecureFastErase,

        /// <summary>Data will be overwritten
        /// this mechanism may result in reduced performance since file operation must wait until the erase sequence is completed before continuing.</summary>
        [CwwEnumField("SDE_SECURE_FAST_ERASE")]
        SecureFastErase,

        /// <summary>Data will be overwritten
        /// Meets requirements of MIL-STD-380-22</summary>
        [CwwEnumField("SDE_SECURE_SANITIZING_ERASE")]
        SecureSanitizingErase,
    }
}
