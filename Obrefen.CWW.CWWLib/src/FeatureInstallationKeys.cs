using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Plain data holder for a feature installation key row; the values are not checked.
    /// </summary>
    public class FeatureInstallationKeys
    {
        public int FikId { get; set; }
        public string FikCode { get; set; }
        public string FikResponseResult { get; set; }
        public string FikDeviceSerialNumber { get; set; }
        public int FikDeviceId { get; set; }
        public DateTime FikCreationDate { get; set; }
        public DateTime FikLastPushtoDeviceDate { get; set; }
    }
}
