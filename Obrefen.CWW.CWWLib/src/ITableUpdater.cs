using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Edits rows of a loaded table and then writes them back.
    /// </summary>
    internal interface ITableUpdater
    {
        DataRow Row(int rowID);

        /// <summary>
        /// keyName picks the key column used when writing back.
        /// </summary>
        void Update(string keyName);

        void Update();
    }
}
