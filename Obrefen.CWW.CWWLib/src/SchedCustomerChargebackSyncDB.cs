using System.IO;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Cost Center Billing related database access class
	/// </summary>
	public class SchedCustomerChargebackSyncDB : BaseDB, ISchedCustomerChargebackSyncDB
	{
        /// <summary>
        /// Transactions run through this single provider instance, so Begin, Load, Purge and Commit
        /// must all use the same object.
        /// </summary>
        private ISchedCustomerChargebackSyncDB schedCustomerChargebackSyncDB;

        public SchedCustomerChargebackSyncDB(string dsn)
            :base(dsn)
        {
            schedCustomerChargebackSyncDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.SchedCustomerChargebackSyncDB),
                          typeof(Obrefen.CWW.CWWLib.SqlCe.SchedCustomerChargebackSyncDB),
                          null) as ISchedCustomerChargebackSyncDB;
        }

        /// <summary>
        /// The caller owns the returned stream and must dispose it.
        /// </summary>
        public Stream GetXsltTransform()
        {
            return schedCustomerChargebackSyncDB.GetXsltTransform();
        }

        /// <summary>
        /// Purge and Load return success flags; check them and roll back on false inside a
        /// transaction.
        /// </summary>
        public bool Purge()
        {
            return schedCustomerChargebackSyncDB.Purge();
        }

        public bool Load(string xml)
        {
            return schedCustomerChargebackSyncDB.Load(xml);
        }

        /// <summary>
        /// Pair every BeginTransaction with exactly one CommitTransaction or RollbackTransaction.
        /// </summary>
        public void BeginTransaction()
        {
            schedCustomerChargebackSyncDB.BeginTransaction();
        }

        public void CommitTransaction()
        {
            schedCustomerChargebackSyncDB.CommitTransaction();
        }

        public void RollbackTransaction()
        {
            schedCustomerChargebackSyncDB.RollbackTransaction();
        }
    }
}
