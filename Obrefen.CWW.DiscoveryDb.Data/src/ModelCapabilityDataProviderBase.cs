using System;
using System.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.Discovery;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// Represents the base data component.
	/// This class represents a component that is used to add, update, delete, and retrieve rows in the data store for a persistent object
	/// of type <see cref="ModelCapabilityData"/>.
	/// </summary>
	/// <remarks>
	/// This class is thread-safe because it is stateless.
	/// </remarks>
	public abstract class ModelCapabilityDataProviderBase : ModelCapabilityDataProviderBaseCore
	{
		#region Helper Functions
		/// <summary>
		/// Fills a TList&lt;ModelCapabilityData&gt; From a DataReader
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> object.</param>
		/// <param name="rows">The results.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns><see cref="TList&lt;ModelCapabilityData&gt;"/> instance.</returns>
		public static TList<ModelCapabilityData> Fill(IDataReader reader, TList<ModelCapabilityData> rows, int start, int pageLength)
		{
			// The base fill returns Value as stored, encrypted; each row is decrypted before
			// callers see it.
			TList<ModelCapabilityData> retList = ModelCapabilityDataProviderBaseCore.Fill(reader, rows, start, pageLength);
			retList.ForEach(DecryptValue);

			return retList;
		}

		#endregion
		#region Override Save methods

		public override Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityData Save(Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityData entity)
		{
			return Save(null, entity);
		}

		public override bool Insert(TransactionManager mgr, ModelCapabilityData entity)
		{
			// Value is encrypted in place for the insert and decrypted afterwards, so the caller's
			// entity ends with plaintext again.
			EncryptValue(entity);
			TList<ModelCapabilityData> rows = new TList<ModelCapabilityData>();
			rows.Add(entity);
			int returnValue = base.Insert(mgr, rows);
			// DecryptValue also calls AcceptChanges, so after the insert the entity reads as
			// Unchanged.
			DecryptValue(entity);

			return Convert.ToBoolean(returnValue);
		}

		public override ModelCapabilityData Save(TransactionManager mgr, ModelCapabilityData entity)
		{
			// Unchanged entities skip both the save and the encryption round trip.
			if (entity.EntityState != EntityState.Unchanged)
			{
				EncryptValue(entity);
				base.Save(mgr, entity);
				DecryptValue(entity);
			}

			return entity;
		}

		private static void EncryptValue(ModelCapabilityData v)
		{
			v.SuppressEntityEvents = true;
			// Events are suppressed so swapping in ciphertext does not raise entity events.
			v.Value = Crypt.encryptString(v.Value);
			v.SuppressEntityEvents = false;			
		}

		private static void DecryptValue(ModelCapabilityData v)
		{
			v.SuppressEntityEvents = true;			
			v.Value = Crypt.decryptString(v.Value);
			// AcceptChanges keeps the decrypted plaintext from counting as a pending change.
			v.AcceptChanges();
			v.SuppressEntityEvents = false;
		}

		#endregion
		
		#region Helpers

		/// <summary>
		/// Hook for inserting a collection of <see cref="ModelCapabilityData"/> objects with identity primary keys; the base implementation does nothing.
		///</summary>
		/// <param name="dataProvider"><see cref="NetTiersProvider"/> instance.</param>
		/// <param name="transactionManager"><see cref="TransactionManager"/> instance.</param>
		/// <param name="entityList">Collection of <see cref="ModelCapabilityData"/>.</param>
		public virtual void InsertWithIdentityData(NetTiersProvider dataProvider, TransactionManager transactionManager, TList<ModelCapabilityData> entityList)
		{
		}

		#endregion
	} // End Class
} // End namespace
