// Members of the generated base DiskOverwriteBase that DiskOverwrite uses beyond what its interface declares
// (settings added to the device after the interface was generated), in the same generated form.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    public partial class DiskOverwriteBase
    {
        protected bool _JobFileSystemPWIsConfigured;
        protected bool _JobFileSystemPWIsValid;
    }
}
