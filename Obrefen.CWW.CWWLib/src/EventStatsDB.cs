using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
	{
	/// <summary>
	/// Facade over per-event run history rows, backed by the SQL or SqlCe implementation.
	/// </summary>
	public class EventStatsDB : BaseDB, IEventStatsDB
		{
		/// <summary>
		/// A suggested numToKeep for DeleteOld. DeleteOld itself accepts any count passed in.
		/// </summary>
		public const int NUM_EVENTSTATS_KEPT=30;

		private IEventStatsDB eventStatsDB;

		public EventStatsDB( string Dsn ) : base( Dsn )
			{
			eventStatsDB=CreateDatabaseObject( typeof( Obrefen.CWW.CWWLib.Sql.EventStatsDB ), typeof( Obrefen.CWW.CWWLib.SqlCe.EventStatsDB ) ) as IEventStatsDB;
			}

		public void DeleteOld( string eventName, int numToKeep )
			{
			eventStatsDB.DeleteOld( eventName, numToKeep );
			}

		public IDataReader GetLastRun( string eventName )
			{
			return eventStatsDB.GetLastRun( eventName );
			}

		/// <summary>
		/// The returned int is the row ID that the Update overloads expect as esID.
		/// </summary>
		public int Insert( string eventName, DateTime startDate, int status, int percentComplete )
			{
			return eventStatsDB.Insert( eventName, startDate, status, percentComplete );
			}

		public bool Update( int esID, DateTime endDate, int status, int percentComplete )
			{
			return eventStatsDB.Update( esID, endDate, status, percentComplete );
			}

		/// <summary>
		/// This overload also overwrites the start date and the attempted and answered counts,
		/// which the shorter overload leaves untouched.
		/// </summary>
		public bool Update( int esID, DateTime startDate, DateTime endDate, int status, int percentComplete, int attempted, int answered )
			{
			return eventStatsDB.Update( esID, startDate, endDate, status, percentComplete, attempted, answered );
			}
		}
	}
