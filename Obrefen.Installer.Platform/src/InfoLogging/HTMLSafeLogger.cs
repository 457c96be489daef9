using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceProcess;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.IO.Compression;

using System.Collections.Generic;

using System.Security.AccessControl;

using System.Reflection;
using Microsoft.Web.Administration;

using Obrefen.Installer.Platform.InfoLogging;

using System.Data.Sql;
using System.Data.SqlClient;

using System.Data.OleDb;
using System.Security.Cryptography.X509Certificates;

namespace Obrefen.Installer.Platform.InfoLogging
{
  /// <summary>
  /// Buffers entries in a side dump file and merges them into the HTML page in timestamp order.
  /// Known passwords are cut out of each entry's text before it is buffered.
  /// </summary>
  [Serializable()]
  [XmlRoot("HTMLSafeLogger")]
  public class HTMLSafeLogger : ILogger, IDisposable
  {
    /// <summary>
    /// Skeleton for a new log file. Marker lines are found by exact whole-line comparison, so their
    /// text must not change: entries go between the log span markers, header links between the
    /// links span markers.
    /// </summary>
    public static string HTMLBegin =        "<!DOCTYPE html>" + System.Environment.NewLine +
                                            "<html lang=\"en\" xmlns=\"http://www.w3.org/1999/xhtml\">" + System.Environment.NewLine +
                                            "<head>" + System.Environment.NewLine +
                                            "<style>" + System.Environment.NewLine +
                                            "a:visited { color:#0000FF }" + System.Environment.NewLine +
                                            "</style>" + System.Environment.NewLine +
                                            "</head>" + System.Environment.NewLine +
                                            "<body>" + System.Environment.NewLine +
                                            "<span id=\"log\">" + System.Environment.NewLine +
                                            "</span id=\"log\">" + System.Environment.NewLine +
                                            "</br>" + System.Environment.NewLine +
                                            "</br>" + System.Environment.NewLine +
                                            "</br>" + System.Environment.NewLine +
                                            "<span id=\"links\">" + System.Environment.NewLine +
                                            "<b><h3>Links</h3></b>" + System.Environment.NewLine +
                                            "</span id=\"links\">" + System.Environment.NewLine +
                                            "</body>" + System.Environment.NewLine +
                                            "</html>";

    private string _logFile = null;
    [XmlAttribute]
    public string logFile
    {
      get
      {
        return _logFile;
      }
      set
      {
        // Buffered entries belong to the current file, so they are merged before the path changes.
        // dumpFile is derived from logFile and would point elsewhere afterwards.
        if (!String.IsNullOrWhiteSpace(_logFile))
        {
          // we are changing the log file after we may have had some entries dumped  so we need to
          // load them first.
          LoadDumpLog();
        }
        _logFile = value;
        // An existing file is left as it is so new entries join it; only a missing file gets the
        // skeleton. Any failure is swallowed and the new path is kept anyway.
        try
        {
          using (LogFileMutex mutex = new LogFileMutex(new string[] { logFile }))
          {
            // No exception from the mutex, so we have exclusive rights to the log file
            if (!File.Exists(logFile))
            {
              // The file does neot exist ... let's create it.
              StreamWriter sw = new StreamWriter(logFile);
              sw.Write(HTMLBegin);
              sw.Close();
            }
          }
        }
        catch(System.Exception)
        {
          // We tried to write the log file. for some reason, it is not allowable.
        }
      }
    }

    /// <summary>
    /// The side file sits next to the log with the extension replaced, e.g. C:\logs\setup.html
    /// gives C:\logs\setup.ldhtml. With no log file set, Path.Combine gets a null directory and
    /// throws.
    /// </summary>
    private string dumpFile
    {
      get
      {
        string path = System.IO.Path.GetDirectoryName(logFile);
        string filename = System.IO.Path.GetFileNameWithoutExtension(logFile) + ".ldhtml";
        return System.IO.Path.Combine(path, filename);
      }
    }

    /// <summary>
    /// Leaves logFile unset, so OutputEntry returns false until one is assigned.
    /// </summary>
    public HTMLSafeLogger(string[] Passwords)
    {
      TrimSpacesFromPasswords(Passwords);
    }

