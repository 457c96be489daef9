// Stand-in for the Windows Installer managed API: a message record (field 0 is the format text,
// fields 1..n the values it refers to as [1], [2] ...).
using System;
using System.Text.RegularExpressions;

namespace Microsoft.Deployment.WindowsInstaller
{
    public class Record : IDisposable
    {
        private readonly string[] fields;

        public Record(int fieldCount)
        {
            fields = new string[fieldCount + 1];
        }

        public Record(params object[] fields)
        {
            this.fields = new string[fields.Length + 1];
            for (int i = 0; i < fields.Length; i++) this.fields[i + 1] = fields[i] == null ? null : fields[i].ToString();
        }

        public int FieldCount { get { return fields.Length - 1; } }

        public string FormatString
        {
            get { return fields[0]; }
            set { fields[0] = value; }
        }

        public string GetString(int field) { return fields[field] ?? string.Empty; }

        public void SetString(int field, string value) { fields[field] = value; }

        public bool IsNull(int field) { return field >= fields.Length || fields[field] == null; }

        public object this[int field]
        {
            get { return fields[field]; }
            set { fields[field] = value == null ? null : value.ToString(); }
        }

        /// <summary>Field 0 with each [n] replaced by field n; without field 0, the fields joined.</summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(fields[0]))
            {
                var parts = new System.Collections.Generic.List<string>();
                for (int i = 1; i < fields.Length; i++) parts.Add(i + ": " + (fields[i] ?? ""));
                return string.Join(" ", parts);
            }
            return Regex.Replace(fields[0], @"\[(\d+)\]", m =>
            {
                int n = int.Parse(m.Groups[1].Value);
                return n < fields.Length ? fields[n] ?? "" : "";
            });
        }

        public void Dispose() { }
    }
}
