using System;
using System.Data.SqlServerCe;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using Xunit;

namespace Obrefen.CWW.DiscoveryDb.Services.Tests
{
    public class ServiceJobTests
    {
        private static Model ModelWithCapability()
        {
            Model model = new Model();
            model.SysObjectID = "1.3.6.1.4.1.253.8.62.1.11";
            model.Description = "Phaser 6180";
            ModelCapabilityXref xref = new ModelCapabilityXref();
            model.ModelCapabilityXrefCollection.Add(xref);
            return model;
        }

        /// <summary>
        /// Job: the service's deep save and deep load run through the provider the configuration
        /// names (SQL Server Compact, on the database file configured); the transaction they begin
        /// reaches that database, which the engine stand-in cannot open here.
        /// </summary>
        [Fact]
        public void DeepSaveAndLoadGoThroughTheConfiguredProvider()
        {
            Assert.Equal("Obrefen.CWW.DiscoveryDb.Data.SqlCeClient.SqlNetTiersProvider", ConnectionScope.Current.DataProvider.GetType().FullName);
            Assert.Equal("Obrefen.CWW.DiscoveryDb.Data.SqlCeClient.SqlModelProvider", ConnectionScope.Current.DataProvider.ModelProvider.GetType().FullName);

            ModelService service = new ModelService();
            SqlCeException saveError = Assert.Throws<SqlCeException>(() => service.DeepSave(ModelWithCapability()));
            Assert.Equal(25039, saveError.NativeError);
            Assert.Contains("discovery.sdf", saveError.Message);

            TList<Model> models = new TList<Model>();
            models.Add(ModelWithCapability());
            SqlCeException loadError = Assert.Throws<SqlCeException>(() => service.DeepLoad(models, true, DeepLoadType.IncludeChildren, typeof(TList<ModelCapabilityXref>)));
            Assert.Contains("discovery.sdf", loadError.Message);
            Assert.False(ConnectionScope.Current.HasTransaction);
        }

        [Fact]
        public void AnInvalidEntityIsRefusedBeforeTheDatabase()
        {
            Model model = ModelWithCapability();
            model.SysObjectID = null;

            EntityNotValidException error = Assert.Throws<EntityNotValidException>(() => new ModelService().Insert(model));
            Assert.Equal("Insert", error.Method);
            Assert.Contains("SysObjectID cannot be null.", error.Message);
        }
    }
}
