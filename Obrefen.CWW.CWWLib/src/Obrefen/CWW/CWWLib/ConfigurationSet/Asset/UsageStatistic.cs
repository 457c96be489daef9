// CWWLib's usage-statistic primitive (not among the files), written from its callers: the target volume; written to the device by AssetManager.UsageStatsUpdateDevice.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>Generated-style base of UsageStatistic: a backing field and a change-tracking property per setting.</summary>
    public class UsageStatisticBase : ConfigSetBase
    {
        protected bool _Changed;

        public UsageStatisticBase() { }

        public UsageStatisticBase(Guid id)
        {
            _UsageStatisticID = id;
        }

        public UsageStatisticBase(int policyID)
        {
            PolicyID = policyID;
        }

        protected Guid _UsageStatisticID;
        [DataMember]
        public virtual Guid UsageStatisticID
        {
            get { return _UsageStatisticID; }
            set { _Changed = _Changed || !Equals(value, _UsageStatisticID); _UsageStatisticID = value; }
        }

        protected Boolean _TargetVolumeEnabled;
        [DataMember]
        public virtual Boolean TargetVolumeEnabled
        {
            get { return _TargetVolumeEnabled; }
            set { _Changed = _Changed || !Equals(value, _TargetVolumeEnabled); _TargetVolumeEnabled = value; }
        }

        protected Int32 _TargetVolumeValue;
        [DataMember]
        public virtual Int32 TargetVolumeValue
        {
            get { return _TargetVolumeValue; }
            set { _Changed = _Changed || !Equals(value, _TargetVolumeValue); _TargetVolumeValue = value; }
        }

        // The device's usage figures the usage statistics control shows in device properties mode
        // (read only): utilization and two-sided percentages as display text, area coverage per colour.
        [DataMember] public virtual Boolean UtilizationPercentEnabled { get; set; }
        [DataMember] public virtual string UtilizationPercentValue { get; set; }
        [DataMember] public virtual Boolean TwoSidedPercentageEnabled { get; set; }
        [DataMember] public virtual string TwoSidedPercentageValue { get; set; }
        [DataMember] public virtual Boolean AreaCoveragePercentCyanEnabled { get; set; }
        [DataMember] public virtual Double AreaCoveragePercentCyanValue { get; set; }
        [DataMember] public virtual Boolean AreaCoveragePercentMagnetaEnabled { get; set; }
        [DataMember] public virtual Double AreaCoveragePercentMagnetaValue { get; set; }
        [DataMember] public virtual Boolean AreaCoveragePercentYellowEnabled { get; set; }
        [DataMember] public virtual Double AreaCoveragePercentYellowValue { get; set; }
        [DataMember] public virtual Boolean AreaCoveragePerecentBlackEnabled { get; set; }
        [DataMember] public virtual Double AreaCoverageBlackPercentValue { get; set; }

        /// <summary>Writes the settings to the printer when they changed.</summary>
        public override void Save()
        {
            if (_Changed && IsPrinter)
                SaveToDevice();
            _Changed = false;
        }

        public override void Copy()
        {
            _UsageStatisticID = Guid.NewGuid();
            base.Copy();
        }

        protected override void LoadFromDevice() { }

        protected virtual void SaveToDevice() { }
    }

    [Serializable, XmlInclude(typeof(UsageStatistic))]
    public class UsageStatistic : UsageStatisticBase
    {
        public UsageStatistic(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public UsageStatistic(CommunicationSystem comm, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public UsageStatistic(long printerID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
        }

        protected override void SaveToDevice()
        {
            ConfigSetApplyResult = AssetManager.UsageStatsUpdateDevice(this, Convert.ToInt32(PrinterID), false, false);
        }
    }
}
