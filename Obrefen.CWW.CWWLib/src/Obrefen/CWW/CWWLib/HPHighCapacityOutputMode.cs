namespace Obrefen.CWW.CWWLib
{
    using Obrefen.CWW.Discovery.ConfigSet;

    /// <summary>
    /// HP High Capacity Output Mode
    /// </summary>
    public enum HPHighCapacityOutputMode
    {
        /// <summary>Invalid</summary>
        [CwwEnumField("SDE_INVALID")]
        Invalid = -1,

        /// <summary>Send the job(s) to an output bin.</summary>
        [CwwEnumField("SDE_MAILBOX")]
        Mailbox = 1,

        /// <summary>Create sets or stacks of pages, off-setting every job if possible.</summary>
        [CwwEnumField("SDE_STACKER")]
        Stacker = 2,

        /// <summary>Separates each job with a sheet or tab.</summary>
        [CwwEnumField("SDE_SEPARATOR")]
        Separator = 3,

        /// <summary>Common copier mode.</summary>
        [CwwEnumField("SDE_COLLATOR")]
        Collator = 4,

        /// <summary>Customer function that will separator single job on their device.</summary>
        [CwwEnumField("SDE_FUNCTION_SEPARATOR")]
        FunctionSeprator = 5
    }
}
