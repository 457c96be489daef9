using System;
using System.IO;
using System.Text;
#region Using OBREFEN DDK libraries
using XEROXGETCONFIGLib;
using XEROXSETCONFIGLib;
#endregion

namespace Obrefen.VELVELIN.Discovery.CalriRen.NonComPlus {
	/// <summary>
	/// Runs the configuration kit directly, passing settings through temporary files because the
	/// kit takes file paths, not strings.
	/// </summary>
	public class FxConfig : IFxConfig {
		private const String CONFIG_INI_FILE = "config.ini";

		#region members
		/// <summary>
		/// Defaults only; GetConfig and SetConfig use their parameters, not these fields.
		/// </summary>
		private string m_ipAddress ="203.0.113.206";
		private string m_userName = "admin";
		private string m_CodeWord = "1111";
		private FileInfo m_logFile;
		private FileInfo m_configIni;
		private FileInfo m_xmlFile;
		private String m_logFileString;
		private bool m_logOK;
		private SetConfigClass m_setConfigClass = new SetConfigClass();
		private GetConfigClass m_getConfigClass = new GetConfigClass();
		private StringBuilder m_sb = new StringBuilder();

		public GetConfigClass GetConfigClass { get { return m_getConfigClass; } set { m_getConfigClass = value; } }
		public FileInfo XmlFile { get { return m_xmlFile; } set { m_xmlFile = value; } }
		public StringBuilder Sb { get { return m_sb; } set { m_sb = value; } }
		public bool LogOK { get { return m_logOK; } set { m_logOK = value; } }
		public SetConfigClass SetConfigClass { get { return m_setConfigClass; } set { m_setConfigClass = value; } }
		public string IpAddress { get { return m_ipAddress; } set { m_ipAddress = value; } }
        public String UserName { get { return m_userName; } set { m_userName = value; } }
        public String Password { get { return m_CodeWord; } set { m_CodeWord = value; } }
		public FileInfo ConfigIni { get { return m_configIni; } set { m_configIni = value; } }
		public FileInfo LogFile { get { return m_logFile; } set { m_logFile = value; } }
		public string LogFileString { get { return m_logFileString; } set { m_logFileString = value; } }
		#endregion

		/// <summary>
		/// A log line reaching this many characters makes ReadLog throw OverflowException.
		/// </summary>
		public const int MAX_FILELINECHARCOUNT = 256;		// No of chars in 1 line text file

		public int GetConfig(string ipAddress, String userName, String password, String fxXmlIn, out String fxXmlOut, out String log) {
			int ret = 0;
			try {
				Init(fxXmlIn);
				// The kit writes its result XML into XmlFile, overwriting the request XML written
				// by Init.
				ret = GetConfigClass.GetConfig(ipAddress, userName, password, ConfigIni.FullName, XmlFile.FullName, LogFile.FullName, 1);
				// ReadLog runs before reading XmlFile, and it deletes the log file itself.
				ReadLog();
				
				log = LogFileString;
				using (StreamReader sr = new StreamReader(XmlFile.FullName)) {
					fxXmlOut = GetFileContent(sr);
				}
			} finally {
				// Cleanup also runs when the kit or a read throws, so temporary files do not pile
				// up.
				Cleanup();
			}
			return ret;
		}

        public int SetConfig(string ipAddress, String userName, String password, String fxXmlIn, out String log) {
            try {
                Init(fxXmlIn);

                int ret = SetConfigClass.SetConfig(ipAddress, userName, password, ConfigIni.FullName, XmlFile.FullName, LogFile.FullName, 1 );
                
                ReadLog();

                log = LogFileString;

                return ret;
            } finally {
                Cleanup();
            }
        }

