using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    public partial class IPNetworkBase : ConfigSetBase, IIPNetworkBase
    {
        protected virtual void LoadFromDevice()
        {
        }

        protected virtual void SaveToDevice()
        {
        }

        /// <summary>
        /// Loads the IP network settings for a policy through a stored procedure. When no row comes
        /// back, the caller gets a fresh object carrying only the requested PolicyID and its
        /// default new-record state.
        /// </summary>
        public static IPNetworkBase GetByIdentity(int policyId)
        {
            DbProviderFactory factory = Common.GetFactoryProvider();
            string conStr = Common.getDSN();
            IPNetworkBase policy = new IPNetworkBase();
            policy.PolicyID = policyId;
            using (IDbConnection dbConnection = factory.CreateConnection())
            {
                dbConnection.ConnectionString = conStr;
                using (IDbCommand cmd = dbConnection.CreateCommand())
                {
                    cmd.CommandText = "Policy_Get_NewCSProtocolIPNetworkByPolicyID";

                    cmd.CommandType = CommandType.StoredProcedure;

                    IDbDataParameter param = cmd.CreateParameter();
                    param.ParameterName = "@PolicyID";
                    param.Value = policy.PolicyID;
                    cmd.Parameters.Add(param);

                    cmd.Connection.Open();
                    using (IDataReader dataReader = cmd.ExecuteReader())
                    {
                        // Each row replaces the whole object through SetFromDataReader, so with
                        // several rows the last one is returned, and the PolicyID set above
                        // survives only when no row matched.
                        while (dataReader.Read())
                        {
                            policy = SetFromDataReader(dataReader);
                            // Marks the object as loaded from storage so a later save updates the
                            // existing record instead of inserting a new one.
                            policy._IsNew = false;
                        }
                    }
                    cmd.Connection.Close();
                }
            }
            return policy;
        }
        
        /// <summary>
        /// Same pattern keyed by IPNetworkID with a parameterised text query; an unmatched id
        /// yields an unsaved object carrying just that id.
        /// </summary>
        public static IPNetworkBase GetByIdentity(Guid ipnetworkid)
        {
            DbProviderFactory factory = Common.GetFactoryProvider();
            string conStr = Common.getDSN();
            IPNetworkBase policy = new IPNetworkBase();
            policy.IPNetworkID = ipnetworkid;
            using (IDbConnection dbConnection = factory.CreateConnection())
            {
                dbConnection.ConnectionString = conStr;
                using (IDbCommand cmd = dbConnection.CreateCommand())
                {
                    cmd.CommandText = "select * from [NewCSProtocolIPNetwork] where [IPNetworkID] = @IPNetworkID";

                    cmd.CommandType = CommandType.Text;

                    IDbDataParameter param = cmd.CreateParameter();
                    param.ParameterName = "@IPNetworkID";
                    param.Value = ipnetworkid;
                    cmd.Parameters.Add(param);

                    cmd.Connection.Open();
                    using (IDataReader dataReader = cmd.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            policy = SetFromDataReader(dataReader);
                            policy._IsNew = false;
                        }
                    }
                    cmd.Connection.Close();
                }
            }
            return policy;
        }
    }
}
