using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.Android.Services.Entities
{
    public class EventLogger<T>
    {
        private T value;
        private EventLog log;
        private const string EVENT_LOG_Name = "CWW-Android";
        private const string EVENT_SOURCE = "AndroidSoftwareService";
        private string description;
        public EventLogger(T obj)
        {
            value = obj;
        }

        public EventLogger(T obj, string descriptionMessage)
        {
            value = obj;
            description = descriptionMessage;
        }

        public void LogError()
        {
            WriteToEventLog(EventLogEntryType.Error);
        }

        public void LogInformation()
        {
            WriteToEventLog(EventLogEntryType.Information);
        }

        public void LogWarning()
        {
            WriteToEventLog(EventLogEntryType.Warning);
        }

        private void WriteToEventLog(EventLogEntryType type)
        {
            // A fresh EventLog is opened and disposed on each write. If EVENT_SOURCE is not yet
            // registered, WriteEntry tries to create it, which needs administrative rights.
            using (log = new EventLog(EVENT_LOG_Name))
            {
                log.Source = EVENT_SOURCE;
                // With the one-argument constructor, description is null and string.Format renders
                // it as empty, so the entry starts with the separator.
                log.WriteEntry(string.Format("{0} \n {1}", description, FormatMessage()), type);
                log.Close();
            }
        }

        private string FormatMessage()
        {
			string contents = string.Empty;
			// XmlSerializer requires T to be public with a parameterless constructor.
			XmlSerializer x = new XmlSerializer(typeof(T));
			using (MemoryStream memStm = new MemoryStream())
			{
				// serialize the T object
				x.Serialize(memStm, value);
				// set back to beginning to prepare for reading
				memStm.Position = 0;
				using (StreamReader reader = new StreamReader(memStm))
				{
					contents = SecurityCommon.GetFileContent(reader);
				}
			}
			return contents;
        }
    }
}
