// Members of the generated base ScanToEmailBase that ScanToEmail uses beyond what its interface declares
// (settings added to the device after the interface was generated), in the same generated form.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    public partial class ScanToEmailBase
    {
        protected bool _EmailSigningAlgorithmEnabled;
        protected bool _EmailSigningDefaultEnabled;
        protected bool _EmailSigningEnabled;
        protected bool _UseDefaultFrmAddrEnabled;
    }
}
