using System;

namespace Obrefen.Installer.Platform.Parameters
{
    /// <summary>
    /// Serializable so it can be sent by binary serialization, whose format depends on the field
    /// names.
    /// </summary>
    [Serializable]
    public class SharedMemoryObjects
    {
        public string ProductName { get; set; }
        public Version ProductVerion { get; set; }
        public bool Is64Bit { get; set; }
        public DateTime DateTimeNow  { get; set; }
    }
}
