using System;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using Xunit;

namespace Obrefen.CWW.DiscoveryDb.Data.Tests
{
    public class ModelSaveTests
    {
        /// <summary>A store that accepts an insert as the providers do: the entity ends Unchanged.</summary>
        private class AcceptingModelProvider : ModelProviderBase
        {
            public override bool Insert(TransactionManager transactionManager, Model entity) { entity.AcceptChanges(); return true; }
            public override bool Update(TransactionManager transactionManager, Model entity) { entity.AcceptChanges(); return true; }
            public override bool Delete(TransactionManager transactionManager, ModelKey key) { throw new NotSupportedException(); }
            public override bool Delete(TransactionManager transactionManager, int modelID) { throw new NotSupportedException(); }
            public override void BulkInsert(TransactionManager transactionManager, TList<Model> entities) { throw new NotSupportedException(); }
            public override Model Get(TransactionManager transactionManager, ModelKey key, int start, int pageLength) { throw new NotSupportedException(); }
            public override Model GetByModelID(TransactionManager transactionManager, int modelID, int start, int pageLength, out int count) { throw new NotSupportedException(); }
            public override Model GetBySysObjectID(TransactionManager transactionManager, string sysObjectID, int start, int pageLength, out int count) { throw new NotSupportedException(); }
            public override TList<Model> GetByModelCapabilityDataXferIDFromModelCapabilityXref(TransactionManager transactionManager, int modelCapabilityDataXferID, int start, int pageLength, out int count) { throw new NotSupportedException(); }
            public override TList<Model> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count) { throw new NotSupportedException(); }
            public override TList<Model> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count) { throw new NotSupportedException(); }
            public override TList<Model> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count) { throw new NotSupportedException(); }
            public override TList<Model> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count) { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Job: a new model is saved; it is stored encrypted and the caller's entity is left with
        /// its plain values, so a later edit and save does not encrypt them twice.
        /// </summary>
        [Fact]
        public void SavedModelKeepsItsPlainValues()
        {
            Model model = Model.CreateModel("1.3.6.1.4.1.253.8.62.1", "Office printer");

            new AcceptingModelProvider().Save(model);

            Assert.Equal("1.3.6.1.4.1.253.8.62.1", model.SysObjectID);
            Assert.Equal("Office printer", model.Description);
        }
    }
}
