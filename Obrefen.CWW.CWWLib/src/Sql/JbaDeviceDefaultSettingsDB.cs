using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Default job accounting device settings, kept as attribute name/value rows.
    /// </summary>
    internal class JbaDeviceDefaultSettingsDB : BaseDB, IJbaDeviceDefaultSettingsDB
    {
        public JbaDeviceDefaultSettingsDB(string dsn)
            : base(dsn)
        {
        }

        /// <summary>
        /// Rows named "accounting-job-field" may repeat, and each one adds to the job attribute
        /// list. All other rows go into the device attribute map by name.
        /// </summary>
        public Obrefen.CWW.Discovery.ConfigSet.JobAccounting.JbaDeviceSettings Get()
        {
            Obrefen.CWW.Discovery.ConfigSet.JobAccounting.JbaDeviceSettings defaultSettings =
                new Obrefen.CWW.Discovery.ConfigSet.JobAccounting.JbaDeviceSettings();
            string attName;
            string attValue;

            using (var cn = new SqlConnection(Dsn))
            {
                var cmd = new SqlCommand("jbadevicedefaultsettings_enumerate", cn);

                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                // Disposing the reader also closes the connection, because of CloseConnection.
                using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (dr.Read())
                    {
                        attName = dr["jdds_attributename"].ToString();
                        attValue = dr["jdds_attributevalue"].ToString();

                        if (attName == "accounting-job-field")
                        {
                            defaultSettings.jobAttributesList.Add(attValue);
                        }
                        else
                        {
                            defaultSettings.deviceAttributesList.Add(attName, attValue);
                        }
                    }
                }
            }

            return defaultSettings;
        }

        /// <summary>
        /// Writes only deviceAttributesList, with one procedure call per entry over a single open
        /// connection. jobAttributesList is not saved here. The calls are not in a transaction, so
        /// an error leaves the earlier entries written.
        /// </summary>
        public bool Update(Obrefen.CWW.Discovery.ConfigSet.JobAccounting.JbaDeviceSettings defaultSettings)
        {
            System.Collections.IDictionaryEnumerator i =
                defaultSettings.deviceAttributesList.GetEnumerator();
            using (var cn = new SqlConnection(Dsn))
            {
                cn.Open();
                while (i.MoveNext())
                {
                    var cmd = new SqlCommand("jbadevicedefaultsettings_update", cn);
                    cmd.Parameters.Add("@jdds_attributename", i.Key.ToString());
                    cmd.Parameters.Add("@jdds_attributevalue", i.Value.ToString());

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.ExecuteNonQuery();
                }
            }

            return true;
        }
    }
}
