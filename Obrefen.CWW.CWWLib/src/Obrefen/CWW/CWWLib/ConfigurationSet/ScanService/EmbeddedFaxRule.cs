using System;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    [Serializable]
    [XmlInclude(typeof(EmbeddedFaxRule))]
    public class EmbeddedFaxRule: EmbeddedFaxRuleBase
    {
        private Discovery.ConfigSet.ScanServiceServices _ScanServiceServices = null;
        private FileShare _FileShare = null;
        #region Public Properties

        public int RuleNumber
        { get; set; }

        /// <summary>
        /// FileShare is created lazily on first read and then cached; a value set here replaces it
        /// without being saved.
        /// </summary>
        public FileShare FileShare
        {
            get
            {
                if (_FileShare == null)
                {
                    // A policy rule's share is keyed by its own ID, made fresh when empty, while a
                    // printer rule's share is keyed by PrinterID.
                    if (!IsPrinter)
                    {
                        if (_FileShareID == Guid.Empty)
                            _FileShareID = Guid.NewGuid();
                        _FileShare = new FileShare(_FileShareID, FileShareType.EmbeddedFaxRule, mCommunicationSystem);
                        // Links the share to this rule only when the rule already has an ID.
                        if (_EmbeddedFaxRuleID != Guid.Empty)
                            _FileShare.EntityID = _EmbeddedFaxRuleID;

                    }
                    else
                    {
                        // RuleNumber is one-based, so the device index passed here is RuleNumber -
                        // 1; rule 1 maps to index 0.
                        _FileShare = new FileShare(PrinterID, FileShareType.EmbeddedFaxRule, RuleNumber - 1, -1, _ScanServiceServices, mCommunicationSystem);
                    }
                }
                return (_FileShare);
            }
            set
            {
                _FileShare = value;
            }
        }


        #endregion Public Properties

        #region Constructors
        public EmbeddedFaxRule(CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        public EmbeddedFaxRule(long printerID ,int ruleNumber, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;

            RuleNumber = ruleNumber;
            PrinterID = printerID;

            // Get the rest of the information from the device
            LoadFromDevice();
        }

        public EmbeddedFaxRule(Guid embeddedFaxRuleID, CommunicationSystem comm) : base(embeddedFaxRuleID)
        {
            mCommunicationSystem = comm;         
        }

        public EmbeddedFaxRule(CommunicationSystem comm, int policyID, int ruleNumber)
            : base(policyID, ruleNumber)
        {
            mCommunicationSystem = comm;         
        }

        public EmbeddedFaxRule(Guid embeddedFaxID, int ruleNumber, CommunicationSystem comm) : base(embeddedFaxID)
        {
            mCommunicationSystem = comm;         
            RuleNumber = ruleNumber;
        }
        #endregion Constructors

        #region Public Methods

        public override void Save()
        {
            // Forces the base save to write even when no property reported a change.
            _Changed = true;
            base.Save();
            // Only a share already created through FileShare is saved; an untouched share is not
            // created just to save it.
            if (_FileShare != null)
                _FileShare.Save();
        }


        /// <summary>
        /// A new rule ID is set first, then the share is copied and its new ID stored before the
        /// base copy, so the copy refers to the new share.
        /// </summary>
        public override void Copy()
        {

            EmbeddedFaxRuleID = Guid.NewGuid();
            this.FileShare.Copy();
            _FileShareID = _FileShare.FileShareID;
            base.Copy();

        }

        #endregion Public Methods

        #region Private Methods
        protected override void SaveToDevice()
        {        
            if (_ScanServiceServices == null)
                _ScanServiceServices = ScanServiceServices;
        }

        protected override void LoadFromDevice()
        {
            if (ScanServiceServices != null && ScanServiceServices.EmbeddedFaxService.IsSupported)
            {
            }
        }
        #endregion Private Methods
    }
}
