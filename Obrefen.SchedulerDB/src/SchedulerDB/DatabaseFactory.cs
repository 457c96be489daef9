using System;
using System.Configuration;

namespace Obrefen.SchedulerDB
{
	/// <summary>
	/// Picks the EventDB back end from the "DatabaseMode" app setting: "Access", "SqlCe", or the
	/// base class for any other value or none.
	/// </summary>
	public class DatabaseFactory
	{
		private static Base.EventDB m_eventDB = null;
		private static string m_connectionString = null;

		public DatabaseFactory()
		{
		}

		public static string ConnectionString
		{
			set
			{
				m_connectionString = value;
			}
		}

		public static Base.EventDB EventDB
		{

			get
			{
				// The choice is made once and cached; changing ConnectionString or DatabaseMode
				// afterwards has no effect on the returned instance.
				if( m_eventDB == null )
				{
					// ConnectionString must be set before the first read of EventDB.
					if( m_connectionString == null )
						throw new ArgumentNullException("m_connectionString");
						
					if( ConfigurationSettings.AppSettings["DatabaseMode"] == "Access" )
						m_eventDB = new Access.EventDB( m_connectionString );

					else if( ConfigurationSettings.AppSettings["DatabaseMode"] == "SqlCe" )
						m_eventDB = new SqlCe.EventDB( m_connectionString );

					else
						m_eventDB = new Base.EventDB( m_connectionString );
				}
				
				return m_eventDB;
			}
		}
	}
}
