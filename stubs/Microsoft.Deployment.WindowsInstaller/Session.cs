// Stand-in for the Windows Installer managed API (Microsoft.Deployment.WindowsInstaller): the
// custom-action side. Windows Installer cannot run here; a Session is built by whoever runs the
// custom action, carrying its CustomActionData and run modes, and Message reports each message
// on the console.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Deployment.WindowsInstaller
{
    public enum ActionResult { Success = 0, UserExit = 1, Failure = 2, Suspend = 3, SkipRemainingActions = 4, NotExecuted = 5 }

    public enum InstallRunMode { Admin = 0, Advertise = 1, Maintenance = 2, RollbackEnabled = 3, LogEnabled = 4, Operations = 5, RebootAtEnd = 6, RebootNow = 7, Cabinet = 8, SourceShortNames = 9, TargetShortNames = 10, Windows9x = 12, ZawEnabled = 13, Scheduled = 16, Rollback = 17, Commit = 18 }

    public enum MessageResult { None = 0, OK = 1, Cancel = 2, Abort = 3, Retry = 4, Ignore = 5, Yes = 6, No = 7 }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CustomActionAttribute : Attribute
    {
        public CustomActionAttribute() { }
        public CustomActionAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }

    /// <summary>"Key=Value;Key=Value" data handed to a deferred custom action.</summary>
    public sealed class CustomActionData : Dictionary<string, string>
    {
        public CustomActionData() { }

        public CustomActionData(string keyValueList)
        {
            foreach (string pair in (keyValueList ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0) this[pair.Substring(0, eq)] = pair.Substring(eq + 1);
            }
        }

        public override string ToString()
        {
            return string.Join(";", this.Select(kv => kv.Key + "=" + kv.Value));
        }
    }

    public class Session
    {
        private readonly HashSet<InstallRunMode> modes;

        public Session(CustomActionData customActionData, params InstallRunMode[] modes)
        {
            CustomActionData = customActionData;
            this.modes = new HashSet<InstallRunMode>(modes);
            Messages = new List<KeyValuePair<InstallMessage, string>>();
        }

        public CustomActionData CustomActionData { get; private set; }

        private readonly Dictionary<string, string> properties = new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>An installer property; an unset one reads as an empty string.</summary>
        public string this[string property]
        {
            get { string v; return properties.TryGetValue(property, out v) ? v : string.Empty; }
            set { properties[property] = value ?? string.Empty; }
        }

        /// <summary>Every message sent through Message, in order.</summary>
        public List<KeyValuePair<InstallMessage, string>> Messages { get; private set; }

        public bool GetMode(InstallRunMode mode)
        {
            return modes.Contains(mode);
        }

        public MessageResult Message(InstallMessage messageType, Record record)
        {
            string text = record.ToString();
            Messages.Add(new KeyValuePair<InstallMessage, string>(messageType, text));
            Console.WriteLine("[WindowsInstaller stand-in] session message {0}: {1}", messageType, text);
            return MessageResult.OK;
        }

        public void Log(string msg)
        {
            Console.WriteLine("[WindowsInstaller stand-in] session log: {0}", msg);
        }
    }
}
