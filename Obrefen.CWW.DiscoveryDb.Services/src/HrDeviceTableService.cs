using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    public class HrDeviceEntry
    {
        public int HrDeviceIndex;
        public String HrDeviceType = null;
    }

    [CLSCompliant(true)]
    public class HrDeviceTableService
    {
        /// <summary>
        /// Column prefix for hrDeviceType in the HOST-RESOURCES-MIB device table; keys are this
        /// prefix followed by ".&lt;index&gt;".
        /// </summary>
        static string hrDeviceType = "1.3.6.1.2.1.25.3.2.1.2";
        public HrDeviceTableService()
        {

        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; a null value gives an empty string.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// The returned reader is open, and the caller must close it.
        /// </summary>
        public static IDataReader GetHRDeviceTypes(string address)
        {
            NetTiersProvider DataRepo = ConnectionScope.Current.DataProvider;
            string strEx = String.Empty;

            try
            {
                strEx = String.Format("SELECT * FROM HrDeviceTable where HrDeviceAddress='{0}'", EscapeSql(address));
                return DataRepo.ExecuteReader(CommandType.Text, strEx);
            }
            catch (FormatException)
            {
                return DataRepo.ExecuteReader(CommandType.Text, strEx);
            }
            catch (ArgumentException)
            {
                return DataRepo.ExecuteReader(CommandType.Text, strEx);
            }
        }

        /// <summary>
        /// Confirm whether or not the HRDeviceTable exists for a particular Device which is
        /// identified by it's value - address. This is used in the migration of data from
        /// previous releases.
        /// </summary>
        /// <param name="address">property value which identifies the device</param>
        /// <returns>true if exists and false if it doesn't</returns>
        public static bool DoesTableExists(string address)
        {
            NetTiersProvider DataRepo = ConnectionScope.Current.DataProvider;

            string strSQL = String.Format("SELECT count(*) FROM HrDeviceTable where HrDeviceAddress='{0}'", EscapeSql(address));
            object result = DataRepo.ExecuteScalar(CommandType.Text, strSQL);

            if (result == null || Convert.ToInt32(result, CultureInfo.InvariantCulture) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the number of rows removed for the address.
        /// </summary>
        public static int DeleteAllEntries(string address)
        {
            NetTiersProvider DataRepo = ConnectionScope.Current.DataProvider;
            string strEx = String.Format("delete FROM HrDeviceTable where HrDeviceAddress='{0}'", EscapeSql(address));
            return DataRepo.ExecuteNonQuery(CommandType.Text, strEx);
        }

        /// <summary>
        /// Keys of the hash are device addresses; the values are not used.
        /// </summary>
        public static int DeleteAllEntries(Hashtable deviceHash)
        {
            try {
                NetTiersProvider DataRepo = ConnectionScope.Current.DataProvider;
                string deviceList = null;
                foreach (DictionaryEntry HrDeviceIndexHash in deviceHash)
                {
                    if (HrDeviceIndexHash.Key != null) {
                        // Each address is quoted and escaped with a trailing comma, e.g. two keys
                        // give "'a','b',".
                        deviceList += "'" + EscapeSql(HrDeviceIndexHash.Key) + "',";
                    }
                }

                // A null list means the hash was empty or had only null keys; no delete runs and 0
                // is returned.
                if (deviceList != null) {
                    // Drops the final trailing comma so the IN list is well formed.
                    deviceList = deviceList.Remove(deviceList.LastIndexOf(','));
                    string strEx = String.Format("delete FROM HrDeviceTable where HrDeviceAddress in ({0})", deviceList);
                    return DataRepo.ExecuteNonQuery(CommandType.Text, strEx);
                }
                return 0;
            }
            catch (ArgumentOutOfRangeException)
            {
                return 0;
            }
            catch (ArgumentNullException)
            {
                return 0;
            }
            catch (FormatException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Keys are addresses and values are hashes of column keys to device types; entries with a
        /// null or empty inner hash are not inserted.
        /// </summary>
        public static void Insert(Hashtable deviceHash)
        {
            foreach (DictionaryEntry deviceType in deviceHash)
            {
                if (deviceType.Value != null && ((Hashtable) deviceType.Value).Count > 0) {
                    Insert((string)deviceType.Key, (Hashtable)deviceType.Value);
                }
            }
        }

        /// <summary>
        /// Runs one insert per matching entry, and each insert is a separate statement.
        /// </summary>
        public static void Insert(string address, Hashtable hrDeviceTypeHash)
        {
            NetTiersProvider DataRepo = ConnectionScope.Current.DataProvider;
            foreach (DictionaryEntry hrDeviceTypeHashEntry in hrDeviceTypeHash)
            {
                string key = (string)hrDeviceTypeHashEntry.Key;
                // Only keys under the hrDeviceType column prefix are stored; any other keys in the
                // hash are skipped.
                if (key.StartsWith(hrDeviceType)) {
                    // The device index is the last dot-separated part of the key, so a key ending
                    // in ".3" stores index 3; a non-numeric last part makes int.Parse throw.
                    int hrDeviceIndex = int.Parse(key.Substring(key.LastIndexOf('.') + 1), NumberStyles.Integer, CultureInfo.InvariantCulture);
                    // The parsed number is formatted back with the invariant culture so it is
                    // inserted as an unquoted SQL integer.
                    string hrDeviceIndexString = hrDeviceIndex.ToString(CultureInfo.InvariantCulture);
                    
                    // Now Insert the device in the Database
                    string strEx = String.Format("insert into HrDeviceTable (HrDeviceAddress,hrDeviceIndex, hrDeviceType) values ('{0}', {1}, '{2}')", EscapeSql(address), hrDeviceIndexString, EscapeSql(hrDeviceTypeHashEntry.Value)); 
                    DataRepo.ExecuteNonQuery(CommandType.Text, strEx);
                }
            }
        }
    }
}
