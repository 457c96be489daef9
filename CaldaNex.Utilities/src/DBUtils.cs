/*
 * Resolves the application's database connection strings and turns raw query results into typed
 * values. DBConn and DBConnDisco each load their string once, on first read, through getDSN or
 * getDiscoDsn. Because every factory lookup passes DBConn to ConfigUtilFactoryBuilder, that first
 * read decides which backend serves the process. Both loaders choose their source from the
 * FamilyType app setting: for "DSC" a named entry in a config file, otherwise a registry value
 * that may be encrypted. Expected failures become an empty string. The getDB* readers map database
 * nulls to fixed defaults, and AddOleDbValue renders values as SQL literals.
 */
using System;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Text;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Data.OleDb;
using Obrefen.GARDETRA.XDM.Utils;
using System.Configuration;
using ICSharpCode.SharpZipLib.Zip;


namespace CaldaNex.Utilities
{
    /// <summary>
    /// This class is a utility class that is used to manage the database connection.
    /// </summary>
    public class DBUtils
    {
        /// <summary>
        /// Registry path read under HKEY_LOCAL_MACHINE by both loaders; DSN_VALUE is the name of
        /// the value under it that holds the connection string.
        /// </summary>
        public const String REGKEY_BASE = @"Software\Obrefen\CentreWare Web";
        public const String DSN_VALUE = @"newCwwDSN";

        /// <summary>
        /// Cache for DBConnDisco; null means not loaded yet. A failed load stores an empty string,
        /// which is non-null, so it is never retried for the life of the process.
        /// </summary>
        private static String m_DiscoDsn = null;
        /// <summary>
        /// Loads once through getDSN and then returns the cached string. There is no locking, so
        /// two threads on first use may both call getDSN.
        /// </summary>
        public static String DBConn
        {
            get
            {
                if (m_CWWDsn == null)
                    m_CWWDsn = getDSN();
                return m_CWWDsn;
            }
        }

        public static String DBConnDisco
        {
            get
            {
                if (m_DiscoDsn == null)
                    m_DiscoDsn = getDiscoDsn();
                return m_DiscoDsn;
            }
        }

