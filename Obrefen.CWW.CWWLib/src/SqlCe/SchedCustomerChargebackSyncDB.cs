using System;
using System.Data.SqlServerCe;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Chargeback sync storage for this edition. Every member throws a plain Exception, including
    /// the transaction methods, so none of them can be called as part of a sync sequence.
    /// </summary>
    class SchedCustomerChargebackSyncDB : BaseDB, ISchedCustomerChargebackSyncDB
    {
        public SchedCustomerChargebackSyncDB(string Dsn) : base(Dsn)
        {
        }

        public Stream GetXsltTransform()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Purge()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Load(string xml)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void BeginTransaction()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void CommitTransaction()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void RollbackTransaction()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
