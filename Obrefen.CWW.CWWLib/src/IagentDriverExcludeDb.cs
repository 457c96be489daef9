using System.Collections.Specialized;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Driver names excluded from agent handling.
    /// </summary>
    internal interface IagentDriverExcludeDB
    {
        StringCollection getExcludedDrivers();

        /// <summary>
        /// Replaces the whole stored list rather than adding to it.
        /// </summary>
        void setExcludedDrivers(StringCollection drivers);
    }
}
