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

        /// <summary>Whether the device reports its file system password as set (HPPWJobOverwriteService.IsPWSet, read by DiskOverwrite).</summary>
        public virtual bool JobFileSystemPWIsConfigured
        {
            get { return _JobFileSystemPWIsConfigured; }
        }

        /// <summary>
        /// Whether the file system password the immediate disk overwrite needs is set on the device: the device
        /// keeps one file system password, the one JobFileSystemPWIsConfigured reports.
        /// </summary>
        public virtual bool FileSystemPWIsConfigured
        {
            get { return _JobFileSystemPWIsConfigured; }
        }
    }
}