    public HTMLSafeLogger(string log_file, string[] passedInPasswords)
    {
      logFile = log_file;
      TrimSpacesFromPasswords(passedInPasswords);
    }

    public HTMLSafeLogger(string log_file, int verbosity, string[] passedInPasswords)
    {
      // Only 1 to 5 is accepted, checked before the log file is created.
      if( verbosity < 1 || verbosity > 5 )
      {
        throw new System.Exception("Verbosity must be between 1 and 5");
      }
      logFile = log_file;
      Verbosity = verbosity;
      TrimSpacesFromPasswords(passedInPasswords);
    }

    // this function removes whitespaces from the front and the back
    // of the pattern
    private void TrimSpacesFromPasswords(string[] passedInPasswords)
    {
      // A null array or a null element throws here, and so from the constructor. Trimming means "
      // secret " matches only "secret", leaving surrounding spaces in the text.
      Passwords = new string[passedInPasswords.Length];
      for (int i = 0; i < passedInPasswords.Length; i++ )
      {
        Passwords[i] = passedInPasswords[i].Trim();
      }
    }

    /// <summary>
    /// Runs the merge when the object is collected without Dispose. Dispose does not suppress this,
    /// so the merge may run twice; the second run finds no dump and does nothing.
    /// </summary>
    ~HTMLSafeLogger()
    {
      // This function gets called when the object is told to be
      // garbage collected.  We need to put together our log file
      // attempt to write to the log file
      this.Dispose();
    }

    public void Dispose()
    {
      // attempt to write to the log file
      LoadDumpLog();
    }

    public Dictionary<string, string> GetParameters()
    {
      Dictionary<string, string> ret = new Dictionary<string, string>();
      ret["LoggerType"] = "HTMLLogger";
      ret["LogFile"] = logFile;
      return ret;
    }

    // Load Log File ... we are going to append it to the end of the
    // log file
    public bool LoadLogFile(LogFileLoaders.ILogFileLoader logFileLoader)
    {
      try
      {
        using (LogFileMutex mutex = new LogFileMutex(new string[] { logFile }))
        {        
          List<string> lines = new List<string>(File.ReadAllLines(logFile));

          // Our starting point for each item entered...
          int itemIndex = lines.FindLastIndex(l => l == "<span id=\"log\">") + 1;
          // Both starting points come from the last markers in the file. StartLog appends further
          // log and links span pairs, so merging only ever targets the newest section.
          int linkIndex = lines.FindLastIndex(l => l == "<span id=\"links\">") + 1;

          DateTime lastTime = DateTime.MinValue;

          for (LogEntry logEntry = logFileLoader.GetNextLogEntry(); logEntry != null; logEntry = logFileLoader.GetNextLogEntry() )
          {
            if (!logEntry.Timestamp.HasValue)
            {
              logEntry.Timestamp = DateTime.Now;
            }

            DateTime entryTime = logEntry.Timestamp.Value;
            // Entries normally arrive in ascending time, so the search carries on from the last
            // insertion point. An older entry restarts it at the top of the section.
            if( entryTime < lastTime )
            {
              itemIndex = lines.FindLastIndex(l => l == "<span id=\"log\">") + 1;
              linkIndex = lines.FindLastIndex(l => l == "<span id=\"links\">") + 1;
            }
            lastTime = entryTime;

            bool finding_item = true;
            bool finding_link = logEntry.EntryType == LogEntry.Type.Header;


            while (finding_item)
            {
              // Running off the end means the markers are missing or out of order. The method
              // returns without writing, so nothing from this load is saved.
              if (itemIndex >= lines.Count || linkIndex >= lines.Count )
              {
                return false;
              }
              if (lines[itemIndex].Contains("</span id=\"log\">"))
              {
                // We need to move this entry HERE.
                finding_item = false;
              }
              else
              {
                // keep looking ...
                DateTime? itemDateTime = GetTimestampFromLine(lines[itemIndex]);
                // Untimed lines such as breaks and titles give null and are stepped over. The test
                // is strict, so an entry with the same time as an existing line goes after it,
                // keeping arrival order.
                if ((itemDateTime.HasValue) && (entryTime < itemDateTime.Value) )
                {
                  finding_item = false;
                }
              }

              // If we are done with this section, we dump
              if (!finding_item)
              {
                lines.Insert(itemIndex, GetLineFromLogEntry(logEntry));
                // The links span sits below the log span, so each inserted item shifts the link
                // position down by one.
                linkIndex++;
              }
              // Slide other entries down.
              itemIndex++;
            }

            while (finding_link)
            {
              // Link lines hold no bracketed timestamp unless the header text has brackets. So
              // each new link usually lands just before the closing links marker, in the order
              // headers arrive.
              if (lines[linkIndex].Contains("</span id=\"links\">"))
              {
                // We need to move this entry HERE.
                finding_link = false;
              }
              else
              {
                // keep looking ...
                DateTime? linkDateTime = GetTimestampFromLine(lines[linkIndex]);
                if ((linkDateTime.HasValue) && (entryTime < linkDateTime.Value))
                {
                  finding_link = false;
                }
              }

              // If we are done with this section, we dump
              if (!finding_link)
              {
                lines.Insert(linkIndex, GetLinkFromLogEntry(logEntry));
              }
              // Slide other entries down.
              linkIndex++;
            }
          }

          System.IO.File.WriteAllLines(logFile, lines.ToArray());

          return true;
        }
      }
      catch (System.Exception)
      {
      }

      return false;
    }

