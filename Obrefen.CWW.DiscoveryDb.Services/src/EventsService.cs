#region Using Directives

using System;
using System.Data;
using System.Security.Principal;

using Obrefen.CWW.DiscoveryDb.Data;

using CnvData = Obrefen.CWW.DiscoveryDb.Data;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
	///<summary>
	///Service class to access data for table Events.
	///</summary>
	[CLSCompliant(true)]
	public class EventsService : EventsServiceBase
	{
        public EventsService(): base() { }


        public IDataReader GetAll_OLD()
        {
            // The caller owns the returned reader and has to close it to release the connection's
            // reader.
            return ConnectionScope.Current.DataProvider.ExecuteReader(CommandType.Text,"SELECT * FROM Events");
        }

        public void DeleteAll()
        {
            // There is no WHERE clause, so every registration row is removed.
            ConnectionScope.Current.DataProvider.ExecuteNonQuery(CommandType.Text, @" DELETE FROM Events ");
        }

        public void WriteToDB(
            string applicablity, 
            string assembly, 
            string className, 
            bool disabled, 
            string interfaceName, 
            string method, 
            bool liveDevicesOnly) 
        {
            String sql = @"INSERT INTO Events
                            (ev_Method, ev_Class, ev_Interface, ev_Assembly, ev_Disabled, ev_Applicability) 
                            VALUES 
                            ({0}, {1}, {2}, {3}, {4}, {5})";

            // The provider comes from the current connection scope, so the insert runs on that
            // scope's connection.
            Obrefen.CWW.DiscoveryDb.Data.Bases.NetTiersProvider net = ConnectionScope.Current.DataProvider;

            // All placeholders are filled in a single String.Format pass, so the values are spliced
            // into the SQL text through SqlUtil.Encode rather than sent as command parameters.
            string disabledText;

            // The flag is written as the literal 1 or 0.
            if (disabled)
            {
                disabledText = "1";
            }
            else
            {
                disabledText = "0";
            }

            sql = String.Format(sql,
                CnvData.SqlUtil.Encode(method),
                CnvData.SqlUtil.Encode(className),
                CnvData.SqlUtil.Encode(interfaceName),
                CnvData.SqlUtil.Encode(assembly),
                disabledText,
                CnvData.SqlUtil.Encode(applicablity));

            net.ExecuteNonQuery(
                CommandType.Text, sql);
        }
    }
}
