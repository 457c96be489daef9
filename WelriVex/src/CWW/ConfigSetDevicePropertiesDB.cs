using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW
{
    public class ConfigSetDevicePropertiesDB : BaseDB
    {
        #region Constructors
        public ConfigSetDevicePropertiesDB(string dsn)
            : base(dsn)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Keys every DeviceProperty listed in the table; the metadata objects are returned with
        /// their fields unset.
        /// </summary>
        public Dictionary<DeviceProperty, DevicePropertyMetadata> GetDevicePropertyMetadata()
        {
            Dictionary<DeviceProperty, DevicePropertyMetadata>
            results = new Dictionary<DeviceProperty, DevicePropertyMetadata>();

            using (SqlConnection conn = new SqlConnection(this.Dsn))
            {
                conn.Open();
                string cmdStr = "SELECT DevicePropertyEnum FROM DeviceProperty ";

                SqlCommand cmd = new SqlCommand(cmdStr, conn);
                cmd.CommandType = CommandType.Text;

                using (SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (dr.Read())
                    {
                        DevicePropertyMetadata metadata =
                            new DevicePropertyMetadata();

                        // Enum.Parse throws when a stored name has no matching DeviceProperty
                        // member.
                        DeviceProperty dp =
                            (DeviceProperty)Enum.Parse(
                                typeof(Obrefen.CWW.Discovery.ConfigSet.DeviceProperty), 
                                Common.getDBString(dr, "DevicePropertyEnum"));

                        // Add throws when two rows parse to the same enum value.
                        results.Add(dp, metadata);
                    }
                }
                cmd.Dispose();
            }
            return results;
        }

        /// <summary>
        /// Rows for the set become a property-to-value map; an ID with no rows gives an empty map.
        /// </summary>
        public Dictionary<DeviceProperty, String> LoadFromConfigSet(int configSetID)
        {
            Dictionary<DeviceProperty, String> devProps =
                new Dictionary<DeviceProperty, String>();
            using (SqlConnection conn = new SqlConnection(this.Dsn))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("ConfigurationSet_GetByID", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ConfigurationSetID", configSetID);


                using (SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (dr.Read())
                    {
                        // The integer ID is cast straight to the enum, so database IDs must match
                        // the enum's numeric values.
                        DeviceProperty prop =
                            (DeviceProperty)Common.getDBInt32(dr, "DevicePropertyID");
                        String value = Common.getDBString(dr, "Value");
                        // A repeated DevicePropertyID in the result set makes Add throw.
                        devProps.Add(prop, value);
                    }
                }
                cmd.Dispose();
            }

            return devProps;
        }

        /// <summary>
        /// Replaces all values of the set: existing rows are deleted, then each entry is inserted.
        /// Null or empty input returns early and keeps the old values.
        /// </summary>
        public void SaveToConfigSet(int configSetID, Dictionary<DeviceProperty, String> properties)
        {
            if ((properties == null) || (properties.Count == 0))
            {
                return;
            }
            using (SqlConnection conn = new SqlConnection(this.Dsn))
            {
                conn.Open();
                //Purge out existing property values
                SqlCommand cmd = new SqlCommand(
                    "DELETE ConfigSetDevicePropertyValue WHERE ConfigurationSetID=@configSetID",
                    conn);
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = 30;
                // The delete and the inserts run without a transaction, so a failure partway
                // leaves the set partly filled.
                cmd.Parameters.AddWithValue("@configSetID", configSetID);
                cmd.ExecuteNonQuery();
                // The same command object is reused; the delete's parameters are cleared before
                // the new ones are added.
                cmd.Parameters.Clear();
                cmd.CommandText = "ConfigSetDevicePropertyValue_Insert";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ConfigurationSetID", configSetID);
                cmd.Parameters.Add("@DevicePropertyEnum", SqlDbType.NVarChar);
                cmd.Parameters.Add("@PropertyValue", SqlDbType.NVarChar);

                foreach (DeviceProperty prop in properties.Keys)
                {
                    // The property travels by its enum name, not its numeric ID.
                    cmd.Parameters["@DevicePropertyEnum"].Value = prop.ToString();
                    cmd.Parameters["@PropertyValue"].Value = properties[prop];
                    cmd.ExecuteNonQuery();
                }
                cmd.Connection.Close();
                cmd.Dispose();
            }
        }
        #endregion  
    }
}
