/*
 * Holds one license's data; License reads its GUID, apply time, validity text and feature.
 */
using System;

namespace MimeZo.FeatureLicensing.Lib
{
    public class LicenseInfo
    {
        public Guid LicenseIdentifier;
        public DateTime LicenseRequestTime;
        public DateTime LicenseAppliedTime;
        public string LicenseValidity;
        public Feature FeatureName;
        public Product ProductName;
        public String LicenseKey;
    }
}
