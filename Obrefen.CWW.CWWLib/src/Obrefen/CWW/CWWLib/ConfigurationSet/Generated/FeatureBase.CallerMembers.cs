// Members of the generated base FeatureBase that Feature's callers use and the generated files lacked (fields the derived
// class sets, and the change-tracking properties over them), in the same generated form; types from how the callers
// read and write them.
using System;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    public partial class FeatureBase
    {
        protected string _AdminService = "";
        public virtual string AdminService
        {
            get { return _AdminService; }
            set { _Changed = _Changed || !Equals(value, _AdminService); _AdminService = value; }
        }
        protected string _ObrefenSecurityMonitoring = "";
        public virtual string ObrefenSecurityMonitoring
        {
            get { return _ObrefenSecurityMonitoring; }
            set { _Changed = _Changed || !Equals(value, _ObrefenSecurityMonitoring); _ObrefenSecurityMonitoring = value; }
        }
        protected string _ObrefenAppFromDevice = "";
        public virtual string ObrefenAppFromDevice
        {
            get { return _ObrefenAppFromDevice; }
            set { _Changed = _Changed || !Equals(value, _ObrefenAppFromDevice); _ObrefenAppFromDevice = value; }
        }
        protected int _RemoteManagementEnablement;
        public virtual int RemoteManagementEnablement
        {
            get { return _RemoteManagementEnablement; }
            set { _Changed = _Changed || !Equals(value, _RemoteManagementEnablement); _RemoteManagementEnablement = value; }
        }
        protected string _RemoteManagementServerAddress = "";
        public virtual string RemoteManagementServerAddress
        {
            get { return _RemoteManagementServerAddress; }
            set { _Changed = _Changed || !Equals(value, _RemoteManagementServerAddress); _RemoteManagementServerAddress = value; }
        }
        public virtual bool PDFScaleImageEnabled
        {
            get { return _PDFScaleImageEnabled; }
            set { _Changed = _Changed || !Equals(value, _PDFScaleImageEnabled); _PDFScaleImageEnabled = value; }
        }
        public virtual int PDFScaleImageValue
        {
            get { return _PDFScaleImageValue; }
            set { _Changed = _Changed || !Equals(value, _PDFScaleImageValue); _PDFScaleImageValue = value; }
        }
        public virtual bool PDFCustomScaleEnabled
        {
            get { return _PDFCustomScaleEnabled; }
            set { _Changed = _Changed || !Equals(value, _PDFCustomScaleEnabled); _PDFCustomScaleEnabled = value; }
        }
        public virtual int PDFCustomScaleSize
        {
            get { return _PDFCustomScaleSize; }
            set { _Changed = _Changed || !Equals(value, _PDFCustomScaleSize); _PDFCustomScaleSize = value; }
        }
        public virtual bool PDFCenterEnabled
        {
            get { return _PDFCenterEnabled; }
            set { _Changed = _Changed || !Equals(value, _PDFCenterEnabled); _PDFCenterEnabled = value; }
        }
        public virtual bool PDFCenterValue
        {
            get { return _PDFCenterValue; }
            set { _Changed = _Changed || !Equals(value, _PDFCenterValue); _PDFCenterValue = value; }
        }
        public virtual bool PDFSmartRotateEnabled
        {
            get { return _PDFSmartRotateEnabled; }
            set { _Changed = _Changed || !Equals(value, _PDFSmartRotateEnabled); _PDFSmartRotateEnabled = value; }
        }
        public virtual bool PDFSmartRotateValue
        {
            get { return _PDFSmartRotateValue; }
            set { _Changed = _Changed || !Equals(value, _PDFSmartRotateValue); _PDFSmartRotateValue = value; }
        }
        public virtual bool TiffJpgScaleImageEnabled
        {
            get { return _TiffJpgScaleImageEnabled; }
            set { _Changed = _Changed || !Equals(value, _TiffJpgScaleImageEnabled); _TiffJpgScaleImageEnabled = value; }
        }
        public virtual int TiffJpgScaleImageValue
        {
            get { return _TiffJpgScaleImageValue; }
            set { _Changed = _Changed || !Equals(value, _TiffJpgScaleImageValue); _TiffJpgScaleImageValue = value; }
        }
        public virtual bool TiffJpgCustomScaleEnabled
        {
            get { return _TiffJpgCustomScaleEnabled; }
            set { _Changed = _Changed || !Equals(value, _TiffJpgCustomScaleEnabled); _TiffJpgCustomScaleEnabled = value; }
        }
        public virtual int TiffJpgCustomScaleSize
        {
            get { return _TiffJpgCustomScaleSize; }
            set { _Changed = _Changed || !Equals(value, _TiffJpgCustomScaleSize); _TiffJpgCustomScaleSize = value; }
        }
        public virtual bool TiffJpgCenterEnabled
        {
            get { return _TiffJpgCenterEnabled; }
            set { _Changed = _Changed || !Equals(value, _TiffJpgCenterEnabled); _TiffJpgCenterEnabled = value; }
        }
        public virtual bool TiffJpgCenterValue
        {
            get { return _TiffJpgCenterValue; }
            set { _Changed = _Changed || !Equals(value, _TiffJpgCenterValue); _TiffJpgCenterValue = value; }
        }
        public virtual bool TiffJpgSmartRotateEnabled
        {
            get { return _TiffJpgSmartRotateEnabled; }
            set { _Changed = _Changed || !Equals(value, _TiffJpgSmartRotateEnabled); _TiffJpgSmartRotateEnabled = value; }
        }
        public virtual bool TiffJpgSmartRotateValue
        {
            get { return _TiffJpgSmartRotateValue; }
            set { _Changed = _Changed || !Equals(value, _TiffJpgSmartRotateValue); _TiffJpgSmartRotateValue = value; }
        }
        protected bool _CopiesEnabled;
        public virtual bool CopiesEnabled
        {
            get { return _CopiesEnabled; }
            set { _Changed = _Changed || !Equals(value, _CopiesEnabled); _CopiesEnabled = value; }
        }
        public virtual int CopiesValue
        {
            get { return _CopiesValue; }
            set { _Changed = _Changed || !Equals(value, _CopiesValue); _CopiesValue = value; }
        }
        public virtual bool StaplesEnabled
        {
            get { return _StaplesEnabled; }
            set { _Changed = _Changed || !Equals(value, _StaplesEnabled); _StaplesEnabled = value; }
        }
        public virtual int StaplesValue
        {
            get { return _StaplesValue; }
            set { _Changed = _Changed || !Equals(value, _StaplesValue); _StaplesValue = value; }
        }
        public virtual bool ConcealJobNameNetworkAccountEnabled
        {
            get { return _ConcealJobNameNetworkAccountEnabled; }
            set { _Changed = _Changed || !Equals(value, _ConcealJobNameNetworkAccountEnabled); _ConcealJobNameNetworkAccountEnabled = value; }
        }
        public virtual int ConcealJobNameNetworkAccountValue
        {
            get { return _ConcealJobNameNetworkAccountValue; }
            set { _Changed = _Changed || !Equals(value, _ConcealJobNameNetworkAccountValue); _ConcealJobNameNetworkAccountValue = value; }
        }
        public virtual bool ConcealJobNameAuditLogEnabled
        {
            get { return _ConcealJobNameAuditLogEnabled; }
            set { _Changed = _Changed || !Equals(value, _ConcealJobNameAuditLogEnabled); _ConcealJobNameAuditLogEnabled = value; }
        }
        public virtual int ConcealJobNameAuditLogValue
        {
            get { return _ConcealJobNameAuditLogValue; }
            set { _Changed = _Changed || !Equals(value, _ConcealJobNameAuditLogValue); _ConcealJobNameAuditLogValue = value; }
        }
        public virtual bool WhenOriginalsAreDetectedEnabled
        {
            get { return _WhenOriginalsAreDetectedEnabled; }
            set { _Changed = _Changed || !Equals(value, _WhenOriginalsAreDetectedEnabled); _WhenOriginalsAreDetectedEnabled = value; }
        }
        public virtual int WhenOriginalsAreDetectedValue
        {
            get { return _WhenOriginalsAreDetectedValue; }
            set { _Changed = _Changed || !Equals(value, _WhenOriginalsAreDetectedValue); _WhenOriginalsAreDetectedValue = value; }
        }
        /// <summary>The choices for WhenOriginalsAreDetected: name (as ConvertWhenOriginalsAreDetectedValueToName gives it) to resource key; FeatureCtrl fills its dropdown from it.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual System.Collections.Generic.Dictionary<string, string> WhenOriginalsAreDetectedList
        {
            get { return _WhenOriginalsAreDetectedList; }
            set { _WhenOriginalsAreDetectedList = value; }
        }
        public virtual string WhenOriginalsAreDetectedName
        {
            get { return _WhenOriginalsAreDetectedName; }
            set { _Changed = _Changed || !Equals(value, _WhenOriginalsAreDetectedName); _WhenOriginalsAreDetectedName = value; }
        }
    }
}
