namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data access contract for configuration set task detail rows.
    /// </summary>
    internal interface IConfigSetTasksDetailDB
    {
        /// <summary>
        /// Deletes the detail rows of the given task.
        /// </summary>
        void Delete(int configSetsTaskID);
    }
}
