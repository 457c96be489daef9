using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.DiscoveryDb.Data
{
	/// <summary>
	/// One database transaction over ADO.NET: BeginTransaction opens a connection and starts the
	/// transaction, Commit and Rollback end it and close the connection. The providers run their
	/// commands on <see cref="TransactionObject"/> while the transaction is open.
	/// </summary>
	public class TransactionManager : IDisposable
	{
		private readonly string connectionString;
		private readonly string providerInvariantName;
		private Database database;
		private DbConnection connection;
		private DbTransaction transaction;

		public TransactionManager(string connectionString)
			: this(connectionString, "System.Data.SqlClient")
		{
		}

		public TransactionManager(string connectionString, string providerInvariantName)
		{
			if (string.IsNullOrEmpty(connectionString))
				throw new ArgumentException("The connection string is empty.", "connectionString");
			this.connectionString = connectionString;
			this.providerInvariantName = string.IsNullOrEmpty(providerInvariantName) ? "System.Data.SqlClient" : providerInvariantName;
		}

		/// <summary>A transaction over a database the caller made (for a provider not registered by name).</summary>
		protected TransactionManager(string connectionString, Database database)
		{
			if (string.IsNullOrEmpty(connectionString))
				throw new ArgumentException("The connection string is empty.", "connectionString");
			if (database == null)
				throw new ArgumentNullException("database");
			this.connectionString = connectionString;
			this.database = database;
		}

		public string ConnectionString
		{
			get { return connectionString; }
		}

		/// <summary>The database the transaction runs against, for the provider named at construction.</summary>
		public Database Database
		{
			get
			{
				if (database == null)
					database = new GenericDatabase(connectionString, DbProviderFactories.GetFactory(providerInvariantName));
				return database;
			}
		}

		/// <summary>The open transaction, or null.</summary>
		public DbTransaction TransactionObject
		{
			get { return transaction; }
		}

		/// <summary>True between BeginTransaction and Commit or Rollback.</summary>
		public bool IsOpen
		{
			get { return transaction != null; }
		}

		public void BeginTransaction()
		{
			BeginTransaction(IsolationLevel.ReadCommitted);
		}

		public void BeginTransaction(IsolationLevel isolationLevel)
		{
			if (IsOpen)
				throw new InvalidOperationException("A transaction is already open.");
			connection = Database.CreateConnection();
			try
			{
				connection.Open();
				transaction = connection.BeginTransaction(isolationLevel);
			}
			catch
			{
				CloseConnection();
				throw;
			}
		}

		public void Commit()
		{
			if (!IsOpen)
				throw new InvalidOperationException("No transaction is open.");
			try
			{
				transaction.Commit();
			}
			finally
			{
				CloseConnection();
			}
		}

		public void Rollback()
		{
			if (!IsOpen)
				throw new InvalidOperationException("No transaction is open.");
			try
			{
				transaction.Rollback();
			}
			finally
			{
				CloseConnection();
			}
		}

		private void CloseConnection()
		{
			if (transaction != null)
			{
				transaction.Dispose();
				transaction = null;
			}
			if (connection != null)
			{
				connection.Dispose();
				connection = null;
			}
		}

		/// <summary>Rolls back a transaction still open.</summary>
		public void Dispose()
		{
			if (IsOpen)
				Rollback();
		}
	}
}
