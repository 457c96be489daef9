using Obrefen.Cloud.CommonVPClient.Properties;
using System;
using System.Runtime.CompilerServices;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Enum for defining the printer driver language
    /// </summary>
    public enum DriverLanguage
    {
        /// <summary>
        /// English
        /// </summary>
        English = 0,

        /// <summary>
        /// German
        /// </summary>
        German = 1,

        /// <summary>
        /// Spanish
        /// </summary>
        Spanish = 2,

        /// <summary>
        /// French
        /// </summary>
        French = 3,

        /// <summary>
        /// Italian
        /// </summary>
        Italian = 4,

        /// <summary>
        /// Portuguese
        /// </summary>
        Portuguese = 5,

        /// <summary>
        /// Russian
        /// </summary>
        Russian = 6
    };

    /// <summary>
    /// Enum for defining printer driver operating systems
    /// </summary>
    public enum DriverOperatingSystem
    {
        /// <summary>
        /// NA
        /// </summary>
        None = 0,

        /// <summary>
        /// Windows 7 (32bit)
        /// </summary>
        Windows7 = 1,

        /// <summary>
        /// Windows 7 (64bit)
        /// </summary>
        Windows7Bit64 = 2,

        /// <summary>
        /// Windows 8 (32bit)
        /// </summary>
        Windows8 = 3,

        /// <summary>
        /// Windows 8 (64bit)
        /// </summary>
        Windows8Bit64 = 4,

        /// <summary>
        /// Windows 8.1 (32bit)
        /// </summary>
        Windows81 = 5,

        /// <summary>
        /// Windows 8.1 (64bit)
        /// </summary>
        Windows81Bit64 = 6,

        /// <summary>
        /// MacOs
        /// </summary>
        MacOs = 7,

        /// <summary>
        /// Windows 11 (ARM64)
        /// </summary>
        Windows11ARM64 = 8
    }
}
