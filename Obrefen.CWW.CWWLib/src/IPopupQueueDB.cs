using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Queued messages carry an icon flag and a balloon action code as ints.
    /// </summary>
    internal interface IPopupQueueDB
    {
        void DeleteAll();

        IDataReader GetAll();

        void QueueMessage(string Title, string Message, int IconFlag, int BaloonAction);

        /// <summary>
        /// Deletes queued messages by the given IP address.
        /// </summary>
        void Delete(string ipAddress);

        void DeleteSpecific(string title);

        /// <summary>
        /// A read-only count of the messages currently queued.
        /// </summary>
        int MessageCount { get; }
    }
}
