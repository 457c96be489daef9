namespace Obrefen.CWW.CWWLib
{
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Data-access contract for the ordered firmware hops within a multi-hop upgrade task.
    /// </summary>
    internal interface IPrinterUpgradeMultiHopDB
    {
        List<int> getMultihopIdsByTaskId(int taskId);
        /// <summary>
        /// Each hop is identified by its hop ID together with its task ID; the hop ID alone is not
        /// used to look it up.
        /// </summary>
        int getVersionTypeById(int hopId, int taskId);
        int getConditionById(int hopId, int taskId);
        string getFirmwareVersionToCheck(int hopId, int taskId);
        int getFileIdById(int hopId, int taskId);
        DataTable getHop(int taskId);
        int getTotalHops(int taskId);
    }
}
