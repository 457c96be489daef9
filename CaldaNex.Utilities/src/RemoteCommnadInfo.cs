using System.Data.Common;

namespace CaldaNex.Utilities
{
    /// <summary>
    /// Holds a device id together with its returned status.
    /// </summary>
    public struct RemoteCommnadInfo
    {
        public int deviceID;
        public int returnStatus;
    }

}
