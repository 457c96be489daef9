// Stand-in for the Windows Installer COM automation type library (WindowsInstaller.Installer,
// Database). Windows Installer cannot run here. This stand-in keeps a "database" as a plain text
// file of IDT tables (each table starts with a line "==> Name.idt"), so Export/Import/Commit do the
// real file work and each call is reported on the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace WindowsInstaller
{
    public enum MsiOpenDatabaseMode
    {
        msiOpenDatabaseModeReadOnly = 0,
        msiOpenDatabaseModeTransact = 1,
        msiOpenDatabaseModeDirect = 2,
        msiOpenDatabaseModeCreate = 3,
        msiOpenDatabaseModeCreateDirect = 4
    }

    public class Installer
    {
        public Database OpenDatabase(string DatabasePath, object OpenMode)
        {
            MsiOpenDatabaseMode mode = (MsiOpenDatabaseMode)Convert.ToInt32(OpenMode);
            Console.WriteLine("[WindowsInstaller stand-in] OpenDatabase {0} {1}", DatabasePath, mode);
            bool create = mode == MsiOpenDatabaseMode.msiOpenDatabaseModeCreate || mode == MsiOpenDatabaseMode.msiOpenDatabaseModeCreateDirect;
            if (!create && !File.Exists(DatabasePath))
                throw new COMException("OpenDatabase,DatabasePath,OpenMode: file not found " + DatabasePath);
            return new Database(DatabasePath, mode);
        }
    }

    public class Database
    {
        private const string Marker = "==> ";
        private readonly string path;
        private readonly MsiOpenDatabaseMode mode;
        private readonly Dictionary<string, string> tables = new Dictionary<string, string>(StringComparer.Ordinal);

        internal Database(string path, MsiOpenDatabaseMode mode)
        {
            this.path = path;
            this.mode = mode;
            if (File.Exists(path))
            {
                string name = null;
                StringBuilder body = new StringBuilder();
                foreach (string line in File.ReadAllLines(path))
                {
                    if (line.StartsWith(Marker))
                    {
                        if (name != null) tables[name] = body.ToString();
                        name = TableName(line.Substring(Marker.Length).Trim());
                        body.Clear();
                    }
                    else if (name != null)
                    {
                        body.Append(line).Append("\r\n");
                    }
                }
                if (name != null) tables[name] = body.ToString();
            }
        }

        private static string TableName(string file)
        {
            return Path.GetFileNameWithoutExtension(file);
        }

        public void Export(string Table, string Path, string File)
        {
            Console.WriteLine("[WindowsInstaller stand-in] Export table {0} to {1}", Table, System.IO.Path.Combine(Path, File));
            string body;
            if (!tables.TryGetValue(Table, out body))
                throw new COMException("Export,Table,Path,File: no table " + Table);
            System.IO.File.WriteAllText(System.IO.Path.Combine(Path, File), body);
        }

        public void Import(string Folder, string File)
        {
            Console.WriteLine("[WindowsInstaller stand-in] Import {0}", System.IO.Path.Combine(Folder, File));
            if (mode == MsiOpenDatabaseMode.msiOpenDatabaseModeReadOnly)
                throw new COMException("Import,Folder,File: database is read only");
            tables[TableName(File)] = System.IO.File.ReadAllText(System.IO.Path.Combine(Folder, File));
            if (mode == MsiOpenDatabaseMode.msiOpenDatabaseModeDirect || mode == MsiOpenDatabaseMode.msiOpenDatabaseModeCreateDirect)
                Save();
        }

        public void Commit()
        {
            Console.WriteLine("[WindowsInstaller stand-in] Commit {0}", path);
            if (mode == MsiOpenDatabaseMode.msiOpenDatabaseModeReadOnly)
                throw new COMException("Commit: database is read only");
            Save();
        }

        private void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> t in tables)
            {
                sb.Append(Marker).Append(t.Key).Append("\r\n").Append(t.Value);
                if (!t.Value.EndsWith("\n")) sb.Append("\r\n");
            }
            System.IO.File.WriteAllText(path, sb.ToString());
        }
    }
}
