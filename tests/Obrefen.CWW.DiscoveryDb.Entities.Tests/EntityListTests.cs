using System.Linq;
using Obrefen.CWW.DiscoveryDb.Entities;
using Xunit;

namespace Obrefen.CWW.DiscoveryDb.Entities.Tests
{
    public class EntityListTests
    {
        private static Model Loaded(int id, string sysObjectId, string description)
        {
            Model model = new Model();
            model.ModelID = id;
            model.SysObjectID = sysObjectId;
            model.Description = description;
            model.AcceptChanges();
            return model;
        }

        private static TList<Model> Models()
        {
            TList<Model> list = new TList<Model>();
            list.Add(Loaded(1, "1.3.6.1.4.1.253.8.62.1.20", "ColorQube 8570"));
            list.Add(Loaded(2, "1.3.6.1.4.1.253.8.62.1.11", "Phaser 6180"));
            list.Add(Loaded(3, "1.3.6.1.4.1.253.8.62.1.7", "Phaser 3600"));
            list.Add(Loaded(4, "1.3.6.1.4.1.11.2.3.9.1", null));
            return list;
        }

        /// <summary>
        /// Job: a list of models is filtered by a filter text, sorted, found by column and brought
        /// back whole when the filter is removed.
        /// </summary>
        [Fact]
        public void ListIsFilteredSortedAndFound()
        {
            TList<Model> list = Models();

            list.Filter = "Description LIKE 'Phaser*' AND ModelID > 1";
            list.Sort("SysObjectID DESC");

            Assert.Equal(new[] { 3, 2 }, list.Select(m => m.ModelID).ToArray());
            Assert.Equal(2, list.Find(ModelColumn.Description, "phaser 6180").ModelID);
            Assert.Null(list.Find(ModelColumn.Description, "phaser 6180", false));

            list.RemoveFilter();
            Assert.Equal(4, list.Count);
        }

        [Theory]
        [InlineData("Description = 'Phaser 3600'", new[] { 3 })]
        [InlineData("Description LIKE '*qube*' OR ModelID = 4", new[] { 1, 4 })]
        [InlineData("ModelID >= 2 AND ModelID <> 3", new[] { 2, 4 })]
        [InlineData("Description = NULL", new[] { 4 })]
        public void FilterTextSelectsTheMatchingEntities(string filter, int[] expected)
        {
            TList<Model> list = Models();
            list.Filter = filter;
            Assert.Equal(expected, list.Select(m => m.ModelID).ToArray());
        }

        [Fact]
        public void RemovingALoadedEntityKeepsItForDeletionButANewOneIsDropped()
        {
            TList<Model> list = Models();
            Model added = new Model();
            added.SysObjectID = "1.3.6.1.4.1.253";
            list.Add(added);

            Model loaded = list[1];
            list.Remove(loaded);
            list.Remove(added);

            Assert.Equal(new[] { loaded }, list.DeletedItems.ToArray());
            Assert.Equal(EntityState.Deleted, loaded.EntityState);
            Assert.True(list.IsDirty);
            list.AcceptChanges();
            Assert.Empty(list.DeletedItems);
        }

        [Fact]
        public void ChangingAPropertyMakesALoadedEntityChangedAndCancelRestoresIt()
        {
            Model model = Loaded(7, "1.3.6.1.4.1.253.8.62.1.11", "Phaser 6180");
            model.Description = "Phaser 6180MFP";
            Assert.Equal(EntityState.Changed, model.EntityState);
            Assert.True(model.IsPropertyChanged(ModelColumn.Description));
            model.CancelChanges();
            Assert.Equal("Phaser 6180", model.Description);
        }

        [Fact]
        public void CancelChangesOnANewEntityKeepsItsData()
        {
            IPSubnets subnet = new IPSubnets();
            subnet.Address = "10.1.2.0";
            subnet.CancelChanges();
            Assert.Equal("10.1.2.0", subnet.Address);
        }

        [Fact]
        public void AComparerMadeWithoutAColumnSortsByTheFirstColumn()
        {
            TList<DiscAppSettings> list = new TList<DiscAppSettings>();
            list.Add(new DiscAppSettings { Da_primKey = 2, Da_name = "b" });
            list.Add(new DiscAppSettings { Da_primKey = 1, Da_name = "a" });
            list.Sort(new DiscAppSettingsComparer());
            Assert.Equal(new[] { 1, 2 }, list.Select(s => s.Da_primKey).ToArray());
        }

        [Fact]
        public void DiscoveryDataComparerComparesEveryValue()
        {
            DiscoveryData a = new DiscoveryData { IpAddressDecimal = "10.0.0.5", SysName = "printer-1" };
            DiscoveryData b = new DiscoveryData { IpAddressDecimal = "10.0.0.5", SysName = "printer-1" };
            DiscoveryDataComparer comparer = new DiscoveryDataComparer();
            Assert.True(comparer.CompareSettings(a, b));
            b.SysName = "printer-2";
            Assert.False(comparer.CompareSettings(a, b));
        }
    }
}
