using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.Runtime.Serialization;
using Xunit;

namespace Obrefen.CWW.CWWLib.Tests
{
    /// <summary>
    /// A report built from data as Reports.writeReports builds it: the writer gets the report's columns, title and
    /// dates and the DataTable ReportDB returned, then writes the file. ReportDB, the settings table and the
    /// language table are SQL Server's, so the table is filled here and the language strings are those
    /// LanguageDictionary caches from the language table.
    /// </summary>
    public class ReportWriterTests
    {
        /// <summary>The language cache as fillTable leaves it: one table per language and the shared "Keys".</summary>
        private class CachedStrings : LanguageDictionary
        {
            private CachedStrings() : base(null) { }  // never run: the instance is made uninitialized, with no settings read

            public static CachedStrings Of(params string[] enumAndText)
            {
                CachedStrings strings = (CachedStrings)FormatterServices.GetUninitializedObject(typeof(CachedStrings));
                Hashtable en = new Hashtable();
                Dictionary<string, List<LanguageStringIDPair>> keys = new Dictionary<string, List<LanguageStringIDPair>>();
                for (int i = 0; i < enumAndText.Length; i += 2)
                {
                    en.Add(i + 1, enumAndText[i + 1]);
                    keys.Add(enumAndText[i], new List<LanguageStringIDPair> { new LanguageStringIDPair(i + 1, "en") });
                }
                strings.m_dict = new Hashtable();
                strings.m_dict.Add("en", en);
                strings.m_dict.Add("Keys", keys);
                return strings;
            }
        }

        private static ReportWriter AssetReport(DataTable data)
        {
            GlobalSettings gs = new GlobalSettings();
            // Never opened on this path: the writer's DiscoDB only picks its provider (SQL Server) from it.
            gs.Dsn = "server=127.0.0.1,1;database=CWW;user id=cww;password=x";
            gs.DiscoDsn = gs.Dsn;
            gs.LangObject = CachedStrings.Of("SDE_NO", "No", "SDE_SITE_NAME", "Site", "SDE_SERVER", "Server",
                "SDE_ACCOUNT", "Account", "SDE_TIME_SPAN_NEW", "Time span", "SDE_ALL_DATA", "All data",
                "SDE_REPORT_DATE", "Report date", "SDE_NO_DATA_FOUND", "No data found", "SDE_DIFFERENCE", "Difference");

            // The report row itself comes from the Reports table (report(id) reads it); WriteCSV/WriteHTML do not read it.
            ReportWriter rw = new ReportWriter(gs, gs.LangObject, "en", null);
            rw._ReportType = ReportType.asset;
            Hashtable columns = new Hashtable();
            columns.Add("p_ipAddress", "IP Address");
            columns.Add("p_model", "Model");
            columns.Add("p_macAddress", "MAC Address");
            columns.Add("pmh_pageCount", "Page count");
            rw._AllColumns = columns;
            rw.Title = "Fleet assets";
            rw.GroupByColumns = "";
            rw.StartDate = SqlDateTime.MinValue.Value;
            rw.EndDate = SqlDateTime.MinValue.Value;
            rw._bAllRecords = true;
            rw.SiteName = "HQ";
            rw.CompanyName = "";
            rw.ServerName = "cwwsrv";
            rw.Data = data;
            return rw;
        }

        private static DataTable Devices()
        {
            // ReportDB.getAllDevicesForReport: p_printerID first, then the report's columns.
            DataTable dt = new DataTable("Table");
            dt.Columns.Add("p_printerID", typeof(int));
            dt.Columns.Add("p_ipAddress", typeof(string));
            dt.Columns.Add("p_model", typeof(string));
            dt.Columns.Add("p_macAddress", typeof(string));
            dt.Rows.Add(7, "10.0.0.5", "WorkCentre 7855, PS", "00:00:AA:01:02:03");
            dt.Rows.Add(8, "10.0.0.6", "VersaLink C405", DBNull.Value);
            return dt;
        }

