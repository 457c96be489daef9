using System.Data.Common;

namespace CaldaNex.Utilities
{
    /// <summary>
    /// DSN type
    /// </summary>
    public enum DsnType { invalid = -1, access = 0, sql = 1 }
}
