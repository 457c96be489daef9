using System.Collections;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Lists of device IDs and discovery information sorted by printer type.
    /// </summary>
    public class CollectStatusDataLists
    {
        /// <summary>
        /// aListID and aListInfo are left null; the other lists start empty so callers can add
        /// without checks.
        /// </summary>
        public ArrayList aListID;
        public ArrayList aListInfo;
        public ArrayList aListIDSupported = new ArrayList();
        public ArrayList aListInfoSupported = new ArrayList();
        public ArrayList aListIDLocalPrinter = new ArrayList();
        public ArrayList aListIDUnsupported = new ArrayList();
        public ArrayList aListInfoUnsupported = new ArrayList();
    }
}
