using System.IO;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Purge and Load are meant to run between BeginTransaction and CommitTransaction, so that a
    /// failed load can be rolled back instead of leaving the data purged.
    /// </summary>
    internal interface ISchedCustomerChargebackSyncDB
    {
        Stream GetXsltTransform();

        bool Purge();

        bool Load(string xml);

        void BeginTransaction();

        void CommitTransaction();

        void RollbackTransaction();
    }
}
