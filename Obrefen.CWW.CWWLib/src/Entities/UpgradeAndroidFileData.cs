using System;

namespace Obrefen.CWW.CWWLib.Entities
{
    /// <summary>
    /// Contains APK File Details
    /// </summary>
    public class UpgradeAndroidFileData
    {
        /// <summary>
        /// AupId
        /// </summary>
        public int AupID { get; set; }

        /// <summary>
        /// <para>StaticContentID: AufFilePath</para>
        /// <para>Path to APK file in StaticContent (VirtualDirectory not included: /Android )</para>
        /// </summary>
        public string AupFilepath { get; set; }

        /// <summary>
        /// <para>StaticContentID: AufFileName</para>
        /// <para>APK file name</para>
        /// </summary>
        public string AupFileName { get; set; }

        /// <summary>
        /// <para>StaticContentID: AufAttahedFileName</para>
        /// <para>"{0}".Trim().ToUpper() == Hub Firmware Version</para>
        /// <para>"UPGRADE_{0}.xná.apk".Trim().ToUpper() == APK File Name</para>
        /// </summary>
        public string AupAttachedFileName { get; set; }

        /// <summary>
        /// Size of APK file (in bytes)
        /// </summary>
        public int AufFileSize { get; set; }

        /// <summary>
        /// Versa:link Upgrade Policy Description
        /// </summary>
        public string AufDescription { get; set; }

        /// <summary>
        /// <para>Versa:Link Device Type Upgrade Details</para>
        /// <para>v1.1=1, v2.0=2 or v3.0=3 (0x1 | 0x2 | 0x4).</para>
        /// <para>"AufUpgradeType == nSupportedVersalinkDevice</para>
        /// </summary>
        public int AufUpgradeType { get; set; }
    }
}
