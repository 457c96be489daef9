// Members of the generated base AuthenticationBase that Authentication's callers use and the generated files lacked (fields the derived
// class sets, and the change-tracking properties over them), in the same generated form; types from how the callers
// read and write them.
using System;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    public partial class AuthenticationBase
    {
        public virtual bool AutoPopulateIdPLoginEnabled
        {
            get { return _AutoPopulateIdPLoginEnabled; }
            set { _Changed = _Changed || !Equals(value, _AutoPopulateIdPLoginEnabled); _AutoPopulateIdPLoginEnabled = value; }
        }
        public virtual int AutoPopulateIdPLoginValue
        {
            get { return _AutoPopulateIdPLoginValue; }
            set { _Changed = _Changed || !Equals(value, _AutoPopulateIdPLoginValue); _AutoPopulateIdPLoginValue = value; }
        }
        public virtual bool AlertWalkupUserCardReaderEnabled
        {
            get { return _AlertWalkupUserCardReaderEnabled; }
            set { _Changed = _Changed || !Equals(value, _AlertWalkupUserCardReaderEnabled); _AlertWalkupUserCardReaderEnabled = value; }
        }
        public virtual int AlertWalkupUserCardReaderValue
        {
            get { return _AlertWalkupUserCardReaderValue; }
            set { _Changed = _Changed || !Equals(value, _AlertWalkupUserCardReaderValue); _AlertWalkupUserCardReaderValue = value; }
        }
        public virtual bool ProximityCardServerAuthEnabled
        {
            get { return _ProximityCardServerAuthEnabled; }
            set { _Changed = _Changed || !Equals(value, _ProximityCardServerAuthEnabled); _ProximityCardServerAuthEnabled = value; }
        }
        public virtual bool ProximityCardServerAuthValue
        {
            get { return _ProximityCardServerAuthValue; }
            set { _Changed = _Changed || !Equals(value, _ProximityCardServerAuthValue); _ProximityCardServerAuthValue = value; }
        }
        public virtual bool ProximityCardLDAPAttributeEnabled
        {
            get { return _ProximityCardLDAPAttributeEnabled; }
            set { _Changed = _Changed || !Equals(value, _ProximityCardLDAPAttributeEnabled); _ProximityCardLDAPAttributeEnabled = value; }
        }
        // ProximityCardLDAPAttributeValue: the stored field is object; the property is typed from how callers use it.
        public virtual string ProximityCardLDAPAttributeValue
        {
            get { return (string)_ProximityCardLDAPAttributeValue; }
            set { _Changed = _Changed || !Equals(value, _ProximityCardLDAPAttributeValue); _ProximityCardLDAPAttributeValue = value; }
        }
        public virtual bool AlternateAuthEnabled
        {
            get { return _AlternateAuthEnabled; }
            set { _Changed = _Changed || !Equals(value, _AlternateAuthEnabled); _AlternateAuthEnabled = value; }
        }
        public virtual int AlternateAuthValue
        {
            get { return _AlternateAuthValue; }
            set { _Changed = _Changed || !Equals(value, _AlternateAuthValue); _AlternateAuthValue = value; }
        }
    }
}
