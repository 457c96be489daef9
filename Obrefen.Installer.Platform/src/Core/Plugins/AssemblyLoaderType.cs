using System;

namespace Obrefen.Installer.Platform.Core.Plugins
{
    /// <summary>
    /// Derives from MarshalByRefObject, so when it is returned from another domain its fields are
    /// read through the proxy.
    /// </summary>
    [Serializable]
    public class AssemblyLoaderType : MarshalByRefObject
    {
        public String AssemblyFullName;
        public String TypeFullName;
    }
}