        /// <summary>
        /// Job: an asset report of two printers written as CSV: title, site/server and time-span header, the
        /// columns under their captions (the printer ID left out), a row per printer with free text quoted
        /// and a value's commas kept from splitting the row.
        /// </summary>
        [Fact]
        public void AssetReportIsWrittenAsCsv()
        {
            string file = Path.Combine(Path.GetTempPath(), "coretests-" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                Assert.Equal(ReportError.OK, AssetReport(Devices()).WriteCSV(file));
                string[] lines = File.ReadAllText(file).Replace("\r", "").Split('\n');
                Assert.Equal("Fleet assets", lines[0]);
                Assert.Equal("Site: HQ, Server: cwwsrv", lines[1]);
                Assert.Equal("Time span: All data", lines[2]);
                Assert.StartsWith("Report date ", lines[3]);
                Assert.Equal("IP Address,Model,MAC Address", lines[4]);
                Assert.Equal("10.0.0.5,\"WorkCentre 7855  PS\",'00:00:AA:01:02:03'", lines[5]);
                Assert.Equal("10.0.0.6,\"VersaLink C405\",''", lines[6]);
            }
            finally
            {
                File.Delete(file);
            }
        }

        private static string[] WriteCsv(DataTable data)
        {
            string file = Path.Combine(Path.GetTempPath(), "coretests-" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                Assert.Equal(ReportError.OK, AssetReport(data).WriteCSV(file));
                return File.ReadAllText(file).Replace("\r", "").TrimEnd('\n').Split('\n');
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Page-count history rows (one per poll, printer by printer): each count is followed by its difference
        /// from the printer's previous poll; a new printer starts again at 0, and a missing reading (-1 or NULL)
        /// is shown empty and counts as none rather than as a drop.
        /// </summary>
        [Fact]
        public void MeterHistoryGetsDifferenceFromPreviousPollOfSamePrinter()
        {
            DataTable dt = new DataTable("Table");
            dt.Columns.Add("p_printerID", typeof(int));
            dt.Columns.Add("p_ipAddress", typeof(string));
            dt.Columns.Add("pmh_pageCount", typeof(long));
            dt.Rows.Add(7, "10.0.0.5", 1000L);
            dt.Rows.Add(7, "10.0.0.5", 1250L);
            dt.Rows.Add(7, "10.0.0.5", -1L);
            dt.Rows.Add(8, "10.0.0.6", 400L);
            dt.Rows.Add(8, "10.0.0.6", 460L);

            string[] lines = WriteCsv(dt);

            Assert.Equal("IP Address,Page count,Difference", lines[4]);
            Assert.Equal(new[] { "10.0.0.5,1000,0", "10.0.0.5,1250,250", "10.0.0.5,,0", "10.0.0.6,400,0", "10.0.0.6,460,60" },
                new[] { lines[5], lines[6], lines[7], lines[8], lines[9] });
        }

        /// <summary>
        /// A report whose table has no printer ID column is written as XML with an opening tag for each record,
        /// so the file parses.
        /// </summary>
        [Fact]
        public void XmlRecordsWithoutPrinterIdAreWellFormed()
        {
            DataTable dt = Devices();
            dt.Columns.Remove("p_printerID");
            string file = Path.Combine(Path.GetTempPath(), "coretests-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                Assert.Equal(ReportError.OK, AssetReport(dt).WriteXML(file));
                System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Load(file);
                Assert.Equal(2, System.Linq.Enumerable.Count(doc.Root.Elements("record")));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>A report with no rows writes its header and the "no data" line, in CSV as in HTML.</summary>
        [Fact]
        public void EmptyReportSaysNoData()
        {
            DataTable dt = Devices();
            dt.Rows.Clear();
            string[] csv = WriteCsv(dt);
            Assert.Equal("No data found", csv[csv.Length - 1]);

            string html = Path.Combine(Path.GetTempPath(), "coretests-" + Guid.NewGuid().ToString("N") + ".html");
            try
            {
                Assert.Equal(ReportError.OK, AssetReport(dt).WriteHTML(html));
                string text = File.ReadAllText(html);
                Assert.Contains("No data found", text);
                Assert.DoesNotContain("<table border=1", text);
                Assert.EndsWith("</body></html>", text.TrimEnd());
            }
            finally
            {
                File.Delete(html);
            }
        }
    }
}
