using System;
using System.Data;
using System.Linq;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using Xunit;

namespace Obrefen.CWW.DiscoveryDb.Data.Tests
{
    public class EntityListJobTests
    {
        private static IDataReader PortTypeRows()
        {
            DataTable table = new DataTable("PortTypeEnum");
            table.Columns.Add("PortTypeID", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(1, "TCP");
            table.Rows.Add(2, "UDP");
            table.Rows.Add(3, "TCP6");
            table.Rows.Add(4, "UDP6");
            return table.CreateDataReader();
        }

        /// <summary>
        /// Job: rows read by the configured provider's base are loaded into a list (tracked by
        /// key), filtered and sorted through the list, and the same search is put as a
        /// parameterized filter for the provider.
        /// </summary>
        [Fact]
        public void RowsAreLoadedFilteredSortedAndSearched()
        {
            Assert.Equal("Obrefen.CWW.DiscoveryDb.Data.SqlCeClient.SqlNetTiersProvider", DataRepository.Provider.GetType().FullName);

            TList<PortTypeEnum> list = PortTypeEnumProviderBaseCore.Fill(PortTypeRows(), new TList<PortTypeEnum>(), 1, 3);

            Assert.Equal(new[] { 2, 3, 4 }, list.Select(p => p.PortTypeID).ToArray());
            Assert.All(list, p => Assert.Equal(EntityState.Unchanged, p.EntityState));

            list.Filter = "Name LIKE 'UDP*'";
            list.Sort("PortTypeID DESC");
            Assert.Equal(new[] { "UDP6", "UDP" }, list.Select(p => p.Name).ToArray());

            // Read again with tracking on, the same rows come back as the same objects.
            TList<PortTypeEnum> again = PortTypeEnumProviderBaseCore.Fill(PortTypeRows(), new TList<PortTypeEnum>(), 1, 1);
            Assert.Same(list.Single(p => p.PortTypeID == 2), again[0]);

            PortTypeEnumParameterBuilder builder = new PortTypeEnumParameterBuilder();
            builder.AppendEquals(PortTypeEnumColumn.Name, "UDP6");
            SqlFilterParameterCollection parameters = builder.GetParameters();
            Assert.Equal("[Name] = @Name", parameters.FilterExpression);
            Assert.Equal("UDP6", parameters.Single().GetValue());
        }

        /// <summary>
        /// Job: a model-capability link marked for deletion is read again under the default
        /// DiscardChanges policy; the tracked instance keeps its pending delete.
        /// </summary>
        [Fact]
        public void RereadKeepsAPendingDeleteOfAModelCapabilityLink()
        {
            DataTable table = new DataTable("ModelCapabilityXref");
            table.Columns.Add("ModelID", typeof(int));
            table.Columns.Add("ModelCapabilityDataXferID", typeof(int));
            table.Rows.Add(901, 7);

            TList<ModelCapabilityXref> list = ModelCapabilityXrefProviderBaseCore.Fill(table.CreateDataReader(), new TList<ModelCapabilityXref>(), 0, int.MaxValue);
            list[0].MarkToDelete();

            TList<ModelCapabilityXref> again = ModelCapabilityXrefProviderBaseCore.Fill(table.CreateDataReader(), new TList<ModelCapabilityXref>(), 0, int.MaxValue);
            Assert.Same(list[0], again[0]);
            Assert.Equal(EntityState.Deleted, again[0].EntityState);
        }
    }
}
