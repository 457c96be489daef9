using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    #pragma warning disable CS1591
    /// <summary>
    /// Status of a print job
    /// </summary>
    [DataContractAttribute(Name = "JobStatusEnum", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public enum JobStatusEnum
    {
        /// <summary>
        /// Values do not follow job lifecycle order (Created is 5, Pending is 7), so compare by
        /// member, not by numeric range.
        /// </summary>
        Undefined = 0,
        Aborted = 1,
        Canceled = 2,
        Completed = 3,
        Conversion = 4,
        Created = 5,
        Deleted = 6,
        Pending = 7,
        PendingHeld = 8,
        Processing = 9,
        ProcessingStopped = 10,
        Failed = 11,
        Rejected = 12,
        Expired = 13,
        Converted = 14,
        ConversionFailed = 15,
    }

    /// <summary>
    /// Where jobs are printed when local print optimization is used
    /// </summary>
    public enum LocalPrintOptimizationSetting
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        LocalOnly = 1,

        [EnumMember]
        BothLocalAndCloud = 2,
    }

    /// <summary>
    /// Type of a virtual device
    /// </summary>
    [DataContractAttribute(Name = "VirtualDeviceType", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public enum VirtualDeviceType
    {
        /// <summary>
        /// EnumMember values equal the member names, so the wire strings stay fixed if a member is
        /// renamed.
        /// </summary>
        [EnumMember(Value = "FollowYouGenericDrive")]
        FollowYouGenericDrive = 0,

        [EnumMember(Value = "FollowYouCustomDrive")]
        FollowYouCustomDrive = 1,

        [EnumMember(Value = "DirectPrintGenericDrive")]
        DirectPrintGenericDrive = 2,

        [EnumMember(Value = "DirectPrintCustomDrive")]
        DirectPrintCustomDrive = 3,
    }
    #pragma warning restore CS1591
}
