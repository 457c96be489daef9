using System;
using System.Data;
using System.Linq;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using Xunit;

namespace Obrefen.CWW.DiscoveryDb.Data.Tests
{
    public class FilterBuilderTests
    {
        [Fact]
        public void ParametersAreNamedPerColumnAndTypedByTheColumn()
        {
            ModelParameterBuilder builder = new ModelParameterBuilder();
            builder.AppendEquals(ModelColumn.ModelID, "5");
            builder.AppendEquals(ModelColumn.ModelID, "7");
            builder.AppendEquals(ModelColumn.SysObjectID, "1.3.6.1.4.1.253");

            SqlFilterParameterCollection parameters = builder.GetParameters();

            Assert.Equal("[ModelID] = @ModelID AND [ModelID] = @ModelID1 AND [SysObjectID] = @SysObjectID", parameters.FilterExpression);
            Assert.Equal(new[] { "@ModelID", "@ModelID1", "@SysObjectID" }, parameters.Select(p => p.Name).ToArray());
            Assert.Equal(new object[] { 5, 7, "1.3.6.1.4.1.253" }, parameters.Select(p => p.GetValue()).ToArray());
            Assert.Equal(new[] { DbType.Int32, DbType.Int32, DbType.String }, parameters.Select(p => p.DbType).ToArray());
        }

        [Theory]
        [InlineData(false, true, "[SysObjectID] = @SysObjectID AND [ModelID] < @ModelID")]
        [InlineData(false, false, "[SysObjectID] = @SysObjectID OR [ModelID] < @ModelID")]
        [InlineData(true, true, "UPPER([SysObjectID]) = UPPER(@SysObjectID) AND [ModelID] < @ModelID")]
        public void JunctionAndCaseShapeTheClause(bool ignoreCase, bool useAnd, string expected)
        {
            ModelParameterBuilder builder = new ModelParameterBuilder(ignoreCase, useAnd);
            builder.AppendEquals(ModelColumn.SysObjectID, "1.3.6");
            builder.AppendLessThan(ModelColumn.ModelID, "10");
            Assert.Equal(expected, builder.GetParameters().FilterExpression);
        }

        [Theory]
        [InlineData("O'Brien", "[Description] = 'O''Brien'")]
        [InlineData(null, "[Description] = NULL")]
        public void LiteralFilterQuotesText(string value, string expected)
        {
            ModelFilterBuilder builder = new ModelFilterBuilder();
            builder.AppendEquals(ModelColumn.Description, value);
            Assert.Equal(expected, builder.ToString());
        }

        [Fact]
        public void LiteralFilterRefusesTextForANumberColumn()
        {
            ModelFilterBuilder builder = new ModelFilterBuilder();
            Assert.Throws<ArgumentException>(() => builder.AppendEquals(ModelColumn.ModelID, "1; DROP TABLE Model"));
        }

        [Fact]
        public void IsNotNullTakesNoParameterAndClearStartsOver()
        {
            ModelParameterBuilder builder = new ModelParameterBuilder();
            builder.AppendIsNotNull(ModelColumn.Description);
            Assert.Equal("[Description] IS NOT NULL", builder.GetParameters().FilterExpression);
            Assert.Empty(builder.GetParameters());
            builder.Clear();
            Assert.Equal(string.Empty, builder.GetParameters().FilterExpression);
        }

        [Theory]
        [InlineData("Description desc, ModelID", "[Description] DESC, [ModelID] ASC")]
        [InlineData("sysobjectid", "[SysObjectID] ASC")]
        public void SortExpressionsNameOnlyTheEntitysColumns(string orderBy, string expected)
        {
            Assert.Equal(expected, Utility.ParseSortExpression(typeof(ModelColumn), orderBy));
        }

        [Fact]
        public void SortExpressionWithAnUnknownColumnIsRefused()
        {
            Assert.Throws<ArgumentException>(() => Utility.ParseSortExpression(typeof(ModelColumn), "Name; DELETE FROM Model"));
        }
    }
}
