/*
 * Supplies the two database operations of DBObjectSerializer for SQL Server, opening a new
 * SqlConnection from m_dsn for each statement and running it as command text with a 50-second
 * timeout.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.DynamicSqlGenerator
{
	/// <summary>
	/// Object serializer for SQL Server databases.
	/// </summary>
	public abstract class SQLObjectSerializer:DBObjectSerializer
	{

		public SQLObjectSerializer(string dsn): base(dsn)
		{
		}

		protected override int ExecuteSQLNonQuery(string sqlString)
		{
			int rowsAffected = 0;
			// A null statement, such as SimpleDelete's output without a condition, is not executed
			// and reports 0 affected rows.
			if (sqlString != null)
			{
				using(SqlConnection connection = new SqlConnection(this.m_dsn))
				{						
					SqlCommand command =new SqlCommand(sqlString,connection);
					command.CommandTimeout=50;
					command.CommandType=CommandType.Text;
					command.Connection.Open(); 
					rowsAffected = command.ExecuteNonQuery();
					connection.Close();
				}
			}
			return rowsAffected;
		}

		protected override IDataReader GetDataReader(string sqlString)
		{
			// The connection is not disposed here; CommandBehavior.CloseConnection ties it to the
			// reader, so it closes only when the caller closes or disposes the reader.
			SqlConnection connection=new SqlConnection(this.m_dsn);
			SqlCommand command =new SqlCommand(sqlString,connection);
			command.CommandTimeout=50;
			command.CommandType=CommandType.Text;
			command.Connection.Open(); 
			return command.ExecuteReader(CommandBehavior.CloseConnection);
		}		
	}
}
