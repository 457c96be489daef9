using System;
using System.Runtime.Serialization;

namespace PCUtil
{
    /// <summary>
    /// DataContract defining the version of the application.
    /// </summary>
    [DataContract]
    public class ApplicationVersion
    {
        /// <summary>
        /// Serialized as a WCF data contract. Renaming these fields changes the wire format.
        /// </summary>
        [DataMember]
        public UInt16 MajorVersion;
        [DataMember]
        public UInt16 MinorVersion;
        [DataMember]
        public UInt16 BuildNumber;
        [DataMember]
        public UInt16 RevisionNumber;

        #region Constructors

        /// <summary>
        /// Each part fits in 16 bits, so values run from 0 to 65535.
        /// </summary>
        public ApplicationVersion(
            UInt16 majorVersion,
            UInt16 minorVersion,
            UInt16 buildNumber,
            UInt16 revisionNumber)
        {
            MajorVersion = majorVersion;
            MinorVersion = minorVersion;
            BuildNumber = buildNumber;
            RevisionNumber = revisionNumber;
        }
        #endregion Constructors
    }
}
