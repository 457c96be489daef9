namespace Obrefen.CWW.CWWLib
{
    using Obrefen.CWW.Discovery.ConfigSet;

    /// <summary>Action of AutoContinue. These definition is from HP SNMP MIB definition.</summary>
    public enum HPErrorHandlingAutoContinueAction
    {
        /// <summary>It's invalid value</summary>
        [CwwEnumField("SDE_INVALID")]
        Invalid = -1,

        /// <summary>Cancel job when error is occured.</summary>
        [CwwEnumField("SDE_CANCEL_JOB")]
        CancelJob = 1,

        /// <summary>Override media size when error is occured.</summary>
        [CwwEnumField("SDE_OVERRIDE_MEDIA_SIZE")]
        OverrideMediaSize = 2,

        /// <summary>Override media type is not support on this device.</summary>
        [CwwEnumField("SDE_OVERRIDE_MEDIA_TYPE")]
        OverrideMediaType = 4,

        /// <summary>Override media size type when error is occured.</summary>
        [CwwEnumField("SDE_OVERRIDE_SIZE_TYPE")]
        OverrideMediaSizeAndType = 6
    }
}
