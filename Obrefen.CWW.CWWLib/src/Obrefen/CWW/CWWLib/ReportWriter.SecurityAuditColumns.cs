// ReportWriter's custom formatters of the security-audit columns OpenTcpPorts, OpenUdpPorts and TrapSubscribers
// (registered in ReportWriter.Init, not among the files), written from their callers in ReportWriter.CsvXmlHtmlRows: the
// row's PrimKey is the discovery record whose open ports and trap subscribers are listed; each formatter writes
// the whole field in the report's format (CSV with its own trailing comma, an XML element line, an HTML cell).
using System;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.CWWLib
{
    public partial class ReportWriter
    {
        private string GetOpenTcpPorts(DataRow row, ReportFormat format)
        {
            return FormatCustomColumn("OpenTcpPorts", GetOpenPortList(row, "TCP"), format);
        }

        private string GetOpenUdpPorts(DataRow row, ReportFormat format)
        {
            return FormatCustomColumn("OpenUdpPorts", GetOpenPortList(row, "UDP"), format);
        }

        /// <summary>Each subscriber as "address:port (protocol)".</summary>
        private string GetTrapSubscribers(DataRow row, ReportFormat format)
        {
            List<string> items = new List<string>();
            int primKey;
            if (TryGetPrimKey(row, out primKey))
            {
                TList<TrapSubscribers> subscribers = _discoDB.GetTrapSubscribers(primKey);
                if (subscribers != null)
                {
                    foreach (TrapSubscribers subscriber in subscribers)
                        items.Add(string.Format("{0}:{1} ({2})", subscriber.Address, subscriber.PortNumber,
                            _discoDB.GetProtocolName(subscriber.ProtocolTypeEnumID)));
                }
            }
            return FormatCustomColumn("TrapSubscribers", items, format);
        }

        /// <summary>Each open port of the given type as "number description", in port order.</summary>
        private List<string> GetOpenPortList(DataRow row, string portType)
        {
            List<string> items = new List<string>();
            int primKey;
            if (TryGetPrimKey(row, out primKey))
            {
                foreach (int number in _discoDB.GetOpenPortNumbers(primKey, portType))
                {
                    string description = _discoDB.GetPortDescription(number);
                    items.Add(string.IsNullOrEmpty(description) ? number.ToString() : string.Format("{0} {1}", number, description));
                }
            }
            return items;
        }

        private static bool TryGetPrimKey(DataRow row, out int primKey)
        {
            primKey = 0;
            if (row == null || !row.Table.Columns.Contains("PrimKey") || row["PrimKey"] == DBNull.Value)
                return false;
            return int.TryParse(Convert.ToString(row["PrimKey"]), out primKey);
        }

        private string FormatCustomColumn(string columnName, List<string> items, ReportFormat format)
        {
            switch (format)
            {
                case ReportFormat.CSV:
                    // One CSV field: the items separated by semicolons, commas turned into spaces.
                    return string.Format("{0},", string.Join("; ", items.ToArray()).Replace(',', ' '));
                case ReportFormat.XML:
                    return GenerateXMLLine(columnName, string.Join("; ", items.ToArray()), 2) + Environment.NewLine;
                default:
                    List<string> cells = new List<string>();
                    foreach (string item in items)
                        cells.Add(fixSpecialChars(item));
                    return string.Format("<td class=data wrap=true width={0}>{1}</td>", GetHTMLWidth(columnName),
                        string.Join("<br>", cells.ToArray()));
            }
        }
    }
}
