// Members of the generated base PrintBase that Print's callers use and the generated files lacked (fields the derived
// class sets, and the change-tracking properties over them), in the same generated form; types from how the callers
// read and write them.
using System;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    public partial class PrintBase
    {
        public virtual bool IPDirectP1BannerPageEnabled
        {
            get { return _IPDirectP1BannerPageEnabled; }
            set { _Changed = _Changed || !Equals(value, _IPDirectP1BannerPageEnabled); _IPDirectP1BannerPageEnabled = value; }
        }
        // IPDirectP1BannerPageValue: the stored field is object; the property is typed as the web\'s PrintCtrl uses it; unset reads as -1.
        public virtual Port9100BannerPage IPDirectP1BannerPageValue
        {
            get { return (Port9100BannerPage)Convert.ToInt32(_IPDirectP1BannerPageValue ?? -1); }
            set { _Changed = _Changed || !Equals(value, _IPDirectP1BannerPageValue); _IPDirectP1BannerPageValue = value; }
        }
        public virtual bool IPDirectP1BannerPageEachDocJobEnabled
        {
            get { return _IPDirectP1BannerPageEachDocJobEnabled; }
            set { _Changed = _Changed || !Equals(value, _IPDirectP1BannerPageEachDocJobEnabled); _IPDirectP1BannerPageEachDocJobEnabled = value; }
        }
        // IPDirectP1BannerPageEachDocJobValue: the stored field is object; the property is typed as the web\'s PrintCtrl uses it; unset reads as -1.
        public virtual TRiState1 IPDirectP1BannerPageEachDocJobValue
        {
            get { return (TRiState1)Convert.ToInt32(_IPDirectP1BannerPageEachDocJobValue ?? -1); }
            set { _Changed = _Changed || !Equals(value, _IPDirectP1BannerPageEachDocJobValue); _IPDirectP1BannerPageEachDocJobValue = value; }
        }
        public virtual bool IPDirectP1BannerPageJobContainPJLEnabled
        {
            get { return _IPDirectP1BannerPageJobContainPJLEnabled; }
            set { _Changed = _Changed || !Equals(value, _IPDirectP1BannerPageJobContainPJLEnabled); _IPDirectP1BannerPageJobContainPJLEnabled = value; }
        }
        // IPDirectP1BannerPageJobContainPJLValue: the stored field is object; the property is typed as the web\'s PrintCtrl uses it; unset reads as -1.
        public virtual TRiState1 IPDirectP1BannerPageJobContainPJLValue
        {
            get { return (TRiState1)Convert.ToInt32(_IPDirectP1BannerPageJobContainPJLValue ?? -1); }
            set { _Changed = _Changed || !Equals(value, _IPDirectP1BannerPageJobContainPJLValue); _IPDirectP1BannerPageJobContainPJLValue = value; }
        }
        public virtual bool IPDirectP2BannerPageEnabled
        {
            get { return _IPDirectP2BannerPageEnabled; }
            set { _Changed = _Changed || !Equals(value, _IPDirectP2BannerPageEnabled); _IPDirectP2BannerPageEnabled = value; }
        }
        // IPDirectP2BannerPageValue: the stored field is object; the property is typed as the web\'s PrintCtrl uses it; unset reads as -1.
        public virtual Port9100BannerPage IPDirectP2BannerPageValue
        {
            get { return (Port9100BannerPage)Convert.ToInt32(_IPDirectP2BannerPageValue ?? -1); }
            set { _Changed = _Changed || !Equals(value, _IPDirectP2BannerPageValue); _IPDirectP2BannerPageValue = value; }
        }
        public virtual bool IPDirectP2BannerPageEachDocJobEnabled
        {
            get { return _IPDirectP2BannerPageEachDocJobEnabled; }
            set { _Changed = _Changed || !Equals(value, _IPDirectP2BannerPageEachDocJobEnabled); _IPDirectP2BannerPageEachDocJobEnabled = value; }
        }
        // IPDirectP2BannerPageEachDocJobValue: the stored field is object; the property is typed as the web\'s PrintCtrl uses it; unset reads as -1.
        public virtual TRiState1 IPDirectP2BannerPageEachDocJobValue
        {
            get { return (TRiState1)Convert.ToInt32(_IPDirectP2BannerPageEachDocJobValue ?? -1); }
            set { _Changed = _Changed || !Equals(value, _IPDirectP2BannerPageEachDocJobValue); _IPDirectP2BannerPageEachDocJobValue = value; }
        }
        public virtual bool IPDirectP2BannerPageJobContainPJLEnabled
        {
            get { return _IPDirectP2BannerPageJobContainPJLEnabled; }
            set { _Changed = _Changed || !Equals(value, _IPDirectP2BannerPageJobContainPJLEnabled); _IPDirectP2BannerPageJobContainPJLEnabled = value; }
        }
        // IPDirectP2BannerPageJobContainPJLValue: the stored field is object; the property is typed as the web\'s PrintCtrl uses it; unset reads as -1.
        public virtual TRiState1 IPDirectP2BannerPageJobContainPJLValue
        {
            get { return (TRiState1)Convert.ToInt32(_IPDirectP2BannerPageJobContainPJLValue ?? -1); }
            set { _Changed = _Changed || !Equals(value, _IPDirectP2BannerPageJobContainPJLValue); _IPDirectP2BannerPageJobContainPJLValue = value; }
        }
        public virtual bool IPDirectP3BannerPageEnabled
        {
            get { return _IPDirectP3BannerPageEnabled; }
            set { _Changed = _Changed || !Equals(value, _IPDirectP3BannerPageEnabled); _IPDirectP3BannerPageEnabled = value; }
        }
        // IPDirectP3BannerPageValue: the stored field is object; the property is typed as the web\'s PrintCtrl uses it; unset reads as -1.
        public virtual Port9100BannerPage IPDirectP3BannerPageValue
        {
            get { return (Port9100BannerPage)Convert.ToInt32(_IPDirectP3BannerPageValue ?? -1); }
            set { _Changed = _Changed || !Equals(value, _IPDirectP3BannerPageValue); _IPDirectP3BannerPageValue = value; }
        }
        public virtual bool IPDirectP3BannerPageEachDocJobEnabled
        {
            get { return _IPDirectP3BannerPageEachDocJobEnabled; }
            set { _Changed = _Changed || !Equals(value, _IPDirectP3BannerPageEachDocJobEnabled); _IPDirectP3BannerPageEachDocJobEnabled = value; }
        }
        // IPDirectP3BannerPageEachDocJobValue: the stored field is object; the property is typed as the web\'s PrintCtrl uses it; unset reads as -1.
        public virtual TRiState1 IPDirectP3BannerPageEachDocJobValue
        {
            get { return (TRiState1)Convert.ToInt32(_IPDirectP3BannerPageEachDocJobValue ?? -1); }
            set { _Changed = _Changed || !Equals(value, _IPDirectP3BannerPageEachDocJobValue); _IPDirectP3BannerPageEachDocJobValue = value; }
        }
        public virtual bool IPDirectP3BannerPageJobContainPJLEnabled
        {
            get { return _IPDirectP3BannerPageJobContainPJLEnabled; }
            set { _Changed = _Changed || !Equals(value, _IPDirectP3BannerPageJobContainPJLEnabled); _IPDirectP3BannerPageJobContainPJLEnabled = value; }
        }
        // IPDirectP3BannerPageJobContainPJLValue: the stored field is object; the property is typed as the web\'s PrintCtrl uses it; unset reads as -1.
        public virtual TRiState1 IPDirectP3BannerPageJobContainPJLValue
        {
            get { return (TRiState1)Convert.ToInt32(_IPDirectP3BannerPageJobContainPJLValue ?? -1); }
            set { _Changed = _Changed || !Equals(value, _IPDirectP3BannerPageJobContainPJLValue); _IPDirectP3BannerPageJobContainPJLValue = value; }
        }
    }
}
