using System;
using System.Data;
using Obrefen.DotNetLib.Data;
using Xunit;

namespace Obrefen.DotNetLib.Tests
{
    public class DataReaderDataSetTests
    {
        [Fact]
        public void ReaderIsOpenAndANullCellReportsItsColumnType()
        {
            var table = new DataTable("t");
            table.Columns.Add("count", typeof(int));
            table.Rows.Add(DBNull.Value);
            var ds = new DataSet();
            ds.Tables.Add(table);
            var reader = new DataReaderDataSet(ds);

            Assert.False(reader.IsClosed);
            Assert.True(reader.Read());
            Assert.Equal(typeof(int), reader.GetFieldType(0));
        }
    }
}
