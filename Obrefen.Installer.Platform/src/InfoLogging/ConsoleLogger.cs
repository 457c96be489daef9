using System;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Management;
using System.IO.Compression;

using System.Collections.Generic;

using System.Security.AccessControl;
using System.IO.MemoryMappedFiles;

using Microsoft.Web.Administration;

using Obrefen.Installer.Platform.InfoLogging;

using System.Data.Sql;
using System.Data.SqlClient;

using System.Data.OleDb;
using System.Security.Cryptography.X509Certificates;

namespace Obrefen.Installer.Platform.InfoLogging
{
  /// <summary>
  /// Writes only the entry text to the console, with no timestamp or source.
  /// </summary>
  [Serializable()]
  [XmlRoot("ConsoleLogger")]
  public class ConsoleLogger : ILogger
  {
    public int Verbosity = 5;
    public ConsoleLogger()
    { }
    public ConsoleLogger(int verbosity)
    {
      if (verbosity < 1 || verbosity > 5)
      {
        throw new System.Exception("Verbosity must be between 1 and 5");
      }
      Verbosity = verbosity;
    }
    public Dictionary<string, string> GetParameters()
    {
      Dictionary<string, string> ret = new Dictionary<string, string>();
      ret["LoggerType"] = "ConsoleLogger";
      return ret;
    }
    public bool OutputEntry(LogEntry logEntry)
    {
      try
      {
        // Entries above Verbosity are skipped but still reported as success. The default of 5 lets
        // everything through.
        if (logEntry.Verbosity > Verbosity)
        {
          // output verbosity is greater than the verbosity of this object
          return true;
        }
        else
        {
          System.Console.WriteLine(logEntry.LogObject.ToString());
          return true;
        }
      }
      catch (System.Exception)
      {
      }
      return false;
    }
  }
}
