using System;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Data.SqlClient;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting
{
    /// <summary>
    /// Job accounting config set stored either as a database row or, when IsPrinter is true, pushed
    /// to a single printer. Option objects are created lazily on first access.
    /// </summary>
    public class SmartJobAccountingConfigSet : SmartJobAccountingConfigSetBase
    {
        private JobAccountingOpts _JobAccountingOpts;
        private JobValidationOpts _JobValidationOpts;
        private JobAccountingServices _jobAccountingServices;

        public JobAccountingOpts JobAccountingOpts
        {
            get
            {
                // The getter creates the options on first read. Only the setter can put null back,
                // and the next read then builds a fresh instance.
                if (_JobAccountingOpts == null)
                {
                    if (!IsPrinter)
                    {
                        // An ID is assigned before construction, so a new set always has a
                        // non-empty options ID even if it is never saved.
                        if (_JobAccountingOptsID == Guid.Empty) { _JobAccountingOptsID = System.Guid.NewGuid(); }
                        // A positive PolicyID makes the options load by policy, so the generated
                        // _JobAccountingOptsID is not passed in on that path.
                        if (PolicyID > 0)
                            _JobAccountingOpts = new JobAccountingOpts(this.mCommunicationSystem, this.PolicyID);
                        else
                            _JobAccountingOpts = new JobAccountingOpts(_JobAccountingOptsID, this.mCommunicationSystem);
                    }
                    else
                    {
                        _JobAccountingOpts = new JobAccountingOpts(PrinterID, this.mCommunicationSystem);
                    }
                }
                return _JobAccountingOpts;
            }
            set
            {
                _JobAccountingOpts = value;
            }
        }
        public JobValidationOpts JobValidationOpts
        {
            get
            {
                if (_JobValidationOpts == null)
                {
                    if (!IsPrinter)
                    {
                        // Same lazy rule as JobAccountingOpts: assign an ID first, then build by
                        // policy when PolicyID is positive, else by ID.
                        if (_JobValidOptsID == Guid.Empty) { _JobValidOptsID = System.Guid.NewGuid(); }
                        if (PolicyID > 0)
                            _JobValidationOpts = new JobValidationOpts(this.mCommunicationSystem, this.PolicyID);
                        else
                            _JobValidationOpts = new JobValidationOpts(_JobValidOptsID, this.mCommunicationSystem);
                    }
                    else
                    {
                        _JobValidationOpts = new JobValidationOpts(PrinterID, this.mCommunicationSystem);
                    }
                }
                return _JobValidationOpts;
            }
            set { _JobValidationOpts = value; }
        }

        public SmartJobAccountingConfigSet(CommunicationSystem comm)
        {
            this.mCommunicationSystem = comm;
        }

        public SmartJobAccountingConfigSet(Guid jobaccountingID, CommunicationSystem comm)
            : base(jobaccountingID)
        {
            this.mCommunicationSystem = comm;
        }

        public SmartJobAccountingConfigSet(CommunicationSystem comm, int policyID)
            : base(policyID)
        {
            this.mCommunicationSystem = comm;
        }

        /// <summary>
        /// Setting PrinterID here is what routes the lazy getters and Save to the per-printer path.
        /// </summary>
        public SmartJobAccountingConfigSet(long printerID, CommunicationSystem comm)
        {
            this.mCommunicationSystem = comm;
            this.PrinterID = printerID;
        }

        /// <summary>
        /// Save order matters: the parent row is written first with non-empty child IDs, then the
        /// child options are saved, then the printer is updated and the results logged.
        /// </summary>
        public override void Save()
        {
            if (!IsPrinter)
            {
                // Empty IDs are replaced before SaveToDB so the row never stores Guid.Empty for a
                // child reference.
                if (_JobAccountingOptsID == Guid.Empty) { _JobAccountingOptsID = System.Guid.NewGuid(); }
                if (_JobValidOptsID == Guid.Empty) { _JobValidOptsID = System.Guid.NewGuid(); }
                if (_JobAccountingID == Guid.Empty) { _JobAccountingID = System.Guid.NewGuid(); }

                SaveToDB();
            }

            // The JobAccountingOpts check reads the field, so options that were never loaded are
            // not saved. The JobValidationOpts check below goes through the getter, which creates
            // that object first.
            if (_JobAccountingOpts != null)
                _JobAccountingOpts.Save();
            if (JobValidationOpts != null)
                _JobValidationOpts.Save();

            if (IsPrinter)
            {
                // The first device update's results are overwritten by the workflow update below,
                // so only the second result's change history gets logged.
                ConfigSetResults results = JobAccountingManager.UpdateDevice((int)PrinterID, _JobAccountingOpts, _JobValidationOpts, false, false, mCommunicationSystem);
                // The property value is cached in the field because the workflow update takes it
                // by ref and may replace it.
                if (_jobAccountingServices == null) { _jobAccountingServices = JobAccountingServices; }
                results = JobAccountingManager.UpdateDeviceAccountWorkFlow((int)PrinterID, this.JobAccountingOpts, ref _jobAccountingServices, true, false, mCommunicationSystem);
                DevicePropertyHistory dh = new DevicePropertyHistory(GlobalSettings.getInstance());
                dh.LogResults((int)PrinterID, PrinterChangeSourceType.CoreWeb, null, Common.GetRemoteWebUser(), results.PrinterChangeHistory);
            }
        }

        /// <summary>
        /// Copy gives this set a new JobAccountingID and copies both option objects. It reads back
        /// their new IDs, so a later Save writes a separate row instead of overwriting the source.
        /// </summary>
        public override void Copy()
        {
            _JobAccountingID = Guid.NewGuid();

            // This goes through the getter, so the options exist before Copy. The field read on
            // the next line depends on that.
            JobAccountingOpts.Copy();
            _JobAccountingOptsID = this._JobAccountingOpts.JobAccountingOptsID;

            JobValidationOpts.Copy();
            _JobValidOptsID = _JobValidationOpts.JobValidationOptsID;

            base.Copy();
        }


    }
}
