using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.TalriraDiscoveryConst;
using System;
using ExceptionManagerWrapper = Obrefen.CWW.SolvaNex.ExceptionManagerWrapper;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Collections.Specialized;
namespace Obrefen.CWW.DiscoveryDb.Services
{		
	/// <summary>
	/// Service Layer for table 'ComputerDiscoveredBy'
	/// </summary>	
	[System.CLSCompliant(true)]
	public class ComputerDiscoveredByService : Obrefen.CWW.DiscoveryDb.Services.ComputerDiscoveredByServiceBase
	{
		#region Constructors
		public ComputerDiscoveredByService()
		{
		}
		#endregion Constructors
        /// <summary>
        /// This method is here to get a list of all of the method PK's associated with a computer PK.
        /// </summary>
        /// <returns>list of established method pk's</returns>
       public int[] GetMethodsByComputerPk(int computerPk)
        {

            int[] retVal = null;
            // The computer key is an int, so only a number can be added to the SQL text here.
            string whereClause = "cdb_CompRowID =" + computerPk + " and cdb_CurrentlyFound = 1";
            TList<ComputerDiscoveredBy> cdbList = this.Find(whereClause);
            // If Find returns null, the caller gets null rather than an empty array.
            if (cdbList != null)
            {
                retVal = new int[cdbList.Count];
                int cnt = 0;
                foreach (ComputerDiscoveredBy cdb in cdbList)
                {
                    // Keeps the order Find returned; no de-duplication is done, so a method listed
                    // twice for the computer appears twice.
                    retVal[cnt++] = cdb.Cdb_MethodPK;
                }
            }
            return retVal;
        }
		/// <summary>
		/// This method will return true if the computer is currently being 'discovered' by the method
		/// </summary>
		public bool ComputerNameDiscoveredByCurrentMethodPk(int methodPk, string computerName)
		{
			bool ret = false;
			TList<ComputerDiscoveredBy> cdbList;
			DiscoveryComputersService dcService = new DiscoveryComputersService();
			MethodSettingsService msService = new MethodSettingsService();
			
			// Unlike GetMethodsByComputerPk, this filter spells the flag as "true"; the match is
			// decided in code below, not in SQL.
			string whereClause = "cdb_MethodPK =" + methodPk + " AND cdb_CurrentlyFound = true";
			if((cdbList = this.Find(whereClause)) != null)
			{
				foreach (ComputerDiscoveredBy cdb in cdbList)
				{
					// One lookup per found row; a missing computer row is skipped rather than
					// failing the check.
					DiscoveryComputers dc = dcService.GetByCo_CompRowID(cdb.Cdb_CompRowID);
					if(dc != null)
					{
						// The name compare ignores case; the loop stops at the first computer
						// whose current name matches.
						if(string.Compare(dc.Co_CompNameCurrent,computerName,true) == 0)
						{
							ret = true;
							break;
						}
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Return a StringCollection of lower-cased computer names that are currently being discovered by the Method Pk.
		/// </summary>
		public StringCollection GetComputerNamesByCurrentMethodPk(int methodPk)
		{			
            string sqlstr = " select DiscoveryComputers.co_CompNameCurrent \r\n" +
                            "                                        FROM ComputerDiscoveredBy \r\n" +
                            "                                        INNER JOIN DiscoveryComputers ON ComputerDiscoveredBy.cdb_CompRowID = DiscoveryComputers.co_CompRowID \r\n" +
                            "                                        INNER JOIN MethodSettings ON ComputerDiscoveredBy.cdb_MethodPK = MethodSettings.PrimKey";
			
			sqlstr += " where ComputerDiscoveredBy.cdb_MethodPK =" + methodPk;
			sqlstr += " and cdb_CurrentlyFound = 1 ";

			// Created before the try so callers get an empty collection, not null, when the query
			// fails.
			StringCollection csComputerNames = new StringCollection();
			try
			{
                using (IDataReader reader = ConnectionScope.Current.DataProvider.ExecuteReader(CommandType.Text, sqlstr))
                {

                    if (reader != null)
                    {
                        string name;
                        while (reader.Read())
                        {
                            // A NULL name is read as empty and then skipped, so the collection
                            // holds only non-empty names, lower-cased for comparison.
                            name = reader.IsDBNull(reader.GetOrdinal("co_CompNameCurrent")) ? "" : (string)reader["co_CompNameCurrent"];
                            if (name != null && name.Length > 0)
                            {
                                csComputerNames.Add(name.ToLower());
                            }
                        }
                        reader.Close();
                    }
                }
			}
			catch(System.IndexOutOfRangeException ioe)
			{
				// If we are missing a field sometimes in the reader we could end up here.
				StackTrace bt = new StackTrace(true);
				NameValueCollection addInfo = new NameValueCollection();
				addInfo.Add("caller stack:",bt.ToString());

				ExceptionManagerWrapper.Publish(ioe,addInfo);
			}
			catch(System.Data.SqlClient.SqlException sqle)
			{
				StackTrace bt = new StackTrace(true);
				NameValueCollection addInfo = new NameValueCollection();
				addInfo.Add("caller stack:",bt.ToString());

				ExceptionManagerWrapper.Publish(sqle,addInfo);
			}
			return csComputerNames;
		}
		/// <summary>
		/// Set all computers that were found by the methodPk to be NOT currently found by the method.
		/// </summary>
		public void ResetCurrentlyFound(int methodPk)
		{
			// Clears the flag on every row for the method, whatever the computer; rows are kept,
			// only marked not current.
			string sqlstr = "update ComputerDiscoveredBy\r\n" +
							"                                        set cdb_CurrentlyFound = '0' ";
							

			sqlstr += " where cdb_MethodPK = " + methodPk;
			try
			{
				// No result is read; a SqlException is published and swallowed, so callers cannot
				// tell whether the reset took place.
				ConnectionScope.Current.DataProvider.ExecuteScalar(CommandType.Text,sqlstr);
			}
			catch(System.Data.SqlClient.SqlException sqle)
			{
				StackTrace bt = new StackTrace(true);
				NameValueCollection addInfo = new NameValueCollection();
				addInfo.Add("caller stack:",bt.ToString());

				ExceptionManagerWrapper.Publish(sqle,addInfo);
			}
		}
	} // end class
} // end namespace
