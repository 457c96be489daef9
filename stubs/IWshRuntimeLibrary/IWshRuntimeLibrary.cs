// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary), used to make shortcuts.
// Windows shell links cannot be made here: Save writes the shortcut's settings as plain
// "Name=Value" lines to the shortcut file and reports it on the console.
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string FullName { get; }
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        string WorkingDirectory { get; set; }
        string Hotkey { get; set; }
        int WindowStyle { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        public WshShortcut(string path) { FullName = path; WindowStyle = 1; }

        public string FullName { get; private set; }
        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }
        public string WorkingDirectory { get; set; }
        public string Hotkey { get; set; }
        public int WindowStyle { get; set; }

        public void Save()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("TargetPath=" + TargetPath);
            sb.AppendLine("Arguments=" + Arguments);
            sb.AppendLine("Description=" + Description);
            sb.AppendLine("IconLocation=" + IconLocation);
            sb.AppendLine("WorkingDirectory=" + WorkingDirectory);
            sb.AppendLine("Hotkey=" + Hotkey);
            sb.AppendLine("WindowStyle=" + WindowStyle);
            File.WriteAllText(FullName, sb.ToString());
            Console.WriteLine("[IWshRuntimeLibrary stand-in] shortcut {0} -> {1}", FullName, TargetPath);
        }
    }
}
