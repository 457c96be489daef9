namespace Obrefen.CWW.CWWLib
{
    using Obrefen.CWW.Discovery.ConfigSet;

    /// <summary> Action of Error handling, these actions are defined by HP devices.</summary>
    public enum HPErrorHandlingAction
    {
        /// <summary>It's invalid value</summary>
        [CwwEnumField("SDE_INVALID")]
        Invalid = -1,

        /// <summary>Power Off and Power On after writes job log to IO card file system.</summary>
        [CwwEnumField("SDE_DUMP_THEN_REBOOT")]
        DumpThenReboot = 1, 

        /// <summary>Power Off and Power On without IO job log is written to IO card file system.</summary>
        [CwwEnumField("SDE_REBOOT_WITHOUT_DUMP")]
        RebootWithoutDump = 2,

        /// <summary>Writes job log to IO card file system then stop on the error.</summary>
        [CwwEnumField("SDE_DUMP_THEN_HALT")]
        DumpThenHalt = 3
    };
}
