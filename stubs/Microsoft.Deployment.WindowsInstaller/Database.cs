// Stand-in for the Windows Installer managed API: reading an installer package. A package here is
// a text file of IDT tables, each starting with a line "==> Name.idt" followed by the IDT text
// (three header lines, then tab-separated rows). Only the Property-table query shape the callers
// use is understood.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Microsoft.Deployment.WindowsInstaller
{
    public enum DatabaseOpenMode { ReadOnly = 0, Transact = 1, Direct = 2, Create = 3, CreateDirect = 4 }

    public class Database : IDisposable
    {
        private readonly string path;

        public Database(string filePath) : this(filePath, DatabaseOpenMode.ReadOnly) { }

        public Database(string filePath, DatabaseOpenMode mode)
        {
            if (!File.Exists(filePath)) throw new InstallerException("This installation package could not be opened: " + filePath, 1619);
            path = filePath;
        }

        internal Dictionary<string, string> ReadTable(string table)
        {
            var rows = new Dictionary<string, string>(StringComparer.Ordinal);
            bool inTable = false;
            int header = 0;
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.StartsWith("==> "))
                {
                    inTable = Path.GetFileNameWithoutExtension(line.Substring(4).Trim()) == table;
                    header = 0;
                    continue;
                }
                if (!inTable) continue;
                if (header++ < 3) continue;
                string[] cols = line.Split('\t');
                if (cols.Length >= 2) rows[cols[0]] = cols[1];
            }
            return rows;
        }

        /// <summary>Answers SELECT `Value` FROM `Property` WHERE `Property` = '...'; null when absent.</summary>
        public object ExecuteScalar(string sqlFormat, params object[] args)
        {
            string sql = args == null || args.Length == 0 ? sqlFormat : string.Format(sqlFormat, args);
            Match m = Regex.Match(sql, @"SELECT\s+`?Value`?\s+FROM\s+`?Property`?\s+WHERE\s+`?Property`?\s*=\s*'([^']*)'", RegexOptions.IgnoreCase);
            if (!m.Success) throw new InstallerException("Query not supported by this package reader: " + sql, 1627);
            string value;
            return ReadTable("Property").TryGetValue(m.Groups[1].Value, out value) ? value : null;
        }

        public void Dispose() { }
    }
}
