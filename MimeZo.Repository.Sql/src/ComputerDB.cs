using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace MimeZo.Repository.Sql
{
    public class ComputerDB : Interfaces.IComputerDB
    {
        private XSqlHelper XDbSqlHelper;
        private string _dsn;
        public ComputerDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        public IDataReader GetAllServerNames()
        {
            // Not disposed here, because the returned reader still needs it open.
            var sqlConnection1 = new SqlConnection(_dsn);

            var cmd = new SqlCommand("Computers_GetAllManagedServerNamesOrdered", sqlConnection1)
            {
                CommandTimeout = 90,
                CommandType = CommandType.StoredProcedure
            };
            cmd.Connection.Open();

            // CloseConnection ties the connection to the reader: the caller must dispose the
            // reader, or the connection stays open.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
