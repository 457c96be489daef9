using System;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade over printer group membership and domain-group links, delegating to the
    /// implementation chosen in the constructor.
    /// </summary>
    public class printerGroup : BaseDB, IprinterGroup
    {
        private IprinterGroup devDB;
        public printerGroup(string Dsn) : base(Dsn)
        {
            // Both implementation types must implement IprinterGroup, otherwise devDB is null and
            // every call fails.
            devDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.printerGroup), typeof(Obrefen.CWW.CWWLib.SqlCe.printerGroup)) as IprinterGroup;
           
        }

        /// <summary>
        /// Printer IDs come as strings already split by the caller; parsing them is left to the
        /// implementation.
        /// </summary>
        public bool AllPrintersAreStaticGroupMembers(int iGroupID, string[] strSplitPrinterIDList)
        {
            return devDB.AllPrintersAreStaticGroupMembers(iGroupID, strSplitPrinterIDList);
        }
        public bool printerExistsInGroup(int iGroupID, int iPrinterID)
        {
            return (devDB.printerExistsInGroup(iGroupID, iPrinterID));
        }

        //Methods added to be able to connect a Printer Group to a Domain Group
        public void AssignDomainGroup(System.Guid DomainGroupID, int PrinterGroupID)
        {
            devDB.AssignDomainGroup(DomainGroupID, PrinterGroupID);
        }

        /// <summary>
        /// Takes only the printer group, so it drops whatever domain group link that group has.
        /// </summary>
        public void UnassignDomainGroup(int PrinterGroupID)
        {
            devDB.UnassignDomainGroup(PrinterGroupID);
        }

        public System.Collections.ArrayList GetAssignedDomainGroupIDs(int groupID)
        {
            return devDB.GetAssignedDomainGroupIDs(groupID);
        }
    }
}
