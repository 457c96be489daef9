using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Xml;

using System.Windows.Forms;
using System.IO;

using System.Resources;
using System.Text;
using System.ComponentModel;
using Obrefen.GARDETRA.WinFormsControls;
using MessageBox = System.Windows.Forms.MessageBox;
using MimeZo.SecurityProvider;

namespace Config_Utility
{
	/// <summary>
	/// Writes plain entries to a named source, or XML audit entries to the dedicated audit log.
	/// </summary>
	public sealed class TalriraEventLog : EventLog
	{
		//Constants
		private const string	EVENT_LOG_NAME		 = "XDM Audit Log";
		//Added For Upgradation
		private const string eventLogSourceName = "XDM Configuration Utility";

		/// <summary>
		/// Writes an escaped message to the event log of the given source
		/// </summary>
		public static void WriteEntry(string cutil, string error)
		{
			try
			{
				// The message is escaped by SecurityCommon.Escape before it is written; the
				// overload that takes an entry type writes the text as given.
				EventLog.WriteEntry(cutil, SecurityCommon.Escape(error));
			}
			catch(System.ArgumentException argex)
			{
				MessageBox.Show(argex.Message,
					BaseAppContext.GetString("SDE_WARNING"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch(System.InvalidOperationException ioex)
			{
				MessageBox.Show(ioex.Message,

					BaseAppContext.GetString("SDE_WARNING"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch(System.ComponentModel.Win32Exception wex)
			{
				MessageBox.Show(wex.Message,

					BaseAppContext.GetString("SDE_WARNING"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Writes a message of the given entry type to the event log of the given source
		/// </summary>
		public static void WriteEntry(string cutil, string error, EventLogEntryType eventLogEntryType)
		{
			try
			{
				EventLog.WriteEntry(cutil, error, eventLogEntryType);
			}
			catch(System.ArgumentException argex)
			{
				MessageBox.Show(argex.Message,
					BaseAppContext.GetString("SDE_WARNING"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch(System.InvalidOperationException ioex)
			{
				MessageBox.Show(ioex.Message,

					BaseAppContext.GetString("SDE_WARNING"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch(System.ComponentModel.Win32Exception wex)
			{
				MessageBox.Show(wex.Message,

					BaseAppContext.GetString("SDE_WARNING"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Created - Added for Audit Logging
		/// </summary>
		//start Event log changes for Detail
		public XmlDocument GetXML(List<LogEntryDetailChange> logEntryDetailChanges, LogEntry logEntry)
		{

			XmlDocument Xdoc = new XmlDocument();
			XmlNode LogEntry;
			XmlNode LogEntryDetail;
			XmlNode ItemValues;
			XmlNode item;
			XmlAttribute name;

			LogEntry = Xdoc.CreateElement("LogEntry");
			Xdoc.AppendChild(LogEntry);

			// This overwrites the caller's LogEntryID with a new GUID, so every call yields a new
			// ID.
			logEntry.LogEntryID = Guid.NewGuid();

			item = Xdoc.CreateElement("ID");
			item.InnerText = System.Convert.ToString(logEntry.LogEntryID);
			LogEntry.AppendChild(item);

			item = Xdoc.CreateElement("Created");
			// The creation time is UTC, formatted with the current culture's default date format.
			item.InnerText = System.Convert.ToString(DateTime.UtcNow);
			LogEntry.AppendChild(item);

			item = Xdoc.CreateElement("UserName");
			item.InnerText = System.Convert.ToString(logEntry.Username);
			LogEntry.AppendChild(item);

			item = Xdoc.CreateElement("SourceAddress");
			item.InnerText = System.Convert.ToString(logEntry.SourceAddress);
			LogEntry.AppendChild(item);

			item = Xdoc.CreateElement("Category");
			item.InnerText = System.Convert.ToString(logEntry.LogEntryCategoryLocalized);
			LogEntry.AppendChild(item);

			item = Xdoc.CreateElement("SubCategory");
			item.InnerText = System.Convert.ToString(logEntry.LogEntrySubCategoryLocalized);
			LogEntry.AppendChild(item);

			item = Xdoc.CreateElement("SubSubCategory");
			item.InnerText = System.Convert.ToString(logEntry.LogEntrySubSubCategoryLocalized);
			LogEntry.AppendChild(item);

			item = Xdoc.CreateElement("LiteralName");
			item.InnerText = System.Convert.ToString(logEntry.LogEntryLiteralName);
			LogEntry.AppendChild(item);

			item = Xdoc.CreateElement("Priority");
			item.InnerText = System.Convert.ToString(logEntry.LogEntryPriorityLocalized);
			LogEntry.AppendChild(item);

			item = Xdoc.CreateElement("Type");
			item.InnerText = System.Convert.ToString(logEntry.LogEntryTypeLocalized);
			LogEntry.AppendChild(item);

			item = Xdoc.CreateElement("Description");
			item.InnerText = System.Convert.ToString(logEntry.DescriptionLocalized);
			LogEntry.AppendChild(item);

			LogEntryDetail = Xdoc.CreateElement("Detail");
			LogEntry.AppendChild(LogEntryDetail);

			// An empty list of changes leaves an empty Detail element; a null list throws.
			for (int li = 0; li < (logEntryDetailChanges.Count); li++)
			{

				ItemValues = Xdoc.CreateElement("Item");
				LogEntryDetail.AppendChild(ItemValues);				


				name = Xdoc.CreateAttribute("Name");
				name.Value = logEntryDetailChanges[li].Name;
				ItemValues.Attributes.Append(name);


				item = Xdoc.CreateElement("OldValue");
				item.InnerText = System.Convert.ToString(logEntryDetailChanges[li].Oldvalue);

				ItemValues.AppendChild(item);

				item = Xdoc.CreateElement("NewValue");
				item.InnerText = System.Convert.ToString(logEntryDetailChanges[li].NewValue);

				ItemValues.AppendChild(item);

			}

			return Xdoc;
		}
        
		//end Event log changes for Detail

		/// <summary>
		/// Created - Added for Audit Logging
		/// </summary>
		/// <param name="XMLdoc"></param>
		/// <param name="EventID"></param>

		public void TraceData(XmlDocument XMLdoc, short EventID)
		{
			if (XMLdoc != null)
			{
				// An entry type of 4 is Information in EventLogEntryType.
				WriteEntry(XMLdoc, 4, EventID, 0);
			}
		}


		private void WriteEntry(XmlDocument xmlLogMessage, int eventLogEntryType, short eventID, short categoryColumnID)
		{
			EventLog eventLog = new EventLog();

			try
			{
				// Creating an event source needs administrative rights, so the first write on a
				// machine may fail when not elevated.
				if (!mSourceExists(eventLogSourceName))
				{
					mCreateEventSource(eventLogSourceName, EVENT_LOG_NAME, System.Environment.GetEnvironmentVariable("COMPUTERNAME"));
				}

				eventLog = new EventLog(EVENT_LOG_NAME, System.Environment.GetEnvironmentVariable("COMPUTERNAME"), eventLogSourceName);

				string errorLogMessage = string.Empty;
				errorLogMessage = FormatXMLString(xmlLogMessage);
				// Escaped ampersands go back to raw "&", so the stored text is not well-formed XML
				// when a value contains "&".
				errorLogMessage = errorLogMessage.Replace("&amp;", "&");
				// WriteToXDMAuditLog also closes the log; Close is called again below and in
				// finally, which has no further effect.
				WriteToXDMAuditLog(eventLog, errorLogMessage, eventLogEntryType, eventID, categoryColumnID);


				eventLog.Close();
			}
			catch (DecoderFallbackException ex)
			{
				MessageBox.Show(ex.Message,
					BaseAppContext.GetString("SDE_WARNING"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);

			}

			catch (System.ArgumentException argex)
			{
				MessageBox.Show(argex.Message,
					BaseAppContext.GetString("SDE_WARNING"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			
			catch (System.InvalidOperationException ioex)
			{
				MessageBox.Show(ioex.Message,

					BaseAppContext.GetString("SDE_WARNING"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (System.ComponentModel.Win32Exception wex)
			{
				MessageBox.Show(wex.Message,

					BaseAppContext.GetString("SDE_WARNING"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (System.Security.SecurityException secex)
			{
				MessageBox.Show(secex.Message,
					BaseAppContext.GetString("SDE_WARNING"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				
				eventLog.Close();
			}

		}



		private void WriteToXDMAuditLog(EventLog log, string messageText, int eventLogEntryType, short eventID, short categoryColumnID)
		{
			log.WriteEntry(messageText,
				(System.Diagnostics.EventLogEntryType)eventLogEntryType,
				eventID,
				categoryColumnID);

            log.Close();
		}

		public static string GetTimestamp(DateTime value)
		{
			// Four fractional digits, for example 2 March 2024 14:05:09.1234 gives
			// "202403021405091234".
			return value.ToString("yyyyMMddHHmmssffff");
		}

		public bool mSourceExists(string eventLogSourceName)
		{
			return EventLog.SourceExists(eventLogSourceName);
		}

		public bool mCreateEventSource(string eventLogSourceName, string logName, string machineName)
		{
			EventSourceCreationData eventSourceCreationData;

			eventSourceCreationData = new EventSourceCreationData(eventLogSourceName, logName);
			eventSourceCreationData.MachineName = machineName;

			EventLog.CreateEventSource(eventSourceCreationData);

			// This returns whether the source exists after creation, not whether creation itself
			// succeeded.
			return EventLog.SourceExists(eventLogSourceName);
		}

		/// <summary>
		/// Formats the XML document as an indented string for the log entry.
		/// </summary>
		/// <param name="xmlDoc">Current XML log entry</param>
		/// <returns>Indented XML log entry</returns>
		public string FormatXMLString(XmlDocument xmlDoc)
		{
			string writerString = string.Empty;

			XmlWriterSettings settings = new XmlWriterSettings();

			settings.Indent = true;
			settings.IndentChars = "  ";
			settings.NewLineChars = "\r\n";
			settings.NewLineHandling = NewLineHandling.Replace;

			using (MemoryStream ms = new MemoryStream())
			{
				using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(ms, settings))
				{
					xmlDoc.Save(writer);
				}
				// The UTF-8 writer may put a byte-order mark at the start, which becomes the first
				// character of the string.
				writerString = System.Text.UTF8Encoding.UTF8.GetString(ms.ToArray());
			}

			return writerString;
		}
	}
}
