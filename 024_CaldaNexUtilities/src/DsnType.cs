using System.Data.Common;
using CaldaNex.Security;

namespace CaldaNex.Utilities
{
    /// <summary>
    /// DSN type
    /// </summary>
    public enum DsnType { invalid = -1, access = 0, sql = 1 }
}
