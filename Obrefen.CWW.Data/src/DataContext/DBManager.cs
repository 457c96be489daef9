using System;
using System.Data;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Data.Linq;
using Obrefen.CWW.Discovery.IxdeLix;
using System.Configuration;
using System.Data.OleDb;
using System.IO;
using Obrefen.CWW.DiscoveryDb.Data;
using System.Security;


using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Win32;
using Obrefen.GARDETRA.XDM.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;


namespace Obrefen.CWW.Data.DataContext
{
    /// <summary>
    /// Process-wide holder of the database connection string. It is built once, on first use,
    /// through Instance.
    /// </summary>
    public class DBManager
    {
        private string _ConnectionString;
        private string REGKEY_BASE;
        private const string DSN_VALUE = "newCwwDSN";
        private const string DEFAULTDSN = "server=(local);Integrated Security=SSPI;database=XrxDBCWW";
        /// <summary>
        /// The connection string is resolved lazily and cached. A string that has been set is never
        /// re-read from the configuration or the registry.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                if (_ConnectionString == null)
                {
                    _ConnectionString = GetConnectionString();
                }
                return _ConnectionString;
            }
            set
            { _ConnectionString = value; }
        }

        /// <summary>
        /// The registry path is fixed when the instance is created, so a family-type change after
        /// that is not picked up.
        /// </summary>
        internal DBManager()
        {
            REGKEY_BASE = GetBaseDSN();
        }

        public string GetBaseDSN()
        {
            FamilyType currEntitlement = ApplicationEntitlement.GetPlatformFamilyType();

            if (currEntitlement == FamilyType.DSC)
            {
                return "SOFTWARE\\Obrefen\\Device.SmartClient";
            }
            else
            {
                return "Software\\Obrefen\\CentreWare Web";
            }
        }

        /// <summary>
        /// DSC reads the named string from the configuration; any other family reads it from the
        /// 32-bit HKLM registry view, decrypting it when Encryption_Enabled is "1". The listed
        /// exceptions fall back to DEFAULTDSN. DSC returns "" if the name is not found.
        /// </summary>
        private string GetConnectionString()
        {
            string connString = "";
            bool iscryptoNeeded = false;
            try
            {
                if (ApplicationEntitlement.GetPlatformFamilyType() == FamilyType.DSC)
                {
                    foreach (ConnectionStringSettings item in DataRepository.ConnectionStrings)
                    {
                        var strConnName = item.Name;
                        var strConnString = item.ConnectionString;

                        if (strConnName == "sqlCeConnectionString")
                        {
                            connString = strConnString;
                            break;

                        }
                    }
                }
                else
                {
                        RegistryKey dsnKey = RegistryKey32.OpenSubKey(Registry.LocalMachine, REGKEY_BASE, false);
                        if (dsnKey == null)
                            return DEFAULTDSN;
                        System.Data.OleDb.OleDbConnectionStringBuilder BuilderConnString;
                        try
                        {
                            // An error reading the flag is logged, and the value is then treated
                            // as unencrypted.
                            string cwwEncryption = Convert.ToString(dsnKey.GetValue("Encryption_Enabled"));
                            if (cwwEncryption != null && cwwEncryption == "1")
                            {
                                iscryptoNeeded = true;
                            }
                        }
                        catch (SecurityException e)
                        {
                            TalriraEventLog eventLog = new TalriraEventLog();
                            eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
                        }
                        catch (ObjectDisposedException e)
                        {
                            TalriraEventLog eventLog = new TalriraEventLog();
                            eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
                        }
                        catch (IOException e)
                        {
                            TalriraEventLog eventLog = new TalriraEventLog();
                            eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
                        }
                        catch (UnauthorizedAccessException e)
                        {
                            TalriraEventLog eventLog = new TalriraEventLog();
                            eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
                        }


                        if (iscryptoNeeded)
                        {
                            // The default is encrypted first so that a missing value goes through
                            // the same decrypt path and comes out as DEFAULTDSN.
                            string encryptedDefault = Crypt.encryptString(DEFAULTDSN);
                            connString = Crypt.decryptString((string)dsnKey.GetValue(DSN_VALUE, encryptedDefault));
                        }
                        else
                        {
                            connString = (string)dsnKey.GetValue(DSN_VALUE, DEFAULTDSN);
                        }

                        BuilderConnString = new System.Data.OleDb.OleDbConnectionStringBuilder(connString);

                        // Strips one trailing backslash from the data source. For example, "srv\"
                        // becomes "srv".
                        if (BuilderConnString.DataSource.EndsWith("\\"))
                        {
                            BuilderConnString.DataSource = BuilderConnString.DataSource.Substring(0, (BuilderConnString.DataSource.Length - 1));
                        }

                        connString = BuilderConnString.ConnectionString;
                }

            }
            catch (ArgumentException e)
            {
                connString = DEFAULTDSN;
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            catch (NotSupportedException e)
            {
                connString = DEFAULTDSN;
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            catch (InvalidOperationException e)
            {
                connString = DEFAULTDSN;
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            catch (SecurityException e)
            {
                connString = DEFAULTDSN;
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            catch (UnauthorizedAccessException e)
            {
                connString = DEFAULTDSN;
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            catch (IOException e)
            {
                connString = DEFAULTDSN;
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            catch (CryptographicException e)
            {
                connString = DEFAULTDSN;
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            catch (DMException e)
            {
                // RegistryKey32.OpenSubKey throws this, rather than returning null, for a missing key.
                connString = DEFAULTDSN;
                TalriraEventLog eventLog = new TalriraEventLog();
                eventLog.Log(e.Message.ToString(), EventLogEntryType.Error);
            }
            return connString;
        }

        public static DBManager Instance
        {
            get { return Nested.instance; }
        }

        /// <summary>
        /// Nested holder so the instance is created on the first access to Instance and not
        /// earlier.
        /// </summary>
        class Nested
        {
            // Explicit static constructor to tell C# compiler
            // not to mark type as beforefieldinit
            static Nested()
            {
            }

            internal static readonly DBManager instance = new DBManager();
        }
    }
}
