using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The ADUserTemp staging table of domain group users (DomainGroupsDB), which DomainGroups
    /// fills for the quota cycle and reads back per customer group.
    /// </summary>
    public interface IDomainGroupsDB
    {
        void TempTableCreate();
        void TempTableInsert(string user, int id);
        void TempTableInsert(IList<string> list, int id);
        IList<string> GetAssignedDomainGroupUserNamesNew(int customerDroupID);
    }
}
