// CWWLib's typed data set of a device clone file (*.csx; the designer file was not among the files), written
// from Clone.cs: one cloneSettings table holding the source device's address, model, sysObjectID, the target
// URL and the cloned data, read and written as XML.
using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    [Serializable]
    public class cloneDS : DataSet
    {
        private readonly cloneSettingsDataTable _cloneSettings;

        public cloneDS()
        {
            DataSetName = "cloneDS";
            _cloneSettings = new cloneSettingsDataTable();
            Tables.Add(_cloneSettings);
        }

        public cloneSettingsDataTable cloneSettings
        {
            get { return _cloneSettings; }
        }

        public class cloneSettingsDataTable : DataTable
        {
            public cloneSettingsDataTable()
                : base("cloneSettings")
            {
                Columns.Add("httpAddress", typeof(string));
                Columns.Add("targetURL", typeof(string));
                Columns.Add("sourceModelName", typeof(string));
                Columns.Add("sourceSysObjectID", typeof(string));
                Columns.Add("data", typeof(string));
            }

            public cloneSettingsRow this[int index]
            {
                get { return (cloneSettingsRow)Rows[index]; }
            }

            public cloneSettingsRow AddcloneSettingsRow(string httpAddress, string targetURL, string sourceModelName, string sourceSysObjectID, string data)
            {
                cloneSettingsRow row = (cloneSettingsRow)NewRow();
                row.ItemArray = new object[] { httpAddress, targetURL, sourceModelName, sourceSysObjectID, data };
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType()
            {
                return typeof(cloneSettingsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new cloneSettingsRow(builder);
            }
        }

        public class cloneSettingsRow : DataRow
        {
            internal cloneSettingsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string httpAddress
            {
                get { return (string)this["httpAddress"]; }
                set { this["httpAddress"] = value; }
            }

            public string targetURL
            {
                get { return (string)this["targetURL"]; }
                set { this["targetURL"] = value; }
            }

            public string sourceModelName
            {
                get { return (string)this["sourceModelName"]; }
                set { this["sourceModelName"] = value; }
            }

            public string sourceSysObjectID
            {
                get { return (string)this["sourceSysObjectID"]; }
                set { this["sourceSysObjectID"] = value; }
            }

            public string data
            {
                get { return (string)this["data"]; }
                set { this["data"] = value; }
            }
        }
    }
}
