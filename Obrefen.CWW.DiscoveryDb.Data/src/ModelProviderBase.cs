#region Using Directives

using System;
using System.Collections.Generic;


using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Obrefen.CWW.Discovery;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="ModelProviderBaseCore"/> implementation.
	/// It exposes custom methods
	///</summary>
	public abstract class ModelProviderBase : ModelProviderBaseCore
	{
	
		#region Custom Methods

		/// <summary>
		/// Hides the base Fill so rows read through this type come back with SysObjectID and
		/// Description decrypted. The base Fill returns them as stored.
		/// </summary>
		public static TList<Model> Fill(IDataReader reader, TList<Model> rows, int start, int pageLength)
		{

			// The base fill applies start/pageLength and entity tracking. Decryption runs only on
			// the rows it added or located.
			TList<Model> _rows = ModelProviderBaseCore.Fill(reader, rows, start, pageLength); 
			_rows.ForEach(new Action<Model>(DecryptModel));
			return _rows;

		}

        
        /// <summary>
        /// Passing a null transaction manager lets the saving overload run without an explicit
        /// transaction.
        /// </summary>
        public override Model Save(Model entity)
        {
            return Save(null, entity);
        }

        /// <summary>
        /// Order matters: encrypt, persist, then decrypt. Reversing it would store plaintext, and
        /// skipping the last step would leave ciphertext in the caller's entity.
        /// </summary>
        public override Model Save(TransactionManager mgr, Model entity)
        {
            EntityState stateBeforeSave = entity.EntityState;
            EncryptModel(entity);
            base.Save(mgr, entity);
            // Decryption follows the state the entity had before base.Save, which accepts the
            // changes: exactly the values EncryptModel encrypted are decrypted again.
            DecryptModelIfChanged(entity, stateBeforeSave);
            return entity;
        }

        /// <summary>
        /// Unchanged entities are skipped, so values that were already accepted are not encrypted a
        /// second time.
        /// </summary>
        private static void EncryptModel(Model m)
        {
            if (m.EntityState != EntityState.Unchanged)
            {
                // Events are suppressed so the two assignments do not raise property-change
                // notifications for the swap to ciphertext.
                m.SuppressEntityEvents = true;

                m.SysObjectID = Crypt.encryptString(m.SysObjectID);
                m.Description = Crypt.encryptString(m.Description);

                m.SuppressEntityEvents = false;
            }
        }

        private static void DecryptModelIfChanged(Model m, EntityState stateBeforeSave)
        {
            if (stateBeforeSave != EntityState.Unchanged)
            {
                DecryptModel(m);
            }
        }

        /// <summary>
        /// AcceptChanges marks the decrypted values as the baseline. Without it the entity would
        /// look modified after every load, and the next Save would encrypt and write it again.
        /// </summary>
        private static void DecryptModel(Model m)
        {
            m.SuppressEntityEvents = true;

            m.SysObjectID = Crypt.decryptString(m.SysObjectID);
            m.Description = Crypt.decryptString(m.Description);

            m.AcceptChanges();
            m.SuppressEntityEvents = false;
        }

        /// <summary>
        ///  Inserts a collection of Model objects with identity
		///  using multiple INSERT INTO SQL statements.
        ///  <br />
        ///  All tables mapped with nettiers code generation 
        ///  can be managed with the NetTiers Pro version.
        ///  <br />
        ///  Learn more on http://www.nettiers.com
        ///</summary>
        ///<param name="dataProvider">A valid IDbProvider object</param>
        ///<param name="transactionManager">A valid TransactionManager object</param>
        ///<param name="entityList">Modelt List to insert</param>
        public virtual void InsertWithIdentityData(NetTiersProvider dataProvider, TransactionManager transactionManager, TList<Model> entityList)
        {
        }
		
		
		#endregion
    }
}
