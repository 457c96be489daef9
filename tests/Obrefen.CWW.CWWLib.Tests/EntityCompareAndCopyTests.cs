using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Xunit;

namespace CWWLibTests
{
    /// <summary>
    /// Plain CWWLib objects compared, hashed, sorted and copied without a database.
    /// </summary>
    public class EntityCompareAndCopyTests
    {
        [Fact]
        public void AlertFiltersSortWhenOneHasNoExpression()
        {
            var filters = new List<AlertFilter> { new AlertFilter(), new AlertFilter { Expression = "a", FullExpression = "a" } };

            filters.Sort(AlertFilter.Comparer);

            Assert.Null(filters[0].Expression);
        }

        [Fact]
        public void SelectDistinctKeepsDistinctRowsOfASmallTable()
        {
            var table = new DataTable();
            table.Columns.Add("LASTNAME");
            table.Rows.Add("Smith");
            table.Rows.Add("Jones");
            table.Rows.Add("Smith");

            Assert.Equal(2, DBManager.SelectDistinct(table, "", "", "LASTNAME").Rows.Count);
        }

        [Fact]
        public void LdapContainersDifferingOnlyInCaseAreOneSetEntry()
        {
            var set = new HashSet<CustomerImportLdapContainer>
            {
                new CustomerImportLdapContainer { ContainerName = "Sales", ContainerPath = "OU=Sales,DC=corp" },
                new CustomerImportLdapContainer { ContainerName = "SALES", ContainerPath = "ou=sales,dc=corp" }
            };

            Assert.Single(set);
        }

        [Fact]
        public void PrinterIsNotEqualToAnObjectOfAnotherType()
        {
            Assert.False(new PrinterSimple { PrinterID = 1 }.Equals("1"));
        }

        [Fact]
        public void EditingACopiedDataSyncLeavesTheOriginalsUnmanagedSettings()
        {
            var original = new XsmSettingsDataSync();
            XsmSettingsDataSync copy = original.Copy();

            copy.UnmanagedPrintersStatusRetrievalSettings.PrinterStatusRetrievalType = PrinterStatusRetrievalTypes.Full;

            Assert.Equal(PrinterStatusRetrievalTypes.None, original.UnmanagedPrintersStatusRetrievalSettings.PrinterStatusRetrievalType);
        }

        [Fact]
        public void GroupTreeTakesAChildUnderAParentMadeWithoutAChildList()
        {
            var parent = new CaldaNex.Process.DeviceManager.Group { groupID = 1, parentGroupID = -1 };
            var child = new CaldaNex.Process.DeviceManager.Group { groupID = 2, parentGroupID = 1 };
            var tree = new CaldaNex.Process.DeviceManager.GroupCollection { GroupTreeNode = new System.Collections.ArrayList { parent, child } };

            tree.BuildTree();

            Assert.Same(parent, Assert.Single(tree.GroupTreeNode));
            Assert.Same(child, Assert.Single(parent.children));
        }
    }
}
