using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.TalriraDiscoveryConst;
using System;
using IpxListEntry = Obrefen.CWW.SolvaNex.IpxListEntry;
using ExceptionManagerWrapper = Obrefen.CWW.SolvaNex.ExceptionManagerWrapper;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.Specialized;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	/// Represents the SqlServer implementation of IIPXServersService.
	/// </summary>
	[CLSCompliant(true)]
	public class IPXServersService : IPXServersServiceBase
	{
		public IPXServersService()
		{
		}

		public void ClearIpxServersTable()
		{
			 // Removes every row, including manually added and selected entries, not just the
			 // discovered ones.
			 NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			 
			System.Text.StringBuilder SqlSelect= new System.Text.StringBuilder();
			SqlSelect.Length=0;
			SqlSelect.Append("delete from ");
			SqlSelect.Append("IPXServers");
			
			dataProvider.ExecuteNonQuery(CommandType.Text, SqlSelect.ToString());
		
		}

        public void GetIPXList(Const.E_IPXQUERY ipxQuery, ref System.Collections.ArrayList ipxList)
        {
            NetTiersProvider provider = ConnectionScope.Current.DataProvider;

            string cmdString = null;
            switch (ipxQuery)
            {
                case Const.E_IPXQUERY.E_DISC_IPXSRV:
                case Const.E_IPXQUERY.E_DISC_IPXNET:
                    cmdString = "select * from IPXServers where ManualAdd = 0 order by ServerName";
                    break;

                case Const.E_IPXQUERY.E_DISC_IPXNETLST:
                    // The distinct covers both columns, so a network reported at two hop counts is
                    // listed twice.
                    cmdString = "select distinct IPXNetwork, HopCount from IPXServers where ManualAdd = 0 order by IPXNetwork";
                    break;

                case Const.E_IPXQUERY.E_GET_IPXNETLST:
                    cmdString = "select distinct IPXNetwork, HopCount from IPXServers where (ManualAdd = 0) AND ( SelectedAdd = 1) order by IPXNetwork";
                    // The distinct query returns only IPXNetwork and HopCount, so the mode is
                    // switched to the network-list mode. Without this, the GetOrdinal calls below
                    // would ask for ServerName and the address columns and throw
                    // IndexOutOfRangeException.
                    ipxQuery = Const.E_IPXQUERY.E_DISC_IPXNETLST;
                    break;

                case Const.E_IPXQUERY.E_GET_MANUAL_IPX:
                    cmdString = "select * from IPXServers where (ManualAdd = 1) and (SelectedAdd = 1) order by IPXNetwork";
                    break;

                case Const.E_IPXQUERY.E_GET_IPXSRV:
                    cmdString = "select * from IPXServers where SelectedSvr = 1 order by ServerName";
                    break;

                case Const.E_IPXQUERY.E_GET_IPXNET:
                    cmdString = "select * from IPXServers where SelectedAdd = 1";
                    break;
            }
            using (IDataReader rdr = provider.ExecuteReader(CommandType.Text, cmdString))
            {
                int ipxSrvName = 0;
                int ipxExternal = 0;
                int ipxInternal = 0;
                int ipxAddress = 0;
                int iHopcnt = 0;

                if (ipxQuery != Const.E_IPXQUERY.E_DISC_IPXNETLST)
                {
                    ipxSrvName = rdr.GetOrdinal("ServerName");
                }
                ipxExternal = rdr.GetOrdinal("IPXNetwork");
                if (ipxQuery != Const.E_IPXQUERY.E_DISC_IPXNETLST)
                {
                    ipxAddress = rdr.GetOrdinal("IPXAddress");
                    ipxInternal = rdr.GetOrdinal("IPXNetworkInternal");
                }
                iHopcnt = rdr.GetOrdinal("HopCount");
                while (rdr.Read())
                {
                    // Columns that are DBNull, or not read in network-list mode, leave these
                    // defaults: null strings and a hop count of -1.
                    IpxListEntry ipxEntry = new IpxListEntry(null, null, null, null, -1);

                    if ((ipxQuery != Const.E_IPXQUERY.E_DISC_IPXNETLST) &&
                        !rdr.IsDBNull(ipxSrvName))
                    {
                        ipxEntry.ipxSrvName = rdr.GetString(ipxSrvName);
                    }
                    if (!rdr.IsDBNull(ipxExternal))
                    {
                        ipxEntry.ipxExternal = rdr.GetString(ipxExternal);
                    }
                    if (ipxQuery != Const.E_IPXQUERY.E_DISC_IPXNETLST)
                    {
                        if (!rdr.IsDBNull(ipxAddress))
                        {
                            ipxEntry.ipxAddress = rdr.GetString(ipxAddress);
                        }
                        if (!rdr.IsDBNull(ipxInternal))
                        {
                            ipxEntry.ipxInternal = rdr.GetString(ipxInternal);
                        }
                    }
                    if (!(rdr.IsDBNull(iHopcnt)))
                    {
                        ipxEntry.iHopcnt = rdr.GetInt32(iHopcnt);
                    }
                    ipxList.Add(ipxEntry);
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal, e.g. a'b becomes a''b.
        /// Null stays null, and concatenating null gives an empty string, so a null field is
        /// matched and stored as '' rather than NULL.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void SetIPXList(Const.E_IPXQUERY ipxQuery, ref System.Collections.ArrayList ipxList)
        {
            string cmdString = String.Empty;
            NetTiersProvider provider = ConnectionScope.Current.DataProvider;
            switch (ipxQuery)
            {
                case Const.E_IPXQUERY.E_DISC_IPXSRV:
                case Const.E_IPXQUERY.E_DISC_IPXNET:
                    // Discovery first marks every row as not auto-added. Entries found again are
                    // set back to 1 in the loop, and the delete after the loop drops the rest.
                    // Reordering these steps would either remove fresh rows or keep stale ones.
                    cmdString = "update IPXServers set AutoAdd = 0";
                    break;

                case Const.E_IPXQUERY.E_DEL_IPXSRV:
                    cmdString = "update IPXServers set SelectedSvr = 0";
                    break;

                case Const.E_IPXQUERY.E_DEL_IPXNET:
                    // Delete modes clear the flag on all rows and then set it again only for
                    // entries in the list. The list therefore replaces the whole selection rather
                    // than adding to it.
                    cmdString = "update IPXServers set SelectedAdd = 0";
                    break;
            }
            provider.ExecuteNonQuery(CommandType.Text, cmdString);
            if ((ipxQuery == Const.E_IPXQUERY.E_DEL_IPXNET) || (ipxQuery == Const.E_IPXQUERY.E_DEL_IPXSRV))
            {
                // Runs before the loop, so a manual row missing from the list is deleted. A manual
                // entry that is in the list is re-inserted below with its flag set.
                cmdString = "delete from IPXServers where SelectedSvr = 0 AND SelectedAdd = 0 AND ManualAdd = 1";
                provider.ExecuteNonQuery(CommandType.Text, cmdString);
            }

            IpxListEntry ipxEntry;
            for (int i = 0; i < ipxList.Count; i++)
            {
                ipxEntry = (IpxListEntry)(ipxList[i]);
                // Check to see if it's in the database.
                switch (ipxQuery)
                {
                    case Const.E_IPXQUERY.E_DISC_IPXSRV:
                    case Const.E_IPXQUERY.E_DISC_IPXNET:
                        cmdString = "select * from IPXServers where IPXNetworkInternal = '" + EscapeSql(ipxEntry.ipxInternal) +
                                    "' AND IPXAddress = '" + EscapeSql(ipxEntry.ipxAddress) +
                                    "' AND ServerName = '" + EscapeSql(ipxEntry.ipxSrvName) + "'";
                        break;
                    case Const.E_IPXQUERY.E_DEL_IPXSRV:
                        cmdString = "select * from IPXServers where ServerName = '" + EscapeSql(ipxEntry.ipxSrvName) + "'";
                        break;
                    case Const.E_IPXQUERY.E_DEL_IPXNET:
                        cmdString = "select * from IPXServers where IPXNetwork = '" + EscapeSql(ipxEntry.ipxExternal) + "'";
                        // The address narrows the match only when it is non-empty, so an entry
                        // without one matches every row on that network.
                        if ((ipxEntry.ipxAddress != null) && (ipxEntry.ipxAddress.Length > 0))
                        {
                            cmdString += " AND IPXAddress = '" + EscapeSql(ipxEntry.ipxAddress) + "'";
                        }
                        break;
                }

                // If any row matches, the entry updates existing rows; otherwise a new row is
                // inserted. The write runs only after this reader is disposed.
                using (IDataReader rdr = provider.ExecuteReader(CommandType.Text, cmdString))
                {
                    if (rdr.Read())
                    {
                        switch (ipxQuery)
                        {
                            case Const.E_IPXQUERY.E_DISC_IPXSRV:
                            case Const.E_IPXQUERY.E_DISC_IPXNET:
                                cmdString = "update IPXServers set AutoAdd = 1 where IPXNetworkInternal = '" +
                                            EscapeSql(ipxEntry.ipxInternal) + "' AND IPXAddress = '" + EscapeSql(ipxEntry.ipxAddress) +
                                            "' AND ServerName = '" + EscapeSql(ipxEntry.ipxSrvName) + "'";
                                break;
                            case Const.E_IPXQUERY.E_DEL_IPXSRV:
                                cmdString = "update IPXServers set SelectedSvr = 1 where ServerName = '" +
                                            EscapeSql(ipxEntry.ipxSrvName) + "'";
                                break;
                            case Const.E_IPXQUERY.E_DEL_IPXNET:
                                cmdString = "update IPXServers set SelectedAdd = 1 where IPXNetwork = '" +
                                            EscapeSql(ipxEntry.ipxExternal) + "'";
                                if ((ipxEntry.ipxAddress != null) && (ipxEntry.ipxAddress.Length > 0))
                                {
                                    cmdString += " AND IPXAddress = '" + EscapeSql(ipxEntry.ipxAddress) + "'";
                                }
                                break;
                        }
                    }
                    else
                    {
                        switch (ipxQuery)
                        {
                            case Const.E_IPXQUERY.E_DISC_IPXSRV:
                            case Const.E_IPXQUERY.E_DISC_IPXNET:
                                cmdString =
                                    "insert into IPXServers ( ServerName, IPXNetwork, IPXNetworkInternal, IPXAddress, HopCount, AutoAdd, ManualAdd, SelectedSvr, SelectedAdd) values ('" +
                                    EscapeSql(ipxEntry.ipxSrvName) + "', '" + EscapeSql(ipxEntry.ipxExternal) + "', '" + EscapeSql(ipxEntry.ipxInternal) +
                                    "', '" + EscapeSql(ipxEntry.ipxAddress) + "', " + ipxEntry.iHopcnt.ToString() + ", 1,0,0,0)";
                                break;
                            case Const.E_IPXQUERY.E_DEL_IPXSRV:
                                cmdString =
                                    "insert into IPXServers ( ServerName, AutoAdd, ManualAdd, SelectedSvr, SelectedAdd) values ('" +
                                    EscapeSql(ipxEntry.ipxSrvName) + "', 0,1,1,0)";
                                break;
                            case Const.E_IPXQUERY.E_DEL_IPXNET:
                                // Only null is tested here, so an empty address is stored as ''
                                // rather than being left out.
                                if (ipxEntry.ipxAddress != null)
                                {
                                    cmdString =
                                        "insert into IPXServers ( IPXNetwork, IPXAddress, AutoAdd, ManualAdd, SelectedSvr, SelectedAdd) values ('" +
                                        EscapeSql(ipxEntry.ipxExternal) + "', '" + EscapeSql(ipxEntry.ipxAddress) + "', 0,1,0,1)";
                                }
                                else
                                {
                                    cmdString =
                                        "insert into IPXServers ( IPXNetwork, AutoAdd, ManualAdd, SelectedSvr, SelectedAdd) values ('" +
                                        EscapeSql(ipxEntry.ipxExternal) + "', 0,1,0,1)";
                                }
                                break;
                        }
                    }
                }
                provider.ExecuteNonQuery(CommandType.Text, cmdString);
            }
            if ((ipxQuery == Const.E_IPXQUERY.E_DISC_IPXNET) || (ipxQuery == Const.E_IPXQUERY.E_DISC_IPXSRV))
            {
                // Drops discovered rows that this run did not report again. Manually added rows
                // are kept whatever their AutoAdd value.
                cmdString = "delete from IPXServers where AutoAdd = 0 AND ManualAdd = 0";
                provider.ExecuteNonQuery(CommandType.Text, cmdString);
            }
        }

        //returns 0 if all success, else 9999.
        public int GetIPXDiscCnts(out int cntDevicesFound, out int cntPrintersFound)
        {
            string cmdString = null;
            NetTiersProvider provider = ConnectionScope.Current.DataProvider;
            int ret = 0;

            // Both counts start at 0, so on failure the caller sees 0 for any count not yet read.
            // If only the second query fails, the device count is already set.
            cntDevicesFound = 0;
            cntPrintersFound = 0;

            try
            {
                cmdString = "SELECT COUNT(*) as MyCol from IPXServers where AutoAdd = '1'";
                using (IDataReader rdr = provider.ExecuteReader(CommandType.Text, cmdString))
                {

                    if (!(rdr.Read()))
                    {
                        // Returns before the printer count is read, leaving it at 0.
                        ret = 9999;
                        return ret;
                    }
                    int DevCnt = rdr.GetOrdinal("MyCol");
                    cntDevicesFound = rdr.GetInt32(DevCnt);
                    rdr.Close();
                }

                //second query for no. of printers.
                cmdString = "SELECT COUNT(distinct IPXNetwork) as MyCol from IPXServers where AutoAdd = '1'";
                using (IDataReader rdr = provider.ExecuteReader(CommandType.Text, cmdString))
                {

                    if (!(rdr.Read()))
                    {
                        ret = 9999;
                        return ret;
                    }
                    int PrCnt = rdr.GetOrdinal("MyCol");
                    cntPrintersFound = rdr.GetInt32(PrCnt);
                    rdr.Close();
                }
            }
            catch (System.NotSupportedException ex)
            {
                Logger(ex);
                ret = 9999;
            }
            catch (System.InvalidOperationException ex)
            {
                Logger(ex);
                ret = 9999;
            }
            catch (System.ArgumentException ex)
            {
                Logger(ex);
                ret = 9999;
            }
            catch (System.IndexOutOfRangeException ex)
            {
                Logger(ex);
                ret = 9999;
            }
            catch (System.Runtime.InteropServices.SEHException ex)
            {
                Logger(ex);
                ret = 9999;
            }
            catch (System.Runtime.InteropServices.ExternalException ex)
            {
                Logger(ex);
                ret = 9999;
            }
            catch (System.FormatException ex)
            {
                Logger(ex);
                ret = 9999;
            }
            catch (System.ArithmeticException ex)
            {
                Logger(ex);
                ret = 9999;
            }
            catch (System.Threading.ThreadStateException ex)
            {
                Logger(ex);
                ret = 9999;
            }
            catch (Obrefen.GARDETRA.XDM.Utils.DMException ex)
            {
                Logger(ex);
                ret = 9999;
            }
            catch (System.IO.IOException ex)
            {
                Logger(ex);
                ret = 9999;
            }
            return ret;
        }

        public void Logger(Exception Ex) 
        {
            // Captures the stack at the catch site with file information where available. This is
            // separate from the exception's own trace, which starts where it was thrown.
            System.Diagnostics.StackTrace t = new System.Diagnostics.StackTrace(true);
            NameValueCollection nvc = new NameValueCollection();
            nvc.Add("caller stack:", t.ToString());
            ExceptionManagerWrapper.Publish(Ex, nvc);
        }
    }
}
