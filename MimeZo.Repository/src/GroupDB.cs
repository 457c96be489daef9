using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Models.Devices;
using MimeZo.Repository.Interfaces.Devices;
using MimeZo.SecurityProvider;

namespace MimeZo.Repository
{
	/// <summary>
	/// Reads custom and built-in device groups, mapping only ID and name.
	/// </summary>
	public class GroupDB : BaseDB
	{
		private IGroupDB groupDB;
		public GroupDB()
		{
			this.groupDB = this.GetDataAccessObject<IGroupDB>();
		}
		
		/// <summary>
		/// Groups whose parent is a converted or reprinted print-device group are left out of the
		/// list.
		/// </summary>
		public IList<Group> GetAllCustomGroupNames()
		{
            IList<Group> objReturn = new List<Group>();
            IDataReader dr = this.groupDB.GetAllCustomGroupNames();
            while (dr.Read())
            {
                // GetInt32 throws if g_ParentGroupID is null for a row.
                if (dr.GetInt32(dr.GetOrdinal("g_ParentGroupID")) == (int)ProductGroup.ConvertedDigitalPrintDevices || dr.GetInt32(dr.GetOrdinal("g_ParentGroupID")) == (int)ProductGroup.ReprintedPrintDevices)
                {
                    continue;
                }
                Group g = this.MapToModel(dr);
                objReturn.Add(g);
            }
            dr.Close();
            return objReturn;
        }

        /// <summary>
        /// Runs the stored procedure with its own connection, outside the IGroupDB data-access
        /// object.
        /// </summary>
        public DataTable GetAllCustomGroupsDT()
        {           
            SqlConnection myconnection = new SqlConnection(DBConnection.DSN);
            SqlCommand mycommand = new SqlCommand("group_GetAllCustomGroups", myconnection);
            mycommand.CommandTimeout = 30;
            mycommand.CommandType = System.Data.CommandType.StoredProcedure;
            DataTable resultTable = new DataTable();
            try
            {
                var sqlDataAdapter = new SqlDataAdapter(mycommand);
                // Fill opens and closes the connection itself when it finds it closed.
                sqlDataAdapter.Fill(resultTable);
            }
             catch (Exception ex)
            {
                // Rethrowing the caught variable resets the exception's stack trace.
                throw ex;
            }
            finally
            {
                // Close runs only when the connection is still open, so a connection Fill already
                // closed is left alone.
                if (myconnection.State == ConnectionState.Open)
                {
                    myconnection.Close();
                }
            }
            return resultTable;
        }

        //This method retrieves groups which are 'selectable' in a device group selector.
        public IList<Group> GetSelectableBuildInGroups(string[] groupIDs)
        {

            IList<Group> objReturn = new List<Group>();

            IDataReader dr = this.groupDB.GetSelectableBuildInGroups(groupIDs);

            while (dr.Read())
            {
                Group g = this.MapToModel(dr);
                objReturn.Add(g);

            }
            dr.Close();

            return objReturn;
        }

        /// <summary>
        /// A null or unparsable column leaves that field at its default.
        /// </summary>
        public Group MapToModel(IDataReader dr)
        {
            Group objReturn = new Group();
            String strValue = string.Empty;

            int i;
            if (dr["g_groupID"] != DBNull.Value)
            {
                if (CommonDB.ValidateDatabaseValue(out i, dr["g_groupID"].ToString()))
                    objReturn.GroupID = i;
            }

            if (dr["g_groupName"] != DBNull.Value)
            {
                if (CommonDB.ValidateDatabaseValue(out strValue, dr["g_groupName"].ToString()))
                    objReturn.GroupName = strValue;
            }

            return objReturn;
        }
    }
}