        /// <summary>
        /// Reads the discovery connection string. With FamilyType "DSC" it takes the entry named
        /// sqlCeConnectionString from ConfigFileManagerDiscovery's configuration. Otherwise it
        /// reads DSN_VALUE from the registry and decrypts it when Encryption_Enabled is "1".
        /// </summary>
        public static String getDiscoDsn()
        {
            String Cs = string.Empty;
            bool bEncrypted = false;
            try
            {
                System.Configuration.Configuration config = ConfigFileManagerCWW.GetConfiguration();
                AppSettingsSection appSection = config.AppSettings;
                // The null-conditional read gives null when FamilyType is absent, which sends
                // control to the registry branch.
                String famType = appSection.Settings["FamilyType"]?.Value;

                if (famType == "DSC")
                {
                    System.Configuration.Configuration discConfig = ConfigFileManagerDiscovery.GetConfiguration();
                    ConnectionStringSettingsCollection settings = discConfig.ConnectionStrings.ConnectionStrings;
                    // The first entry with the exact name wins. If none matches, Cs keeps its
                    // empty default.
                    foreach (ConnectionStringSettings cs in settings)
                    {
                        String name = cs.Name;
                        String connectionString = cs.ConnectionString;
                        String provider = cs.ProviderName;

                        if (name == "sqlCeConnectionString")
                        {
                            Cs = connectionString;
                            break;
                        }
                    }
                }
                else
                {
                    // A missing key can surface either as a null return, handled just below, or as
                    // DMException, handled by the outer catch; both give an empty string.
                    RegistryKey pKey = RegistryKey32.OpenSubKey(Registry.LocalMachine, REGKEY_BASE, false);
                    if (pKey == null)
                        return string.Empty;

                    try
                    {
                        // Only the exact text "1" turns decryption on; any other value, or an
                        // error reading the flag, leaves the value treated as plain text.
                        if (pKey.GetValue(@"Encryption_Enabled") != null)
                        {
                            String temp = System.Convert.ToString(pKey.GetValue(@"Encryption_Enabled"));
                            if (temp != null && temp == "1")
                            {
                                bEncrypted = true;
                            }
                        }
                    }
                    catch (System.Security.SecurityException)
                    {
                        bEncrypted = false;
                    }
                    catch (System.ObjectDisposedException)
                    {
                        bEncrypted = false;
                    }
                    catch (System.IO.IOException)
                    {
                        bEncrypted = false;
                    }
                    catch (System.UnauthorizedAccessException)
                    {
                        bEncrypted = false;
                    }

                    if (bEncrypted == true)
                    {
                        // The fallback for a missing DSN value is itself encrypted, so
                        // decryptString always receives something in its own format and an absent
                        // value decrypts to an empty string.
                        String encrypted_empty = Crypt.encryptString(string.Empty);
                        Cs = Crypt.decryptString((String)pKey.GetValue(DSN_VALUE, encrypted_empty));
                    }
                    else
                    {
                        Cs = (String)pKey.GetValue(DSN_VALUE, string.Empty);
                    }

                    // now fix up the datasource string, if it ends in a '\' we should remove it.
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Cs);
                    // Example: a Data Source of "DBHOST\" becomes "DBHOST". A string the builder
                    // cannot parse throws ArgumentException, which the outer catch turns into an
                    // empty string.
                    if (builder.DataSource.EndsWith(@"\"))
                    {
                        builder.DataSource = builder.DataSource.Substring(0, builder.DataSource.Length - 1);
                    }

                    // The builder writes the string back in its own keyword form, so the result
                    // may differ in spelling and order from what the registry held.
                    Cs = builder.ConnectionString;
                }
            }
            catch (System.IO.IOException)
            {
                // Each listed failure yields an empty string rather than propagating. Other
                // exception types still reach the caller.
                Cs = string.Empty;
            }
            catch (System.Security.SecurityException)
            {
                Cs = string.Empty;
            }
            catch (System.ObjectDisposedException)
            {
                Cs = string.Empty;
            }
            catch (System.ArgumentException)
            {
                Cs = string.Empty;
            }
            catch (System.UnauthorizedAccessException)
            {
                Cs = string.Empty;
            }
            catch (DMException)
            {
                // RegistryKey32.OpenSubKey throws this, rather than returning null, for a missing key.
                Cs = string.Empty;
            }

            return Cs;
        }


        /// <summary>
        /// Cache for DBConn, with the same null-means-unloaded rule as m_DiscoDsn.
        /// </summary>
        private static String m_CWWDsn = null;
        /// <summary>
        /// Same flow as getDiscoDsn with two differences. The "DSC" branch reads the entry named
        /// sqlCeCWWConnectionString from the entry assembly's own exe configuration. The outer
        /// handler also turns KeyNotFoundException, FormatException and ArgumentException into an
        /// empty string.
        /// </summary>
        public static String getDSN()
        {

            String Cs = string.Empty;
            bool bEncrypted = false;
            try
            {

                System.Configuration.Configuration config = ConfigFileManagerCWW.GetConfiguration();
                AppSettingsSection appSection = config.AppSettings;
                String famType = appSection.Settings["FamilyType"]?.Value;

                if (famType == "DSC")
                {
                    // The configuration file is located from the entry assembly's path, so the
                    // result depends on which executable started the process.
                    Assembly assembly = Assembly.GetEntryAssembly();
                    System.Configuration.Configuration discConfig = ConfigurationManager.OpenExeConfiguration(assembly.Location);
                    ConnectionStringSettingsCollection settings = discConfig.ConnectionStrings.ConnectionStrings;

                    foreach (ConnectionStringSettings cs in settings)
                    {
                        String name = cs.Name;
                        String connectionString = cs.ConnectionString;
                        String provider = cs.ProviderName;
                        if (name == "sqlCeCWWConnectionString")
                        {
                            Cs = connectionString;
                            break;
                        }
                    }
                }
                else
                {

                    RegistryKey pKey = RegistryKey32.OpenSubKey(Registry.LocalMachine, REGKEY_BASE, false);
                    if (pKey == null)
                        return string.Empty;

                    try
                    {
                        if (pKey.GetValue(@"Encryption_Enabled") != null)
                        {
                            String temp = System.Convert.ToString(pKey.GetValue(@"Encryption_Enabled"));
                            if (temp != null && temp.ToString() == "1")
                            {
                                bEncrypted = true;
                            }
                        }

                    }
                    catch (System.IO.IOException)
                    {
                        bEncrypted = false;
                    }
                    catch (System.Security.SecurityException)
                    {
                        bEncrypted = false;
                    }
                    catch (System.ObjectDisposedException)
                    {
                        bEncrypted = false;
                    }
                    catch (System.ArgumentException)
                    {
                        bEncrypted = false;
                    }
                    catch (System.UnauthorizedAccessException)
                    {
                        bEncrypted = false;

                    }

                    if (bEncrypted == true)
                    {
                        String encrypted_empty = Crypt.encryptString(string.Empty);

                        Cs = Crypt.decryptString((String)pKey.GetValue(DSN_VALUE, encrypted_empty));
                    }
                    else
                    {
                        Cs = (String)pKey.GetValue(DSN_VALUE, string.Empty);
                    }

                    // now fix up the datasource string, if it ends in a '\' we should remove it.
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Cs);
                    if (builder.DataSource.EndsWith(@"\"))
                    {
                        builder.DataSource = builder.DataSource.Substring(0, builder.DataSource.Length - 1);
                    }

                    Cs = builder.ConnectionString;

                }
            }
            catch (System.Security.SecurityException)
            {
                Cs = string.Empty;
            }
            catch (System.ObjectDisposedException)
            {
                Cs = string.Empty;
            }
            catch (System.IO.IOException)
            {
                Cs = string.Empty;
            }
            catch (System.UnauthorizedAccessException)
            {
                Cs = string.Empty;
            }
            catch (DMException)
            {
                // RegistryKey32.OpenSubKey throws this, rather than returning null, for a missing key.
                Cs = string.Empty;
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
                Cs = string.Empty;
            }
            catch (System.FormatException)
            {
                Cs = string.Empty;
            }
            catch (System.ArgumentException)
            {
                Cs = string.Empty;
            }

            return Cs;
        }

        /// <summary>
        /// Reads any column type through ToString. The result is null for a database null, and an
        /// unknown column name throws from GetOrdinal.
        /// </summary>
        public static String getDBString(IDataReader dReader, String column)
        {
            if (!dReader.IsDBNull(dReader.GetOrdinal(column)))
                return dReader[column].ToString();

            return null;
        }

        /// <summary>
        /// The value is cast directly, so a non-string column throws InvalidCastException; a
        /// database null gives an empty string instead of null.
        /// </summary>
        public static String getDBStringEmpty(IDataReader dReader, String column)
        {
            if (!dReader.IsDBNull(dReader.GetOrdinal(column)))
                return (String)dReader[column];
            else
                return string.Empty;
        }

        public static String getDBStringEmpty(DataRow row, string column)
        {
            if (!Convert.IsDBNull(row[column]))
                return (String)row[column];
            else
                return string.Empty;
        }

        /// <summary>
        /// Unboxing needs an exact Int32, so a smallint or bigint column throws
        /// InvalidCastException. A database null and a stored 0 both return 0; the overload with
        /// i32NullValue lets callers pick a distinct marker such as -1.
        /// </summary>
        public static int getDBInt32(IDataReader dReader, String column)
        {
            if (!dReader.IsDBNull(dReader.GetOrdinal(column)))
                return (Int32)dReader[column];

            return 0;
        }

        /// <summary>
        /// The column must hold a double; a real (float) or decimal column throws on the cast. A
        /// database null gives 0.
        /// </summary>
        public static double getDouble(IDataReader dReader, String column)
        {
            if (!dReader.IsDBNull(dReader.GetOrdinal(column)))
                return (double)dReader[column];

            return 0;
        }

        public static int getDBInt32(DataRow row, string column)
        {
            if (!Convert.IsDBNull(row[column]))
                return (Int32)row[column];

            return 0;
        }

        public static int getDBInt32(IDataReader dReader, String column, int i32NullValue)
        {
            if (!dReader.IsDBNull(dReader.GetOrdinal(column)))
                return (Int32)dReader[column];

            return i32NullValue;
        }

        /// <summary>
        /// Example: an Int32 value 42 is not Int64, so it goes through "42" and Int64.Parse to 42.
        /// Text that does not parse as an integer throws FormatException.
        /// </summary>
        public static Int64 getDBInt64(DataRow row, string column)
        {
            // validate DataRow column value
            if (Convert.IsDBNull(row[column]))
                return 0;

            // determine the type of the column, because the
            // OLE DB driver does not return a type that matches
            // the SQL type used on the database.
            Object value = row[column];

            if (value is Int64)
                return (Int64)value;

            return Int64.Parse(value.ToString());
        }

        public static Int64 getDBInt64(IDataReader dReader, String column)
        {
            // validate reader
            if (dReader.IsDBNull(dReader.GetOrdinal(column)))
                return 0;

            // determine the type of the column, because the
            // OLE DB driver does not return a type that matches
            // the SQL type used on the database.
            Object value = dReader[column];

            if (value is Int64)
                return (Int64)value;

            return Int64.Parse(value.ToString());
        }

        /// <summary>
        /// DateTime.MinValue stands for a database null, so callers test for it rather than for
        /// null.
        /// </summary>
        public static DateTime getDBDateTime(IDataReader dReader, String column)
        {
            if (!dReader.IsDBNull(dReader.GetOrdinal(column)))
                return (DateTime)dReader[column];

            return DateTime.MinValue;
        }

        public static DateTime getDBDateTime(DataRow row, string column)
        {
            if (!Convert.IsDBNull(row[column]))
                return (DateTime)row[column];

            return DateTime.MinValue;
        }

        /// <summary>
        /// The column must unbox to bool; a database null reads as false, so null and false look
        /// alike.
        /// </summary>
        public static bool getDBBit(IDataReader dReader, String column)
        {
            if (!dReader.IsDBNull(dReader.GetOrdinal(column)))
                return (bool)dReader[column];

            return false;
        }

        public static bool getDBBit(DataRow row, string column)
        {
            if (!Convert.IsDBNull(row[column]))
                return (bool)row[column];

            return false;
        }

        /// <summary>
        /// GetByte needs a byte column, so the result is always in 0 to 255, or 0 for a database
        /// null.
        /// </summary>
        public static int getDBTinyInt(IDataReader dReader, String column)
        {
            Int32 ordinal = dReader.GetOrdinal(column);
            if (!dReader.IsDBNull(ordinal))
                return Convert.ToInt32(dReader.GetByte(ordinal));

            return 0;
        }

        public static int getDBTinyInt(IDataReader dReader, String column, Int32 i32NullValue)
        {
            Int32 ordinal = dReader.GetOrdinal(column);
            if (!dReader.IsDBNull(ordinal))
                return Convert.ToInt32(dReader.GetByte(ordinal));

            return i32NullValue;
        }

        /// <summary>
        /// Returns the value's string form, for a Guid the hyphenated text, or null for a database
        /// null.
        /// </summary>
        public static String getGuid(IDataReader dReader, String column)
        {
            if (!dReader.IsDBNull(dReader.GetOrdinal(column)))
                return dReader[column].ToString();

            return null;
        }

        /// <summary>
        /// Fields are not zero-padded and hours use the 24-hour clock, so a time of 9:05:07 is
        /// written as 9:5:7.
        /// </summary>
        public static string formatCanonicalDate(DateTime inDate)
        {
            return String.Format("{0}/{1}/{2} {3}:{4}:{5}",
                inDate.Year.ToString(),
                inDate.Month.ToString(),
                inDate.Day.ToString(),
                inDate.Hour.ToString(),
                inDate.Minute.ToString(),
                inDate.Second.ToString());
        }

        /// <summary>
        /// Appends one SQL literal followed by a comma, so the caller must remove the final comma.
        /// A string such as it's becomes 'it''s', with double quotes dropped. A bool becomes 1 or 0
        /// and null becomes Null. Other values use the invariant culture, so 1.5 stays 1.5 and
        /// never 1,5.
        /// </summary>
        public static void AddOleDbValue(ref StringBuilder strCommand, Object value)
        {
            if (value is string)
            {
                string strValue = (value as string).Replace("'", "''");
                strCommand.AppendFormat("'{0}',", strValue.Replace("\"", String.Empty));
            }
            else if (value is DateTime)
            {
                strCommand.AppendFormat("'{0}',", formatCanonicalDate((DateTime)value));
            }
            else if (value is bool)
            {
                bool bValue = (bool)value;
                if (bValue)
                    strCommand.AppendFormat("{0},", 1);
                else
                    strCommand.AppendFormat("{0},", 0);
            }
            else if (value == null)
            {
                strCommand.Append("Null,");
            }
            else
            {
                strCommand.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0},", value);
            }
        }

        /// <summary>
        /// Each of four dot-separated parts becomes two uppercase hex digits, for example "255"
        /// gives FF and "1" gives 01. Input without exactly four parts, or null, returns null. A
        /// part above 255 throws OverflowException and a non-number throws FormatException.
        /// </summary>
        public static string ipToHexString(string ipAddress)
        {
            String hexIP = null;
            if (ipAddress != null)
            {
                String[] ipParts = ipAddress.Split(new char[] { '.' });
                if (ipParts.Length == 4)
                {
                    hexIP = String.Format("{0:X2}{1:X2}{2:X2}{3:X2}",
                        Convert.ToByte(ipParts[0]),
                        Convert.ToByte(ipParts[1]),
                        Convert.ToByte(ipParts[2]),
                        Convert.ToByte(ipParts[3]));
                }
            }
            return hexIP;
        }

        /// <summary>
        /// success is an alias of OK, so both equal 0 and compare equal.
        /// </summary>
        public enum DB_CHECK_RESULT
        {
            OK = 0,
            UPGRADE_REQUIRED = 1,
            CONNECTION_FAILED = 2,
            INCOMPATIBLE = 3,
            READ_ONLY = 4,
            NOT_FOUND = 5,
            success = OK
        }

        public static DB_CHECK_RESULT CheckDb()
        {
            // The backend's check result is cast straight into this enum, so its numeric codes
            // must line up with the values above. A code outside 0 to 5 yields an unnamed enum
            // value.
            return (DB_CHECK_RESULT)ConfigUtilFactoryBuilder.GetDBFactory(DBConn).GetCheckDBUtil().PerformCWWDBCheck();
        }
    }
}
