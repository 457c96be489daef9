// Members of the generated base AuthenticationBase that Authentication uses beyond what its interface declares
// (settings added to the device after the interface was generated), in the same generated form.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Xml;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    public partial class AuthenticationBase
    {
        protected bool _AlertWalkupUserCardReaderEnabled;
        protected int _AlertWalkupUserCardReaderValue;
        protected bool _AlternateAuthEnabled;
        protected int _AlternateAuthValue;
        protected bool _AutoPopulateIdPLoginEnabled;
        protected int _AutoPopulateIdPLoginValue;
        protected bool _ProximityCardLDAPAttributeEnabled;
        protected object _ProximityCardLDAPAttributeValue;
        protected bool _ProximityCardServerAuthEnabled;
        protected bool _ProximityCardServerAuthValue;
    }
}
