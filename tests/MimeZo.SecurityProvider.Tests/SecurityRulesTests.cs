using System;
using System.IO;
using MimeZo.SecurityProvider;
using Obrefen.GARDETRA.XDM.Utils;
using Xunit;

namespace MimeZo.SecurityProvider.Tests
{
    public class SecurityRulesTests
    {
        [Theory]
        [InlineData("printer", true)]
        [InlineData("PRINTER2", true)]
        [InlineData("[group]", true)]
        [InlineData("group", false)]
        [InlineData("printer;drop table users", false)]
        public void Only_known_tables_pass(string table, bool expected)
        {
            Assert.Equal(expected, SecurityCommonDb.ValidateTable(table));
        }

        [Theory]
        [InlineData("c_Name", (int)DataMgrSecurity.ReportTypes.Computers, true)]
        [InlineData("c_name", (int)DataMgrSecurity.ReportTypes.Computers, false)]
        [InlineData("q_queueID", (int)DataMgrSecurity.ReportTypes.DirectConnectedPrinters, true)]
        [InlineData("pur_model", (int)DataMgrSecurity.ReportTypes.FirmwareUpDate, true)]
        [InlineData("ade_queueName", (int)DataMgrSecurity.ReportTypes.DeadActiveDirectoryEntries, true)]
        [InlineData("c_Name", 99, false)]
        public void Report_columns_are_checked_against_their_report(string column, int report, bool expected)
        {
            Assert.Equal(expected, SecurityCommonDb.ValidateColumnInSuperSetColumnList(column, report));
        }

        [Fact]
        public void A_line_at_the_limit_is_refused()
        {
            Assert.Equal("abc\n", SecurityCommonDb.GetFileContentLineByLine(new StringReader("abc\ndef"), 5));
            Assert.Throws<DMException>(() => SecurityCommonDb.GetFileContentLineByLine(new StringReader("abcde\n"), 5));
        }

        [Theory]
        [InlineData("http://127.0.0.1:8080/token", SecurityCommon.ObjectDataType.URL, true)]
        [InlineData("ftp://127.0.0.1/token", SecurityCommon.ObjectDataType.URL, false)]
        [InlineData("javascript:alert(1)", SecurityCommon.ObjectDataType.URL, false)]
        [InlineData("//evil.example/landing", SecurityCommon.ObjectDataType.RelativeUrl, false)]
        [InlineData("grant_type=client_credentials&client_id=cww", SecurityCommon.ObjectDataType.PlainText, true)]
        [InlineData("<script>alert(1)</script>", SecurityCommon.ObjectDataType.PlainText, false)]
        [InlineData("10.0.0.1", SecurityCommon.ObjectDataType.IPAddress, true)]
        [InlineData("10.1", SecurityCommon.ObjectDataType.IPAddress, false)]
        [InlineData("=cmd|'/c calc'!A1", SecurityCommon.ObjectDataType.CSVString, false)]
        public void Request_data_is_checked_by_its_kind(string data, SecurityCommon.ObjectDataType type, bool expected)
        {
            Assert.Equal(expected, SecurityCommon.ValidateRequestData(data, type));
        }

        [Fact]
        public void Formatted_sql_values_have_their_quotes_doubled()
        {
            string query;
            SecurityCommon.FormatString(out query, "SELECT * FROM printer WHERE p_model = '{0}'", true, "O'Brien");
            Assert.Equal("SELECT * FROM printer WHERE p_model = 'O''Brien'", query);
            SecurityCommonDb.FormatString(out query, "SELECT * FROM printer WHERE p_model = '{0}'", true, "O'Brien");
            Assert.Equal("SELECT * FROM printer WHERE p_model = 'O''Brien'", query);
        }

        [Fact]
        public void Columns_outside_the_offered_list_throw()
        {
            Assert.True(SecurityCommon.ValidateColumns(new[] { "c_Name", "c_IPAddress" }, new[] { "c_Name", "c_IPAddress", "c_OSVersion" }));
            Assert.Throws<ArgumentException>(() => SecurityCommon.ValidateColumns(new[] { "c_Name", "1;DROP TABLE computers" }, new[] { "c_Name" }));
            Assert.Throws<ArgumentException>(() => SecurityCommon.IsValidColumns(new[] { "c_Name", "c_Name'--" }));
        }

        [Fact]
        public void A_path_naming_a_parent_folder_is_refused()
        {
            string validated;
            Assert.False(SecurityCommon.GetValidatedPath("/var/data/../../etc", SecurityCommon.PathValidatorDirectories.Data, out validated));
            Assert.Null(validated);
        }
    }
}
