using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Plain data holder for a firmware policy row; no field is checked for consistency here.
    /// </summary>
    public class FirmwarePolicy
    {
        public int FirmwarePolicyID { get; set; }
        public int PolicyStatus { get; set; }
        public string PolicyName { get; set; }

        public bool Enabled { get; set; }
        public int PolicyType { get; set; }
        public int MatchType { get; set; }

        public string TargetComplianceVersion { get; set; }
        public DateTime CreatedDate { get; set; }

        public bool BindPolicyWithGroups { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public string LastUpdateUser { get; set; }
        /// <summary>
        /// Enforcement dates are nullable; null stands for no enforcement having started or
        /// finished.
        /// </summary>
        public Nullable<DateTime> LastEnforcementStartDate { get; set; }
        public Nullable<DateTime> LastEnforcementEndDate { get; set; }
        public bool HoldAutoUpgrade { get; set; }
        public DateTime CheckStartTime { get; set; }
        public string Description { get; set; }

        public int ManufacturerID { get; set; }
        public bool ModelSelectExact { get; set; }
        public string ModelSelectString { get; set; }

        /// <summary>
        /// The Min and Max fields below apply only when EnableVersionRange is true.
        /// </summary>
        public bool EnableVersionRange { get; set; }
        public int MinFirmwareType { get; set; }
        public string MinFirmwareValue { get; set; }
        public int MaxFirmwareType { get; set; }
        public string MaxFirmwareValue { get; set; }

        public bool DisplayInDashboard { get; set; }

        public Boolean UseDFDMethod { get; set; }


        public Boolean UseHubandSpokeMode { get; set; }


        public bool AdvancedScheduling { get; set; }
        public int RandomizeDownloadCheckInUnits { get; set; }
        public int InstallCheckFrequency { get; set; }

        public int InstallFrequencyInterval { get; set; }
        public DateTime InstallTime { get; set; }
        public bool RepeatInstall { get; set; }
        public DateTime ScheduleTime { get; set; }

        public bool EnableFirmwarePatch { get; set; }
        public string FirmwarePatchVersion { get; set; }
    }
}
