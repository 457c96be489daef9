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
using System.IO.MemoryMappedFiles;

using System.Reflection;
using Microsoft.Web.Administration;

using Obrefen.Installer.Platform.InfoLogging;

using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Security.Cryptography.X509Certificates;

using System.Globalization;

namespace Obrefen.Installer.Platform.InfoLogging
{
  /// <summary>
  /// Buffers entries in a side dump file and merges them into the HTML page in timestamp order,
  /// with a linked index of headers.
  /// </summary>
  [Serializable()]
  [XmlRoot("HTMLLogger")]
  public class HTMLLogger : ILogger, IDisposable
  {
    /// <summary>
    /// Skeleton for new files. Markers are found by exact whole-line match, so their text must stay
    /// as is.
    /// </summary>
    public static string HTMLBegin = "<!DOCTYPE html>" + System.Environment.NewLine +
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
        // Entries buffered for the current file are merged before the path, and with it dumpFile,
        // changes.
        if (!String.IsNullOrWhiteSpace(_logFile))
        {
          // we are changing the log file after we may have had some entries dumped  so we need to
          // load them first.
          LoadDumpLog();
        }
        _logFile = value;
        // Existing files are kept so entries join them; only a missing file gets the skeleton.
        // Failures are swallowed and the new path is kept.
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
        catch (System.Exception)
        {
          // We tried to write the log file. for some reason, it is not allowable.
        }
      }
    }

    /// <summary>
    /// Same folder and name as the log, with extension .ldhtml. Throws when no log file is set.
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


    [XmlAttribute]
    public string LogPrefix = "HTMLLogger";
    /// <summary>
    /// Entries above this level are dropped; 5 lets all through.
    /// </summary>
    private int Verbosity = 5;

    /// <summary>
    /// XmlSerializer needs a public parameterless constructor; logFile and LogPrefix then come from
    /// attributes.
    /// </summary>
    public HTMLLogger()
    {
    }

    public HTMLLogger(string log_file)
    {
      logFile = log_file;
    }

    public HTMLLogger(string log_file, int verbosity)
    {
      // Only 1 to 5 is accepted, checked before the log file is created.
      if( verbosity < 1 || verbosity > 5 )
      {
        throw new System.Exception("Verbosity must be between 1 and 5");
      }
      logFile = log_file;
      Verbosity = verbosity;
    }

    /// <summary>
    /// Merges when collected without Dispose; a repeat run finds no dump and does nothing.
    /// </summary>
    ~HTMLLogger()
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
          // Both starting points come from the last markers, so only the newest section, added by
          // StartLog, is searched.
          int linkIndex = lines.FindLastIndex(l => l == "<span id=\"links\">") + 1;

          DateTime lastTime = DateTime.MinValue;

          for (LogEntry logEntry = logFileLoader.GetNextLogEntry(); logEntry != null; logEntry = logFileLoader.GetNextLogEntry() )
          {
            if (!logEntry.Timestamp.HasValue)
            {
              logEntry.Timestamp = DateTime.Now;
            }

            DateTime entryTime = logEntry.Timestamp.Value;
            // Entries usually arrive in ascending time, so the search resumes where the last one
            // was inserted. An older entry restarts it at the section top.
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
              // Running off the end means a marker is missing or misplaced. The method returns
              // without writing, so this load saves nothing.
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
                // Lines without a timestamp, such as breaks and titles, parse as null and are
                // passed over. The strict test puts an entry after existing lines with the same
                // time.
                if ((itemDateTime.HasValue) && (entryTime < itemDateTime.Value) )
                {
                  finding_item = false;
                }
              }

              // If we are done with this section, we dump
              if (!finding_item)
              {
                lines.Insert(itemIndex, GetLineFromLogEntry(logEntry));
                // The links span lies below the log span, so every inserted item moves the link
                // position down one.
                linkIndex++;
              }
              // Slide other entries down.
              itemIndex++;
            }

            // Link lines carry no bracketed timestamp unless header text has brackets, so new
            // links usually go just before the closing links marker, in arrival order.
            while (finding_link)
            {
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
          // Returns true when there is nothing to merge; the dump is deleted so entries are not
          // merged twice.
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
            title = "HTMLLogger";
          }
          // Whether we are going to add this new log title at the
          // top or the bottom of the file.
          bool top = false;

          // If the log is empty, we'll just put it up at the top of the file.
          // Handle existing dumps.
          LoadDumpLog();
          // The dump was merged just above, so earlier entries stay in the previous section.
          List<string> lines = new List<string>(File.ReadAllLines(logFile));
          // A section is empty when its closing marker follows the opening one directly; a fresh
          // file has them at 8 and 9, so the title goes at index 9.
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

            // Kept as one list element; after writing and rereading it becomes separate lines for
            // later FindLastIndex searches.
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

            // Goes before the last </body> so the page stays closed.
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
          // && stops at the first failed write, and false is returned.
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

    // Output an entry.
    public bool OutputEntry(LogEntry logEntry)
    {
      // you try to do everything, but eventually, execution stops here because
      // you can't write to the log.
      try
      {
        // Filtered entries still report success, so && chains carry on.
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

        // Stamped at output time so the merge orders entries by when they were logged.
        if (!logEntry.Timestamp.HasValue)
        {
          logEntry.Timestamp = DateTime.Now;
        }

        if (String.IsNullOrEmpty(logEntry.Source))
        {
          logEntry.Source = LogPrefix;
        }

        // Entries go to the dump file, not the page; LoadDumpLog merges them later.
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
        // The "</br>" text becomes a bare break on merge. At verbosity 3 it is dropped by loggers
        // set lower, and this still returns true.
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
        // Breaks carry no source or timestamp, so merges treat them as untimed.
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

        // GetTimestampFromLine reads this bracketed timestamp back to order later merges, so its
        // place and format must stay in step with it.
        string header = "<b>" + logEntry.Source + "</b> [" + logEntry.Timestamp.Value.ToString(Logging.dateTimeFormat) + "]: ";

        switch (logEntry.EntryType)
        {
          case LogEntry.Type.Header:
            {
              DateTime dt = ((logEntry.Timestamp.HasValue) ? logEntry.Timestamp.Value : DateTime.Now);
              // Must match the id in GetLinkFromLogEntry exactly, or the index link will not reach
              // this header.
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
        // Reads between the first "[" and the next "]". A line with no "[" makes IndexOf throw and
        // yields null.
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
