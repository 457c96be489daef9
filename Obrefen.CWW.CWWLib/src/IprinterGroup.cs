using System;
using System.Collections;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Printer group membership and domain group assignments.
    /// </summary>
    internal interface IprinterGroup
    {
        /// <summary>
        /// Printer IDs arrive as strings already split from a list.
        /// </summary>
        bool AllPrintersAreStaticGroupMembers(int iGroupID, string[] strSplitPrinterIDList);

        bool printerExistsInGroup(int iGroupID, int iPrinterID);

        /// <summary>
        /// Make a domain group assignment.
        /// </summary>
        void AssignDomainGroup(Guid DomainGroupID, int PrinterGroupID);

        /// <summary>
        /// Remove all domain group assignments.
        /// </summary>
        void UnassignDomainGroup(int PrinterGroupID);

        /// <summary>
        /// Retrieve all domain group assignments.
        /// </summary>
        ArrayList GetAssignedDomainGroupIDs(int groupID);
    }
}