    // Load a dump log
    public bool LoadDumpLog()
    {
      try
      {
        // Here we are going to have to get a lock on both of these files before we even attempt to output 
        // anything.  
        using (LogFileMutex mutex = new LogFileMutex(new string[] { dumpFile, logFile }))
        {
          // Returns true when there is no dump to merge. The dump is removed afterwards so its
          // entries are not merged twice.
          if (File.Exists(dumpFile))
          {
            if (!LoadLogFile(new LogFileLoaders.RawEntryLogFileLoader(dumpFile)))
            {
              return false;
            }
            File.Delete(dumpFile);
          }

          return true;
        }
      }
      catch (System.Exception)
      {
      }

      return false;
    }

    // Start a log
    public bool StartLog( string title )
    {
      try
      {
        using (LogFileMutex mutex = new LogFileMutex(new string[] { dumpFile, logFile }))
        {
          if (String.IsNullOrEmpty(title))
          {
            title = "HTMLSafeLogger";
          }
          // Whether we are going to add this new log title at the
          // top or the bottom of the file.
          bool top = false;

          // If the log is empty, we'll just put it up at the top of the file.
          // Handle existing dumps.
          LoadDumpLog();
          // Buffered entries were merged just above, so they land in the previous section rather
          // than under the new title.
          List<string> lines = new List<string>(File.ReadAllLines(logFile));
          // A section is empty when its closing marker directly follows its opening one. In a
          // fresh file the opening marker is at index 8 and the closing one at 9, so the title
          // goes at index 9, inside the existing section.
          if (lines.FindLastIndex(l => l == "</span id=\"log\">") == lines.FindLastIndex(l => l == "<span id=\"log\">") + 1)
          {
            // nothing inside the log file ... just put it up top!
            top = true;
          }

          if (top)
          {
            // nothing inside the log file ... just put it up top!
            int spanId = lines.FindLastIndex(l => l == "<span id=\"log\">");
            string htmlTitle = ("<b><h2>" + title + "</h2></b>");
            lines.Insert(spanId + 1, htmlTitle);
          }
          else
          {
            // We append it to the end of the file
            int body = lines.FindLastIndex(l => l == "</body>");

            // A whole new section with its own log and links spans, held as one list element. Once
            // written and read back it becomes separate lines, which later merges find with
            // FindLastIndex.
            string htmlTitle = "<hr>" + System.Environment.NewLine +
                               "<span id=\"log\">" + System.Environment.NewLine +
                               "</br>" + System.Environment.NewLine +
                               "</br>" + System.Environment.NewLine +
                               "<b><h2>" + title + "</h2></b>" + System.Environment.NewLine +
                               "</span id=\"log\">" + System.Environment.NewLine +
                               "</br>" + System.Environment.NewLine +
                               "</br>" + System.Environment.NewLine +
                               "</br>" + System.Environment.NewLine +
                               "<span id=\"links\">" + System.Environment.NewLine +
                               "<b><h3>Links</h3></b>" + System.Environment.NewLine +
                               "</span id=\"links\">";

            // Inserted before the last </body> so the page stays closed after it.
            lines.Insert(body, htmlTitle);
          }

          File.WriteAllLines(logFile, lines.ToArray());
          return true;
        }
      }
      catch (System.Exception)
      {
      }

      return false;
    }

