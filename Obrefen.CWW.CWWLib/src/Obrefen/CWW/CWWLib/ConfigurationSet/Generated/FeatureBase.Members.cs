// Members of the generated base FeatureBase that Feature uses beyond what its interface declares
// (settings added to the device after the interface was generated), in the same generated form.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults;
using System.Xml;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    public partial class FeatureBase
    {
        protected bool _ConcealJobNameAuditLogEnabled;
        protected int _ConcealJobNameAuditLogValue;
        protected bool _ConcealJobNameNetworkAccountEnabled;
        protected int _ConcealJobNameNetworkAccountValue;
        protected bool _CopiesEnbaled;
        protected int _CopiesValue;
        protected bool _PDFCenterEnabled;
        protected bool _PDFCenterValue;
        protected bool _PDFCustomScaleEnabled;
        protected int _PDFCustomScaleSize;
        protected bool _PDFScaleImageEnabled;
        protected int _PDFScaleImageValue;
        protected bool _PDFSmartRotateEnabled;
        protected bool _PDFSmartRotateValue;
        protected bool _StaplesEnabled;
        protected int _StaplesValue;
        protected bool _TiffJpgCenterEnabled;
        protected bool _TiffJpgCenterValue;
        protected bool _TiffJpgCustomScaleEnabled;
        protected int _TiffJpgCustomScaleSize;
        protected bool _TiffJpgScaleImageEnabled;
        protected int _TiffJpgScaleImageValue;
        protected bool _TiffJpgSmartRotateEnabled;
        protected bool _TiffJpgSmartRotateValue;
        protected bool _WhenOriginalsAreDetectedEnabled;
        protected Dictionary<string, string> _WhenOriginalsAreDetectedList = new Dictionary<string, string>();
        protected string _WhenOriginalsAreDetectedName;
        protected int _WhenOriginalsAreDetectedValue;
    }
}
