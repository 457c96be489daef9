using System;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// The data provider and the transaction the services of this thread work with. The provider
    /// is the DataRepository's default one unless set; a transaction begun through
    /// <see cref="CreateTransaction"/> is shared by the service calls until it is committed or
    /// rolled back.
    /// </summary>
    public sealed class ConnectionScope : IDisposable
    {
        [ThreadStatic]
        private static ConnectionScope current;

        private NetTiersProvider dataProvider;
        private TransactionManager transactionManager;

        /// <summary>The scope of the calling thread, made on first use.</summary>
        public static ConnectionScope Current
        {
            get
            {
                if (current == null)
                    current = new ConnectionScope();
                return current;
            }
        }

        /// <summary>The provider the services use.</summary>
        public NetTiersProvider DataProvider
        {
            get { return dataProvider ?? DataRepository.Provider; }
            set { dataProvider = value; }
        }

        /// <summary>The transaction shared by this thread's service calls, if any.</summary>
        public TransactionManager TransactionManager
        {
            get { return transactionManager; }
            set { transactionManager = value; }
        }

        /// <summary>True while a shared transaction is open.</summary>
        public bool HasTransaction
        {
            get { return transactionManager != null && transactionManager.IsOpen; }
        }

        /// <summary>The shared transaction when one is open; otherwise a new one, begun.</summary>
        public static TransactionManager ValidateOrCreateTransaction()
        {
            return ValidateOrCreateTransaction(false);
        }

        /// <summary>
        /// The shared transaction when one is open; otherwise, unless
        /// <paramref name="noTranByDefault"/>, a new transaction for this call, begun (the caller
        /// commits it); with <paramref name="noTranByDefault"/> and no shared transaction, null.
        /// </summary>
        public static TransactionManager ValidateOrCreateTransaction(bool noTranByDefault)
        {
            if (Current.HasTransaction)
                return Current.TransactionManager;
            if (noTranByDefault)
                return null;
            TransactionManager tm = Current.DataProvider.CreateTransaction();
            tm.BeginTransaction();
            return tm;
        }

        /// <summary>Begins a transaction shared by the following service calls of this thread.</summary>
        public static TransactionManager CreateTransaction()
        {
            if (!Current.HasTransaction)
            {
                TransactionManager tm = Current.DataProvider.CreateTransaction();
                tm.BeginTransaction();
                Current.TransactionManager = tm;
            }
            return Current.TransactionManager;
        }

        /// <summary>Rolls back a shared transaction still open and forgets this thread's scope.</summary>
        public void Dispose()
        {
            if (HasTransaction)
                transactionManager.Rollback();
            transactionManager = null;
            if (current == this)
                current = null;
        }
    }
}
