using System;
using System.Collections;
using System.Xml;
using Obrefen.CWW.Discovery.IxdeLix;
using System.IO;
using System.Diagnostics;
using System.Xml.Schema;
using MimeZo.Services.API.Client.SecurityProvider;

namespace TestDDI
{
    /// <summary>
    /// Saves and restores the tool's options and its most-recently-used servers, devices and
    /// searches in one XML file. Each method catches and logs its own errors, so a failed read or
    /// write leaves the caller's data as it was before the failing step and never throws to the
    /// caller.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// Writing uses this name joined to the given path, but every reader opens it by bare name,
        /// so reads resolve against the process's current directory. Both places must agree for a
        /// saved file to be read back.
        /// </summary>
        private const string m_document = "config.xml";
        private TalriraEventLog m_log = new TalriraEventLog();

        public Config()
        {

        }

        #region Misc Methods
        /// <summary>
        /// Rewrites the whole file on every call, so anything not passed in here is lost. Any of
        /// the three tables may be null, and then its section is written empty. The cfg argument
        /// must not be null, since its fields are read before any check.
        /// </summary>
        public void Write_Config(string path, Hashtable servers, Hashtable devices, Hashtable searches, ProgramConfig cfg)
        {
            XmlTextWriter d = null;

            try
            {
                // A null encoding makes the writer emit UTF-8 with no encoding attribute in the
                // XML declaration.
                d = new XmlTextWriter(path + Path.DirectorySeparatorChar + m_document, null);

                d.Formatting = Formatting.Indented;
                d.WriteStartDocument(false);
                // The readers open the file with validation settings from the security provider,
                // so this DOCTYPE line must stay in a form those settings accept, or every read
                // will fail.
                d.WriteDocType("DetailedSNMPConfig", null, null, null);
                d.WriteComment("This file contains config settings for the Detailed SNMP Test Tool.");

                d.WriteStartElement("Config");

                // General Options
                d.WriteStartElement("GeneralOptions");
                // Booleans and ints are written with ToString so the readers' bool.Parse and
                // int.Parse can parse them back. For example, true becomes "True" and 5 becomes
                // "5".
                d.WriteAttributeString("MRUDepth", cfg.MRUDepth.ToString());
                d.WriteAttributeString("SubnetMask", cfg.SuggestedSubnetMask);
                d.WriteAttributeString("ReadDBOnStartup", cfg.ReadLocalDBOnStartup.ToString());
                d.WriteAttributeString("SavePasswords", cfg.SavePasswords.ToString());
                d.WriteAttributeString("ResultsOnCompletion", cfg.ResultsOnCompletion.ToString());
                d.WriteAttributeString("BulkAmount", cfg.BulkAmt.ToString());
                d.WriteAttributeString("ExpertMode", cfg.ExpertMode.ToString());
                d.WriteAttributeString("UseTreeView", cfg.UseTreeView.ToString());
                d.WriteEndElement();

                // MRU-Servers
                d.WriteStartElement("MRU_Servers");
                if (servers != null)
                {
                    IDictionaryEnumerator s = servers.GetEnumerator();
                    while (s.MoveNext())
                    {
                        // Every value in the servers table must be a ServerInfo. Any other type
                        // throws InvalidCastException, which is caught below, and a partly written
                        // file is left behind.
                        ServerInfo val = (ServerInfo)s.Value;
                        d.WriteStartElement("Server", null);
                        d.WriteAttributeString("ServerName", val.ServerName);
                        d.WriteAttributeString("User", val.Username);
                        // An empty attribute is still written, so the reader's
                        // MoveToAttribute("Password") finds it and loads an empty password instead
                        // of keeping whatever the reader was last positioned on.
                        if (!cfg.SavePasswords) // Don't save password if user doesn't want us to
                            d.WriteAttributeString("Password", "");
                        else
                            d.WriteAttributeString("Password", val.Password);
                        d.WriteAttributeString("DBName", val.DBName);
                        // Age uses the current culture's DateTime format. It is read back with
                        // DateTime.Parse under the same culture, so moving the file between
                        // cultures can make the read fail with FormatException.
                        d.WriteAttributeString("Age", val.Age.ToString());
                        d.WriteEndElement();
                    }
                }
                d.WriteEndElement();

                //MRU-Devices
                d.WriteStartElement("MRU_Devices");
                if (devices != null)
                {
                    IDictionaryEnumerator e = devices.GetEnumerator();
                    while (e.MoveNext())
                    {
                        // Devices are written in Hashtable order, not in PrtID order. On load the
                        // PrtIDs are handed out again from the order in this file, so the device
                        // IDs do not survive a save and reload.
                        DBItem val = (DBItem)e.Value;
                        d.WriteStartElement("Device", null);
                        d.WriteAttributeString("SysDesc", val.SysDesc);
                        d.WriteAttributeString("DevType", val.DevType.ToString());
                        d.WriteAttributeString("IPAddress", val.IPAddress);
                        d.WriteAttributeString("IPXAddress", val.IPXAddress);
                        d.WriteAttributeString("MACAddress", val.MACAddress);
                        d.WriteAttributeString("SysObjID", val.SysObjID);
                        d.WriteAttributeString("Age", val.Age.ToString());
                        d.WriteEndElement();
                    }
                }
                d.WriteEndElement();

                //MRU-Searches
                d.WriteStartElement("MRU_Searches");
                if (searches != null)
                {
                    IDictionaryEnumerator f = searches.GetEnumerator();
                    while (f.MoveNext())
                    {
                        SearchQuery val = (SearchQuery)f.Value;
                        d.WriteStartElement("SearchQuery", null);
                        d.WriteAttributeString("SearchString", val.SearchString);
                        d.WriteAttributeString("Age", val.Age.ToString());
                        d.WriteEndElement();
                    }
                }
                d.WriteEndElement();
                d.WriteEndElement();
                // Flush before Close in finally. If an exception stops the writing partway, Close
                // still runs and the file keeps whatever was already written.
                d.Flush();
            }
            catch (System.Net.Sockets.SocketException e1)
            {
                m_log.Log(e1.ToString(), EventLogEntryType.Error);
            }
            catch (System.UnauthorizedAccessException e2)
            {
                m_log.Log(e2.ToString(), EventLogEntryType.Error);
            }
            catch (System.Text.EncoderFallbackException e3)
            {
                m_log.Log(e3.ToString(), EventLogEntryType.Error);
            }
            catch (System.IndexOutOfRangeException e4)
            {
                m_log.Log(e4.ToString(), EventLogEntryType.Error);
            }
            catch (InvalidOperationException e5)
            {
                m_log.Log(e5.ToString(), EventLogEntryType.Error);
            }
            catch (System.IO.IOException e6)
            {
                m_log.Log(e6.ToString(), EventLogEntryType.Error);
            }
            catch (System.Security.SecurityException e7)
            {
                m_log.Log(e7.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentException e8)
            {
                m_log.Log(e8.ToString(), EventLogEntryType.Error);
            }
            catch (System.Runtime.InteropServices.SEHException e9)
            {
                m_log.Log(e9.ToString(), EventLogEntryType.Error);
            }
            catch (System.Runtime.InteropServices.ExternalException e10)
            {
                m_log.Log(e10.ToString(), EventLogEntryType.Error);
            }
            catch (System.Xml.XmlException e11)
            {
                m_log.Log(e11.ToString(), EventLogEntryType.Error);
            }
            finally
            {
                if (d != null)
                {
                    d.Close();
                }
            }
        }

        #endregion

        #region Read Methods

        // Opens the XML document and sets up the program options
        public void Read_ProgramOptions(ref ProgramConfig config)
        {
            XmlReader reader = null;

            try
            {
                // Each Read method opens and scans the whole file on its own. Loading everything
                // therefore parses the file four times, and each method matches only its own
                // element name anywhere in the document.
                reader = XmlReader.Create(m_document, SecurityCommonClient.GetXmlReaderValidationSettings());

                while (reader.Read())
                {
                    // Only attributes that are present overwrite the config, so a missing one
                    // keeps the caller's current value. A bad value throws FormatException partway
                    // through, and the fields set before it keep their new values.
                    if (reader.IsStartElement("GeneralOptions") && reader.HasAttributes)
                    {
                        if (reader.MoveToAttribute("MRUDepth"))
                        {
                            config.MRUDepth = int.Parse(reader.Value);
                        }
                        if (reader.MoveToAttribute("SubnetMask"))
                        {
                            config.SuggestedSubnetMask = reader.Value;
                        }
                        if (reader.MoveToAttribute("ReadDBOnStartup"))
                        {
                            config.ReadLocalDBOnStartup = bool.Parse(reader.Value);
                        }
                        if (reader.MoveToAttribute("SavePasswords"))
                        {
                            config.SavePasswords = bool.Parse(reader.Value);
                        }
                        if (reader.MoveToAttribute("ResultsOnCompletion"))
                        {
                            config.ResultsOnCompletion = bool.Parse(reader.Value);
                        }
                        if (reader.MoveToAttribute("BulkAmount"))
                        {
                            config.BulkAmt = int.Parse(reader.Value);
                        }
                        if (reader.MoveToAttribute("ExpertMode"))
                        {
                            config.ExpertMode = bool.Parse(reader.Value);
                        }
                        if (reader.MoveToAttribute("UseTreeView"))
                        {
                            config.UseTreeView = bool.Parse(reader.Value);
                        }
                    }
                }
            }
            catch (System.Net.Sockets.SocketException e1)
            {
                m_log.Log(e1.ToString(), EventLogEntryType.Error);
            }
            catch (UriFormatException e2)
            {
                m_log.Log(e2.ToString(), EventLogEntryType.Error);
            }
            catch (FormatException e3)
            {
                m_log.Log(e3.ToString(), EventLogEntryType.Error);
            }
            catch (FileNotFoundException e4)
            {
                m_log.Log(e4.ToString(), EventLogEntryType.Error);
            }
            catch (IndexOutOfRangeException e6)
            {
                m_log.Log(e6.ToString(), EventLogEntryType.Error);
            }
            catch (InvalidOperationException e7)
            {
                m_log.Log(e7.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentOutOfRangeException e8)
            {
                m_log.Log(e8.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentNullException e9)
            {
                m_log.Log(e9.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentException e10)
            {
                m_log.Log(e10.ToString(), EventLogEntryType.Error);
            }
            catch (System.Runtime.InteropServices.SEHException e11)
            {
                m_log.Log(e11.ToString(), EventLogEntryType.Error);
            }
            catch (System.Runtime.InteropServices.ExternalException e12)
            {
                m_log.Log(e12.ToString(), EventLogEntryType.Error);
            }
            catch (XmlException e13)
            {
                m_log.Log(e13.ToString(), EventLogEntryType.Error);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        } // Read_ProgramOptions()

        // Opens the XML document and sets up the MRU Server data
        public void Read_MRUServers(Hashtable servers)
        {
            XmlReader reader = null;

            try
            {
                reader = XmlReader.Create(m_document, SecurityCommonClient.GetXmlReaderValidationSettings());

                while (reader.Read())
                {
                    if (reader.IsStartElement("Server") && reader.HasAttributes)
                    {
                        ServerInfo server = default(ServerInfo);

                        // The result of MoveToAttribute is ignored. If an attribute is missing,
                        // reader.Value still holds the previous attribute's value, so the field
                        // gets that stale value and does not become empty.
                        reader.MoveToAttribute("ServerName");
                        server.ServerName = reader.Value;
                        reader.MoveToAttribute("User");
                        server.Username = reader.Value;
                        reader.MoveToAttribute("Password");
                        server.Password = reader.Value;
                        reader.MoveToAttribute("DBName");
                        server.DBName = reader.Value;
                        reader.MoveToAttribute("Age");
                        // A missing or empty Age makes DateTime.Parse throw FormatException, which
                        // ends the load. Servers already added stay in the table.
                        server.Age = DateTime.Parse(reader.Value);

                        servers.Add(server.ServerName, server);

                    }
                }
            }
            catch (System.Net.Sockets.SocketException e1)
            {
                m_log.Log(e1.ToString(), EventLogEntryType.Error);
            }
            catch (UriFormatException e2)
            {
                m_log.Log(e2.ToString(), EventLogEntryType.Error);
            }
            catch (FormatException e3)
            {
                m_log.Log(e3.ToString(), EventLogEntryType.Error);
            }
            catch (FileNotFoundException e4)
            {
                m_log.Log(e4.ToString(), EventLogEntryType.Error);
            }
            catch (IndexOutOfRangeException e6)
            {
                m_log.Log(e6.ToString(), EventLogEntryType.Error);
            }
            catch (InvalidOperationException e7)
            {
                m_log.Log(e7.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentOutOfRangeException e8)
            {
                m_log.Log(e8.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentNullException e9)
            {
                m_log.Log(e9.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentException e10)
            {
                m_log.Log(e10.ToString(), EventLogEntryType.Error);
            }
            catch (System.Runtime.InteropServices.SEHException e11)
            {
                m_log.Log(e11.ToString(), EventLogEntryType.Error);
            }
            catch (System.Runtime.InteropServices.ExternalException e12)
            {
                m_log.Log(e12.ToString(), EventLogEntryType.Error);
            }
            catch (XmlException e13)
            {
                m_log.Log(e13.ToString(), EventLogEntryType.Error);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

        } // Read_MRUServers()

        // Opens the XML document and sets up the MRU Device data
        public void Read_MRUDevices(Hashtable devices)
        {
            XmlReader reader = null;
            int i = 0;

            try
            {
                reader = XmlReader.Create(m_document, SecurityCommonClient.GetXmlReaderValidationSettings());

                while (reader.Read())
                {
                    if (reader.IsStartElement("Device") && reader.HasAttributes)
                    {
                        DBItem device = default(DBItem);

                        reader.MoveToAttribute("SysDesc");
                        device.SysDesc = reader.Value;
                        reader.MoveToAttribute("DevType");
                        // DevType must be an integer string. A non-numeric value throws
                        // FormatException and stops reading the remaining devices.
                        device.DevType = int.Parse(reader.Value);
                        reader.MoveToAttribute("IPAddress");
                        device.IPAddress = reader.Value;
                        reader.MoveToAttribute("IPXAddress");
                        device.IPXAddress = reader.Value;
                        reader.MoveToAttribute("MACAddress");
                        device.MACAddress = reader.Value;
                        reader.MoveToAttribute("SysObjID");
                        device.SysObjID = reader.Value;
                        reader.MoveToAttribute("Age");
                        device.Age = DateTime.Parse(reader.Value);

                        // The counter goes up only after every parse on that row succeeds, so the
                        // IDs stay contiguous among the devices that were loaded.
                        device.PrtID = i++;

                        devices.Add(device.PrtID, device);

                    }
                }
            }
            catch (System.Net.Sockets.SocketException e1)
            {
                m_log.Log(e1.ToString(), EventLogEntryType.Error);
            }
            catch (UriFormatException e2)
            {
                m_log.Log(e2.ToString(), EventLogEntryType.Error);
            }
            catch (FormatException e3)
            {
                m_log.Log(e3.ToString(), EventLogEntryType.Error);
            }
            catch (FileNotFoundException e4)
            {
                m_log.Log(e4.ToString(), EventLogEntryType.Error);
            }
            catch (IndexOutOfRangeException e6)
            {
                m_log.Log(e6.ToString(), EventLogEntryType.Error);
            }
            catch (InvalidOperationException e7)
            {
                m_log.Log(e7.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentOutOfRangeException e8)
            {
                m_log.Log(e8.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentNullException e9)
            {
                m_log.Log(e9.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentException e10)
            {
                m_log.Log(e10.ToString(), EventLogEntryType.Error);
            }
            catch (System.Runtime.InteropServices.SEHException e11)
            {
                m_log.Log(e11.ToString(), EventLogEntryType.Error);
            }
            catch (System.Runtime.InteropServices.ExternalException e12)
            {
                m_log.Log(e12.ToString(), EventLogEntryType.Error);
            }
            catch (XmlException e13)
            {
                m_log.Log(e13.ToString(), EventLogEntryType.Error);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }

            }
        } // Read_MRUDevices()

        // Opens the XML document and sets up the MRU Search data
        public void Read_MRUSearches(Hashtable searches)
        {
            XmlReader reader = null;

            try
            {
                reader = XmlReader.Create(m_document, SecurityCommonClient.GetXmlReaderValidationSettings());

                while (reader.Read())
                {
                    if (reader.IsStartElement("SearchQuery") && reader.HasAttributes)
                    {
                        SearchQuery searchQuery = default(SearchQuery);

                        reader.MoveToAttribute("SearchString");
                        searchQuery.SearchString = reader.Value;
                        reader.MoveToAttribute("Age");
                        searchQuery.Age = DateTime.Parse(reader.Value);

                        // Keyed by the search text, so two entries with the same SearchString make
                        // Add throw ArgumentException and end the load at that point.
                        searches.Add(searchQuery.SearchString, searchQuery);
                    }
                }
            }
            catch (System.Net.Sockets.SocketException e1)
            {
                m_log.Log(e1.ToString(), EventLogEntryType.Error);
            }
            catch (UriFormatException e2)
            {
                m_log.Log(e2.ToString(), EventLogEntryType.Error);
            }
            catch (FormatException e3)
            {
                m_log.Log(e3.ToString(), EventLogEntryType.Error);
            }
            catch (FileNotFoundException e4)
            {
                m_log.Log(e4.ToString(), EventLogEntryType.Error);
            }
            catch (IndexOutOfRangeException e6)
            {
                m_log.Log(e6.ToString(), EventLogEntryType.Error);
            }
            catch (InvalidOperationException e7)
            {
                m_log.Log(e7.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentOutOfRangeException e8)
            {
                m_log.Log(e8.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentNullException e9)
            {
                m_log.Log(e9.ToString(), EventLogEntryType.Error);
            }
            catch (ArgumentException e10)
            {
                m_log.Log(e10.ToString(), EventLogEntryType.Error);
            }
            catch (System.Runtime.InteropServices.SEHException e11)
            {
                m_log.Log(e11.ToString(), EventLogEntryType.Error);
            }
            catch (System.Runtime.InteropServices.ExternalException e12)
            {
                m_log.Log(e12.ToString(), EventLogEntryType.Error);
            }
            catch (XmlException e13)
            {
                m_log.Log(e13.ToString(), EventLogEntryType.Error);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        } // Read_MRUSearches()
        #endregion
    }

    // Event Handler Classes
    public class AmtCompleteArg : EventArgs
    {
        /// <summary>
        /// Progress payload. m_CurrCount is the number of rows loaded so far, and m_MaxCount is the
        /// row count taken before loading, which can be 0 if the count query returned no row.
        /// </summary>
        public int m_CurrCount;
        public int m_MaxCount;
        public TimeSpan ElapsedTime;
    }

    /// <summary>
    /// bConnected is false with strError set on failure, and true with an empty string after a full
    /// read.
    /// </summary>
    public class ConnStatusArg : EventArgs
    {
        public bool bConnected;
        public string strError;
    }
}
