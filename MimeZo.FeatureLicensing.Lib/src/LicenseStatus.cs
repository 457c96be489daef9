/*
 * Collects license faults; the license counts as valid exactly when none were recorded.
 */
using System;
using System.Collections.Generic;

namespace MimeZo.FeatureLicensing.Lib
{
    public class LicenseStatus
    {
        public List<LicenseFaultStatus> Errors = new List<LicenseFaultStatus>();

        public bool IsLicenceValid { get { return Errors.Count == 0 ? true : false; } }
        public DateTime? ExpirationDate { get; set; }
    }
}
