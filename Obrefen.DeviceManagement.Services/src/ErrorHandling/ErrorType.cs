using System;
using System.Runtime.Serialization;

namespace Obrefen.DeviceManagement.Services.ErrorHandling
{
    /// <summary>
    /// Enum that defines the error type.
    /// </summary>
    [DataContract]
    public enum ErrorType
    {
        /// <summary>
        /// Unknown error type.
        /// </summary>
        [EnumMember]
        Unknown=0,
        /// <summary>
        /// System error type.
        /// </summary>
        [EnumMember]
        System = 1,
        /// <summary>
        /// Application error type.
        /// </summary>
        [EnumMember]
        Application = 2,
        /// <summary>
        /// Business error type.
        /// </summary>
        [EnumMember]
        Business = 3
    }
}
