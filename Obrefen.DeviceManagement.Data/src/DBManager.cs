using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Obrefen.Security.Cryptography;
using Obrefen.CWW.CWWLib;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.DeviceManagement.Data
{
    /// <summary>
    /// Process-wide singleton that resolves and caches the connection string and provider factory
    /// on first use.
    /// </summary>
    public class DBManager
    {
        private string _ConnectionString;

        private DbProviderFactory _ProviderFactory;

        private DatabaseProviderKind _DatabaseProvider;

        private string REGKEY_BASE;

        private const string DSN_VALUE = "newCwwDSN";

        private Configuration _AppConfig;

        private const string DEFAULTDSN = "server=(local);Integrated Security=SSPI;database=XrxDBCWW";

        /// <summary>
        /// A nested class with a static constructor defers creating the instance until Instance is
        /// first read. The CLR type initializer makes that creation thread-safe.
        /// </summary>
        private class Nested
        {
            internal static readonly DBManager instance;

            static Nested()
            {
                DBManager.Nested.instance = new DBManager();
            }
        }

        /// <summary>
        /// Lazy and without locking: concurrent first reads may each call GetConnectionString.
        /// Assigning null makes the next read resolve it again.
        /// </summary>
        internal string ConnectionString
        {
            get
            {
                if (this._ConnectionString == null)
                {
                    this._ConnectionString = this.GetConnectionString();
                }
                return this._ConnectionString;
            }
            set
            {
                this._ConnectionString = value;
            }
        }

        internal DbProviderFactory ProviderFactory
        {
            get
            {
                if (this._ProviderFactory == null)
                {
                    this._ProviderFactory = this.GetFactoryProvider();
                }
                return this._ProviderFactory;
            }
            set
            {
                this._ProviderFactory = value;
            }
        }

        public static DBManager Instance
        {
            get
            {
                return DBManager.Nested.instance;
            }
        }

        internal DBManager()
        {
            this.REGKEY_BASE = this.GetBaseDSN();
        }

        public string GetBaseDSN()
        {
            // The registry base is chosen once, in the constructor, from the platform family.
            if(ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.SmartClient3)
                return @"SOFTWARE\Obrefen\Device.SmartClient";
            return "Software\\Obrefen\\CentreWare Web";
        }

        private string GetConnectionString()
        {
            string GetConnectionString = "";
            bool bEncryptDSN = false;

            try
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.SmartClient3)
                {
                    if (this._AppConfig == null)
                    {
                        // GetEntryAssembly returns null when called from unmanaged hosts. The
                        // NullReferenceException that follows is not among the caught types.
                        Assembly executingAssembly = Assembly.GetEntryAssembly();
                        this._AppConfig = ConfigurationManager.OpenExeConfiguration(executingAssembly.Location);
                    }
                    foreach (ConnectionStringSettings objCSS_Loop in this._AppConfig.ConnectionStrings.ConnectionStrings)
                    {
                        string csName = objCSS_Loop.Name;
                        string csConnectionString = objCSS_Loop.ConnectionString;
                        string csProviderName = objCSS_Loop.ProviderName;
                        // If no entry has this name, the empty string is returned, not the default
                        // DSN.
                        if (csName == "sqlCeCWWConnectionString")
                        {
                            GetConnectionString = csConnectionString;
                            break;
                        }
                    }
                }
                else 
                {
                    RegistryKey rkRegKey;
                    // The last argument opens the key read-only. A missing key throws DMException,
                    // which is handled below.
                    rkRegKey = RegistryKey32.OpenSubKey(Registry.LocalMachine, this.REGKEY_BASE, false);
                    object oEncryptionEnabled = null;
                    if (null != rkRegKey)
                    {
                        oEncryptionEnabled = rkRegKey.GetValue("Encryption_Enabled");
                    }
                    if (null != oEncryptionEnabled && oEncryptionEnabled.ToString().Equals("1"))
                    {
                        bEncryptDSN = true;
                    }
                    // The fallback is encrypted first so that decryptString receives ciphertext
                    // whether or not the value exists. A missing key does not get here:
                    // OpenSubKey throws DMException for it, caught below as the default DSN.
                    if (bEncryptDSN)
                    {
                        GetConnectionString = Crypt.decryptString((string)rkRegKey.GetValue("newCwwDSN",
                            Crypt.encryptString("server=(local);Integrated Security=SSPI;database=XrxDBCWW")));
                    }
                    else
                    {
                        GetConnectionString = null == rkRegKey
                            ? "server=(local);Integrated Security=SSPI;database=XrxDBCWW"
                            : (string)rkRegKey.GetValue("newCwwDSN", "server=(local);Integrated Security=SSPI;database=XrxDBCWW");
                    }

                    // Normalizes a Data Source that ends in a backslash, for example "host\"
                    // becomes "host". The builder also re-serializes the string, so key order and
                    // quoting may change.
                    OleDbConnectionStringBuilder oConnStrBuilder = new OleDbConnectionStringBuilder(GetConnectionString);
                    if (oConnStrBuilder.DataSource.EndsWith("\\"))
                    {
                        oConnStrBuilder.DataSource = oConnStrBuilder.DataSource.Substring(0, oConnStrBuilder.DataSource.Length - 1);
                    }
                    GetConnectionString = oConnStrBuilder.ConnectionString;
                }
            }
            catch (ConfigurationErrorsException)
            {
                GetConnectionString = "server=(local);Integrated Security=SSPI;database=XrxDBCWW";
            }
            catch (System.Security.SecurityException)
            {
                GetConnectionString = "server=(local);Integrated Security=SSPI;database=XrxDBCWW";
            }
            catch (ObjectDisposedException)
            {
                GetConnectionString = "server=(local);Integrated Security=SSPI;database=XrxDBCWW";
            }
            catch (ArgumentNullException)
            {
                GetConnectionString = "server=(local);Integrated Security=SSPI;database=XrxDBCWW";
            }
            catch (ArgumentOutOfRangeException)
            {
                GetConnectionString = "server=(local);Integrated Security=SSPI;database=XrxDBCWW";
            }
            catch (ArgumentException)
            {
                GetConnectionString = "server=(local);Integrated Security=SSPI;database=XrxDBCWW";
            }
            catch (IOException)
            {
                GetConnectionString = "server=(local);Integrated Security=SSPI;database=XrxDBCWW";
            }
            catch (UnauthorizedAccessException)
            {
                GetConnectionString = "server=(local);Integrated Security=SSPI;database=XrxDBCWW";
            }
            catch (SqlException)
            {
                GetConnectionString = "server=(local);Integrated Security=SSPI;database=XrxDBCWW";
            }
            catch (DMException)
            {
                // RegistryKey32.OpenSubKey throws this, rather than returning null, for a missing key.
                GetConnectionString = "server=(local);Integrated Security=SSPI;database=XrxDBCWW";
            }
            return GetConnectionString;
        }

        private DbProviderFactory GetFactoryProvider()
        {
            DbProviderFactory DbProviderFactory = null;
            // Fills _DatabaseProvider as a side effect. The return value is not needed.
            this.GetDatabaseProviderKind();

            // Access and None both fall through to SqlClient.
            if (this._DatabaseProvider == DatabaseProviderKind.SqlCe)
            {
                // Requires the SQL Server CE 3.5 provider to be registered in machine
                // configuration, or GetFactory throws.
                DbProviderFactory = DbProviderFactories.GetFactory("System.Data.SqlServerCe.3.5");
            }
            else
            {
                DbProviderFactory = DbProviderFactories.GetFactory("System.Data.SqlClient");
            }
            return DbProviderFactory;
        }

        private DatabaseProviderKind GetDatabaseProviderKind()
        {
            // Cached: once a kind other than None is set, the string is not parsed again. A result
            // of None is recomputed on every call.
            if (this._DatabaseProvider == DatabaseProviderKind.None)
            {
                DbConnectionStringBuilder DbConnStrBuilder = new DbConnectionStringBuilder(false);
                // Lowercasing means only file extensions in lowercase are compared. Builder keys
                // are case-insensitive either way.
                DbConnStrBuilder.ConnectionString = this.ConnectionString.ToLower();
                if (DbConnStrBuilder.ContainsKey("Data Source"))
                {
                    string filePath =
                        Path.GetExtension(DbConnStrBuilder["Data Source"].ToString());
                    if (filePath.Equals(".sdf", StringComparison.InvariantCultureIgnoreCase))
                    {
                        this._DatabaseProvider = DatabaseProviderKind.SqlCe;
                    }
                    else
                    {
                        if (filePath.Equals(".mdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            this._DatabaseProvider = DatabaseProviderKind.Access;
                        }
                        else
                        {
                            this._DatabaseProvider = DatabaseProviderKind.None;
                        }
                    }
                }
                else
                {
                    // The "server" key is checked only when there is no Data Source key, so a
                    // string that has both is classified by its file extension.
                    if (DbConnStrBuilder.ContainsKey("server"))
                    {
                        this._DatabaseProvider = DatabaseProviderKind.Sql;
                    }
                }
            }
            return this._DatabaseProvider;
        }
    }
}