    // output Assembly Info ...
    public bool OutputAssemblyInfo()
    {
      try
      {
        using (LogFileMutex mutex = new LogFileMutex(new string[] { dumpFile }))
        {
          // && stops at the first write that fails, and that false is returned.
          return
          OutputEmptyLine() &&
          OutputEntry(new LogEntry("Date: " + System.DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString(), Obrefen.Installer.Platform.InfoLogging.LogEntry.Type.Standard)) &&
          OutputEntry(new LogEntry("Assembly.FullName = " + Assembly.GetExecutingAssembly().FullName, Obrefen.Installer.Platform.InfoLogging.LogEntry.Type.Standard)) &&
          OutputEntry(new LogEntry("Assembly.Location = " + Assembly.GetExecutingAssembly().Location, Obrefen.Installer.Platform.InfoLogging.LogEntry.Type.Standard)) &&
          OutputEntry(new LogEntry("OSVersion: " + System.Environment.OSVersion.Version.ToString(), Obrefen.Installer.Platform.InfoLogging.LogEntry.Type.Standard)) &&
          OutputEntry(new LogEntry(".Net Version: " + System.Environment.Version.ToString(), Obrefen.Installer.Platform.InfoLogging.LogEntry.Type.Standard)) &&
          OutputEmptyLine() &&
          OutputEmptyLine();
        }
      }
      catch (System.Exception)
      {
      }
      return false;
    }

    public string GetLogPrefix()
    {
      return LogPrefix;
    }

    public void SetLogPrefix(string log_prefix)
    {
      LogPrefix = log_prefix;
    }

    [XmlAttribute]
    public string LogPrefix = "HTMLSafeLogger";

    /// <summary>
    /// Entries above this level are dropped; 5, the highest accepted, lets all through.
    /// </summary>
    int Verbosity = 5;

    string[] Passwords;

    // Output an entry.
    public bool OutputEntry(LogEntry logEntry)
    {
      // you try to do everything, but eventually, execution stops here because
      // you can't write to the log.
      try
      {
        // Filtered entries count as success, so callers chaining outputs with && are not stopped
        // by them.
        if (logEntry.Verbosity > Verbosity)
        {
          // output verbosity is greater than the verbosity of this object
          return true;
        }

        if (String.IsNullOrWhiteSpace(logFile))
        {
          // No log file ... return false.
          return false;
        }

        // Entries are stamped at output time, not merge time, so the merge orders them by when
        // they were logged.
        if (!logEntry.Timestamp.HasValue)
        {
          logEntry.Timestamp = DateTime.Now;
        }

        if (String.IsNullOrEmpty(logEntry.Source))
        {
          logEntry.Source = LogPrefix;
        }

        string safeText = logEntry.LogObject.ToString();
        bool foundPassword = false;
        foreach (string password in Passwords)
        {
          // Empty passwords are skipped because String.Replace throws on an empty search string.
          // Matching is case-sensitive and the match is removed, e.g. "pwd=abc123;" with password
          // "abc123" becomes "pwd=;".
          if (!String.IsNullOrEmpty(password) && safeText.Contains(password))
          {
            // Found a password in the logEntry.LogObject.ToString()
            safeText = safeText.Replace(password, "");
            foundPassword = true;
          }
        }

        if (foundPassword)
        {
          // The replacement entry keeps type and timestamp but takes LogPrefix as source and
          // verbosity 3, whatever the original had.
          LogEntry passwordSafeLogEntry = new LogEntry(
                                                safeText,
                                                logEntry.EntryType,
                                                logEntry.Timestamp,
                                                LogPrefix,
                                                3
                                               );
          return new RawEntryLogger(dumpFile).OutputEntry(passwordSafeLogEntry);
        }

        // Nothing reaches the page here; entries are appended to the dump file and merged later by
        // LoadDumpLog.
        return new RawEntryLogger(dumpFile).OutputEntry(logEntry);
      }
      catch (System.Exception)
      {
      }
      return false;
    }