		public void Init(String fxXmlIn) {
			// GetTempFileName creates an empty file, so the log path already exists before the kit
			// writes to it.
			String logFilePath = Path.GetTempFileName();
			LogFile = new FileInfo(logFilePath);
			LogFileString = String.Empty;

			// config.ini is shared by every call in the temp folder and written only when missing,
			// so edits to these timeouts do not reach an existing file.
			ConfigIni = new FileInfo(Path.Combine(Path.GetTempPath(), CONFIG_INI_FILE));
			if (!ConfigIni.Exists) {
				using (StreamWriter sw = new StreamWriter(ConfigIni.Create())) {
					sw.WriteLine("[Printer]");
					sw.WriteLine("SoapTimeout=60");
					sw.WriteLine("SnmpTimeout=30");
					sw.WriteLine("RebootTimeout=60");
				}
			}

			String xmlFilePath = Path.GetTempFileName();
			XmlFile = new FileInfo(xmlFilePath);
			// OpenWrite does not truncate; this relies on the temporary file being new and empty.
			using (FileStream fs = XmlFile.OpenWrite()) {
				using (StreamWriter sw = new StreamWriter(fs)) {
					sw.Write(fxXmlIn);
				}
			}
		}

		/// <summary>
		/// Removes only the log and XML files; config.ini is kept for later calls. A file still
		/// locked is left behind silently.
		/// </summary>
		public void Cleanup() {
			try {
				if (LogFile.Exists) { LogFile.Delete(); }
				if (XmlFile.Exists) { XmlFile.Delete(); }
			} catch (IOException) {
				// The process cannot access the file because it is being used by another process.
				// HRESULT: 0x80070020
			} catch (System.Security.SecurityException) {
			} catch (UnauthorizedAccessException) {
			}
		}

		/// <summary>
		/// LogOK ends true only if the log is non-empty and every line contains "OK"; an empty log
		/// counts as failure.
		/// </summary>
		private void ReadLog() {
			// Sb is shared state, so it is cleared first to keep earlier calls' log text out.
			Sb.Length = 0;
			LogOK = true;
			using (StreamReader sr = new StreamReader(LogFile.OpenRead())) {
				if (sr.Peek() == -1) {
					LogOK = false;
					return;
				}
				String line = null;
				while ((line = GetFileContentLineByLine(sr, MAX_FILELINECHARCOUNT)) != null) {
					if (line.IndexOf("OK") == -1) {
						LogOK = false;
					}
					Sb.AppendLine(line);
				}
				sr.Close();
			}
			LogFileString = Sb.ToString();
			LogFile.Delete();
		}

		/// <summary>
		/// Reads the whole reader in chunks of 1000 characters; a short read is trimmed so unused
		/// buffer slots are not appended.
		/// </summary>
		public static string GetFileContent(TextReader reader) {
			StringBuilder sb = new StringBuilder();
			char[] buf = null;
			while (reader.Peek() >= 0) {
				buf = new Char[1000];
				int readed = reader.Read(buf, 0, buf.Length);
				if (readed < 1000) {
					Array.Resize(ref buf, readed);
				}
				sb.Append(buf);
			}
			return sb.ToString();
		}

        /// <summary>
        /// Get a line text string from the text file.
        /// If exceeded limit: throw OverflowException error.
        /// </summary>
        /// <param name="reader">FileStream reader</param>
        /// <param name="limit">No of chars in 1 line text file</param>
        /// <returns>the line, or null at the end of the file</returns>
        private String GetFileContentLineByLine(TextReader reader, Int32 limit) {
            int readed = 0;
            StringBuilder sb = new StringBuilder();

            // Stops at a line feed, which is not kept; a carriage return before it stays in the
            // line.
            while ((readed = reader.Read()) != -1 && (ushort)readed != 0x0a) {
                Char ch = (Char)readed;
                sb.Append(ch);
                if (sb.Length >= limit) {
                    throw new OverflowException("SCDb.GetFileContentLineByLine2 Input too long !!! " + "str.Length=" + sb.Length + ", limit=" + limit);
                }
            }
            // Returns null only at end of input with nothing read, so an empty line before the end
            // still comes back as a string.
            if (readed == -1 && sb.Length == 0) { return null; }
            // Empty lines get no line feed and come back as an empty string.
            if (sb.Length > 0) { sb.Append('\n'); }	// put for the \n in StreamReader.ReadLine, so that System.Text.RegularExpressions.Regex can work on it.

            return sb.ToString();
        }

    }
}
