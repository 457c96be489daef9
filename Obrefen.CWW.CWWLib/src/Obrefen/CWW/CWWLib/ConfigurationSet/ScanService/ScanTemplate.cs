using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>
    /// A scan template together with its default image setting, template pool share, document
    /// management entries and distribution destinations.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlInclude(typeof(ScanTemplate))]
    public class ScanTemplate : ScanTemplateBase
    {
        #region Attributes
        private ImageSetting _ScanningDefault;
        private FileShare _TemplatePool;
        private List<DocManagement> _DocManagementList;
        private List<FileShare> _DistribDestinationList;
        private Guid _DocMngandDistributionID;
        #endregion
        #region Properties
        public ImageSetting ScanningDefault
        {
            get
            {
                // Lazily created. A stored template gets a fresh ID if it has none and is linked
                // to this template's ID. On a printer the printer ID is used instead.
                if (_ScanningDefault == null)
                {
                    if (IsPrinter == false)
                    {
                        if (_ScanningDefaultID == Guid.Empty)
                            _ScanningDefaultID = Guid.NewGuid();
                        _ScanningDefault = new ImageSetting(_ScanningDefaultID, ImageSettingType.ScanTemplate, mCommunicationSystem);
                        _ScanningDefault.EntityID = ScanTemplateID;
                    }
                    else
                    {
                        _ScanningDefault = new ImageSetting(PrinterID, ImageSettingType.ScanTemplate, mCommunicationSystem);
                    }
                }
                return _ScanningDefault;
            }
            set
            {
                _ScanningDefault = value;
            }
        }

        public FileShare  TemplatePool
        {
            get
            {
                if(_TemplatePool == null)
                {
                    // On a printer the template pool is never created, so this getter returns
                    // null.
                    if (IsPrinter == false)
                    {
                        if (_TemplatePoolID == Guid.Empty)
                            _TemplatePoolID = Guid.NewGuid();

                        _TemplatePool = new FileShare(_TemplatePoolID, FileShareType.ScanTemplateTemplatePool, mCommunicationSystem);
                        _TemplatePool.EntityID = ScanTemplateID;
                    }
                }
                return _TemplatePool;
            }
            set
            {
                _TemplatePool = value;
            }
        }
        public List<DocManagement> DocManagementList
        {
            get
            {
                // No caching here: every read queries again, by policy when PolicyID is positive,
                // otherwise by DocMngandDistributionID. A value assigned through the setter is
                // replaced on the next read.
                if (PolicyID > 0)
                    _DocManagementList = DocManagement.GetByPolicyID(mCommunicationSystem, PolicyID);
                else
                _DocManagementList = DocManagement.GetByEntityID(DocMngandDistributionID, mCommunicationSystem );
                return _DocManagementList;
            }
            set
            {
                _DocManagementList = value;
            }
        }
        public List<FileShare> DistribDestinationList
        {
            get
            {
                // Same rule as DocManagementList: each read replaces the cached list with a fresh
                // query.
                if (PolicyID > 0)
                    _DistribDestinationList = FileShare.GetByPolicyID(mCommunicationSystem, PolicyID, FileShareType.ScanTemplateDistribution);
                else
                _DistribDestinationList = FileShare.GetByEntityID(DocMngandDistributionID, FileShareType.ScanTemplateDistribution, mCommunicationSystem );
                return _DistribDestinationList;
            }
            set
            {
                _DistribDestinationList = value;
            }
        }
        public Guid DocMngandDistributionID
        {
            get
            {

                return _DocMngandDistributionID;
            }
            set
            {
                _DocMngandDistributionID = value;
            }
        }
        
        private bool _ScanTempalteIsCopyConfigSet = false;
        public bool ScanTempalteIsCopyConfigSet
        {
            get
            {

                return _ScanTempalteIsCopyConfigSet;
            }
            set
            {
                _ScanTempalteIsCopyConfigSet = value;
            }
        }
        #endregion Properties

        #region Constructor and Destructor
        public ScanTemplate(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
            : base()
        {
            mCommunicationSystem = comm;
        }
        public ScanTemplate(Guid scanTemplateID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
            : base()
        {
            mCommunicationSystem = comm;
            _LocalEnabled = false;
            _WriteTemplatePoolToDevices = true;
            _ScanTemplateID = scanTemplateID;            
            LoadFromDB();
            // A stored value of -1 means unset. It is defaulted to 3 for the confirmation sheet
            // and 5 for the attachment type.
            if (_ConfirmationSheetValue==-1)
                _ConfirmationSheetValue = 3;
            if (_AttachmentTypeValue == -1)
                _AttachmentTypeValue = 5;
            // Distribution entries and document management entries are looked up under the
            // template's own ID.
            DocMngandDistributionID = scanTemplateID;
        }
        public ScanTemplate(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm, int policyID)
            : base()
        {
            mCommunicationSystem = comm;
            _LocalEnabled = false;
            _WriteTemplatePoolToDevices = true;
            PolicyID = policyID;
            // Loaded by policy, so DocMngandDistributionID stays Guid.Empty and the list getters
            // take the PolicyID path.
            LoadFromDB();
            if (_ConfirmationSheetValue == -1)
                _ConfirmationSheetValue = 3;
            if (_AttachmentTypeValue == -1)
                _AttachmentTypeValue = 5;
        }

        public ScanTemplate(long printerID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
            : base()
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            // LoadFromDevice is a no-op here, so a printer-based template holds only its printer
            // ID.
            LoadFromDevice();
        }
        #endregion Constructor and Destructor

        #region Methods
        /// <summary>
        /// Uses ScanTemplateID rather than DocMngandDistributionID. The property getter ignores
        /// this cached list and queries again on its next read.
        /// </summary>
        public void ReloadDistribDestList()
        {
            _DistribDestinationList = FileShare.GetByEntityID(ScanTemplateID, FileShareType.ScanTemplateDistribution,mCommunicationSystem);
        }
        public void ReloadDocManagementList()
        {
            _DocManagementList = DocManagement.GetByEntityID(ScanTemplateID, mCommunicationSystem);
        }
        #endregion Methods

        #region override
        public override void Save()
        {
            // Forces the base class to treat the template as changed so it is always written.
            _Changed = true;
            base.Save();
            if (_ScanningDefault != null)
                _ScanningDefault.Save();
            if (_TemplatePool != null)
                _TemplatePool.Save();
            // After a copy, the list getters still query by the source ID. Each entry then gets a
            // new ID and is re-pointed at this template, so the source rows are duplicated rather
            // than moved.
            if (ScanTempalteIsCopyConfigSet)
            {
                if (DistribDestinationList.Count > 0)
                {
                    foreach (FileShare fs in DistribDestinationList)
                    {
                        fs.FileShareID = Guid.NewGuid();
                        fs.EntityID = ScanTemplateID;
                        fs.Save();
                    }
                }
                if (DocManagementList.Count > 0)
                {
                    foreach (DocManagement docm in DocManagementList)
                    {
                        docm.DocManagementID = Guid.NewGuid();
                        docm.EntityID = ScanTemplateID;
                        docm.Save();
                    }
                }
                ScanTempalteIsCopyConfigSet = false;
                DocMngandDistributionID = ScanTemplateID;
            }
        }
        public override void Copy()
        {
            // A new ID is taken first so the base copy and the child copies belong to the new
            // template. The getters create the children if they do not exist yet, and their new
            // IDs are stored back.
            ScanTemplateID = Guid.NewGuid();
            ScanningDefault.Copy();
            _ScanningDefaultID = _ScanningDefault.ImageSettingID;
            if (TemplatePool != null)
            {
                TemplatePool.Copy();
                _TemplatePoolID = _TemplatePool.FileShareID;
            }
            base.Copy();
        }
        protected override void SaveToDevice()
        {
            // do nothing
        }
        protected override void LoadFromDevice()
        {
            // do nothing
        }
        #endregion

    }
}