    public bool OutputEmptyLine()
    {
      try
      {
        // The bare "</br>" text is what GetLineFromLogEntry turns into a plain break. It is sent
        // at verbosity 3, so a logger set below 3 drops it, and this still reports true.
        OutputEntry(new LogEntry("</br>", LogEntry.Type.Standard, null, null, 3));
        return true;
      }
      catch (System.Exception)
      {
      }

      return false;
    }

    private string GetLineFromLogEntry(LogEntry logEntry)
    {
      // you try to do everything, but eventually, execution stops here because
      // you can't write to the log.
      try
      {
        // Breaks are written without source or timestamp, so the merge treats them as untimed
        // lines.
        if (logEntry.LogObject.ToString() == "</br>")
        {
          // this is an empty line
          return "</br>";
        }

        if (!logEntry.Timestamp.HasValue)
        {
          logEntry.Timestamp = DateTime.Now;
        }

        if (String.IsNullOrEmpty(logEntry.Source))
        {
          logEntry.Source = LogPrefix;
        }

        // The bracketed timestamp is what GetTimestampFromLine reads back to order later merges. A
        // Source containing "[" would shift what it reads.
        string header = "<b>" + logEntry.Source + "</b> [" + logEntry.Timestamp.Value.ToString(Logging.dateTimeFormat) + "]: ";

        switch (logEntry.EntryType)
        {
          case LogEntry.Type.Header:
            {
              DateTime dt = ((logEntry.Timestamp.HasValue) ? logEntry.Timestamp.Value : DateTime.Now);
              // GetLinkFromLogEntry builds this id the same way. The two must stay identical or
              // the link in the links span will not reach its header.
              string id = dt.Month.ToString() + dt.Day.ToString() + dt.Year.ToString() + dt.Hour.ToString() + dt.Month.ToString() + dt.Second.ToString() + dt.Millisecond.ToString() + (logEntry.LogObject.GetHashCode() % 10000).ToString();
              return "<span style=\"BACKGROUND-COLOR: #aaffff\">" + header + "<a id=\"" + id + "\">" + logEntry.LogObject.ToString() + "</a></span></br>";
            }
          case LogEntry.Type.Important:
            return "<span style=\"BACKGROUND-COLOR: #ffaaff\">" + header + "[IMPORTANT] " + logEntry.LogObject.ToString() + "</span></br>";
          case LogEntry.Type.Warning:
            return "<span style=\"BACKGROUND-COLOR: #ffad5f\">" + header + "[WARNING] " + logEntry.LogObject.ToString() + "</span></br>";
          case LogEntry.Type.Error:
            return "<span style=\"BACKGROUND-COLOR: #ff9999\">" + header + "[ERROR] " + logEntry.LogObject.ToString() + "</span></br>";
          case LogEntry.Type.Standard:
          default:
            return header + logEntry.LogObject.ToString() + "</br>";
        }
      }
      catch (System.Exception)
      {
      }

      return null;
    }

    private string GetLinkFromLogEntry(LogEntry logEntry)
    {
      // Don't bother worrying if this is a warning.
      // this function should only get called during a header entry.

      try
      {
        DateTime dt = ((logEntry.Timestamp.HasValue) ? logEntry.Timestamp.Value : DateTime.Now);
        string id = dt.Month.ToString() + dt.Day.ToString() + dt.Year.ToString() + dt.Hour.ToString() + dt.Month.ToString() + dt.Second.ToString() + dt.Millisecond.ToString() + (logEntry.LogObject.GetHashCode() % 10000).ToString();
        return "<a href=\"#" + id + "\">" + logEntry.LogObject.ToString() + "</a></br>";
      }
      catch (System.Exception)
      {
      }

      return null;
    }

    private DateTime? GetTimestampFromLine(string line)
    {
      DateTime? dt;
      try
      {
        // Takes the text between the first "[" and the next "]". With no "[", IndexOf gets a start
        // of -1 and throws, giving null.
        int index = line.IndexOf("[");
        int endIndex = line.IndexOf("]", index);
        string time = line.Substring(index + 1, endIndex - (index + 1));

        dt = DateTime.ParseExact( time, Logging.dateTimeFormat, new System.Globalization.CultureInfo("en-US"));
      }
      catch (System.Exception)
      {
        dt = null;
      }

      return dt;
    }
  }
}
