using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Models;
using MimeZo.Models.Devices;
using MimeZo.Repository.Interfaces;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Stores the links between upgrade policies and device groups, and saves group details.
    /// </summary>
    public class PolicyGroupsDB : IPolicyGroupsDB
    {
        private string _dsn;
        private XSqlHelper XDbSqlHelper;

        public PolicyGroupsDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        public List<PolicyGroups> GetByPolicyId(int policyId)
        {
            List<PolicyGroups> policyGroups = new List<PolicyGroups>();
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            try
            {
                comm.CommandText = "[printerUpgradePolicyGroups_GetByPolicyId]";
                comm.CommandType = System.Data.CommandType.StoredProcedure;
                comm.Parameters.Add("@pupg_policyId", System.Data.SqlDbType.Int).Value = policyId;
                comm.Connection.Open();

                using (SqlDataReader dr = comm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        PolicyGroups pg = new PolicyGroups();
                        // Each value goes through ToString before Convert.ToInt32. A NULL column
                        // becomes an empty string and throws FormatException.
                        pg.PolicyGroupsId = Convert.ToInt32(dr["pupg_id"].ToString());
                        pg.PrinterUpgradeFirmwarePolicyId = Convert.ToInt32(dr["pupg_pufpID"].ToString());
                        pg.GroupId = Convert.ToInt32(dr["pupg_groupID"].ToString());
                        policyGroups.Add(pg);
                    }
                }
                return policyGroups;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }

        public void DeleteByPolicyId(int policyId)
        {
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            comm.CommandText = "[printerUpgradePolicyGroups_DeleteByPolicyId]";
            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.Parameters.Add("@pufpId", System.Data.SqlDbType.Int).Value = policyId;
            comm.Connection.Open();
            try
            {
                comm.ExecuteNonQuery();
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }

        public void Save(PolicyGroups model)
        {
            SqlCommand comm = new SqlCommand();
            comm.Connection = new SqlConnection(_dsn);
            comm.CommandText = "[printerUpgradePolicyGroups_Insert]";
            comm.CommandType = System.Data.CommandType.StoredProcedure;
            comm.Parameters.Add("@pupg_pufpID", System.Data.SqlDbType.Int).Value = model.PrinterUpgradeFirmwarePolicyId;
            comm.Parameters.Add("@pupg_groupID", System.Data.SqlDbType.Int).Value = model.GroupId;
            comm.Connection.Open();
            try
            {
                comm.ExecuteNonQuery();
                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }
       
        public int SaveGroup(GroupDetails groupdetails)
        {
            SqlConnection tmpConnection = new SqlConnection(_dsn);
            SqlCommand comm = new SqlCommand("Policy_Add_Update_Group", tmpConnection);
            try
            {
                // GroupName and GroupID are read through a cast to Group, so groupdetails must be
                // a Group at runtime or an InvalidCastException is thrown.
                comm.Parameters.AddWithValue("@g_groupName", ((Group)groupdetails).GroupName);
                comm.Parameters.AddWithValue("@g_ownerName", groupdetails.OwnerName);
                comm.Parameters.AddWithValue("@g_ownerEmail", groupdetails.OwnerEmail);
                comm.Parameters.AddWithValue("@g_ownerPhone", groupdetails.OwnerPhone);
                comm.Parameters.AddWithValue("@g_ownerURL", groupdetails.OwnerURL);
                comm.Parameters.AddWithValue("@g_ownerLocation", groupdetails.Location );
                comm.Parameters.AddWithValue("@g_comment", groupdetails.Comment);
                comm.Parameters.AddWithValue("@g_historySelection", groupdetails.iStatisticsSel);
                comm.Parameters.AddWithValue("@g_historySettings", groupdetails.iStatisticsSettings);
                comm.Parameters.AddWithValue("@g_locationSyncSelection", groupdetails.iLocSyncSel);
                comm.Parameters.AddWithValue("@g_assetMgrExportSched", groupdetails.iAssetMgrExportSched);
                comm.Parameters.AddWithValue("@g_assetMgrExportEvent", groupdetails.iAsssetMgrExportEvent);
                comm.Parameters.AddWithValue("@g_inheritFromParent", groupdetails.bInheritFromParent);
                comm.Parameters.AddWithValue("@g_IsCustomerViewable", groupdetails.isCustomerViewable);
                comm.Parameters.AddWithValue("@g_parentGroupID", groupdetails.iParentID);
                comm.Parameters.AddWithValue("@g_groupID", ((Group)groupdetails).GroupID);
                comm.Parameters.AddWithValue("@g_orderIndex", groupdetails.iOrderIndex);
                comm.Parameters.AddWithValue("@g_pollingSettings", groupdetails.iPollingSettings);
                comm.Parameters.AddWithValue("@g_pollingSelection", groupdetails.iPollingSelection);               

                SqlParameter sqlparam = new SqlParameter();
                sqlparam.Direction = ParameterDirection.Output;
                sqlparam.ParameterName = "@OUTGroupID";
                sqlparam.SqlDbType = SqlDbType.Int;
                sqlparam.Value = 0;
                comm.Parameters.Add(sqlparam);

                // A 30-second timeout. CommandType is set here, before execution, so the name is
                // run as a procedure.
                comm.CommandTimeout = 30;
                comm.CommandType = CommandType.StoredProcedure;
                comm.Connection.Open();
                comm.ExecuteNonQuery();
                // Closed here on success. The finally block covers the exception path.
                comm.Connection.Close();

                if (Convert.IsDBNull(sqlparam.Value))
                {
                    return -1;
                }

                return (int)sqlparam.Value;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (comm.Connection.State == ConnectionState.Open) { comm.Connection.Close(); }
            }
        }
    }
}
