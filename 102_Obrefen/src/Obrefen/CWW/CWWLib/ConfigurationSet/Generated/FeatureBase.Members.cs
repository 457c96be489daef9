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
        protected object _CopiesValue;
        protected bool _PDFCenterEnabled;
        protected string _PDFCenterValue;
        protected bool _PDFCustomScaleEnabled;
        protected string _PDFCustomScaleSize;
        protected bool _PDFScaleImageEnabled;
        protected int _PDFScaleImageValue;
        protected bool _PDFSmartRotateEnabled;
        protected string _PDFSmartRotateValue;
        protected bool _StaplesEnabled;
        protected int _StaplesValue;
        protected bool _TiffJpgCenterEnabled;
        protected string _TiffJpgCenterValue;
        protected bool _TiffJpgCustomScaleEnabled;
        protected string _TiffJpgCustomScaleSize;
        protected bool _TiffJpgScaleImageEnabled;
        protected int _TiffJpgScaleImageValue;
        protected bool _TiffJpgSmartRotateEnabled;
        protected string _TiffJpgSmartRotateValue;
        protected bool _WhenOriginalsAreDetectedEnabled;
        protected object _WhenOriginalsAreDetectedList;
        protected string _WhenOriginalsAreDetectedName;
        protected int _WhenOriginalsAreDetectedValue;
    }
}
