using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Data accessor layer for the 'eventStats' table in the database.
	/// </summary>
	class EventStatsDB : BaseDB, IEventStatsDB
	{
        #region Contructor

        public EventStatsDB(string Dsn) : base(Dsn)
        {
		}

        #endregion

        #region IEventStatsDB Members

		public void DeleteOld(string eventName, int numToKeep)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetLastRun(string eventName)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int Insert(string eventName, DateTime startDate, int status, int percentComplete)
		{
			return 1;
		}

		/// <summary>
		/// Updates the Event Stats
		/// </summary>
		/// <param name="esID">Event Stats ID</param>
		/// <param name="endDate">EventTime </param>
		/// <param name="status">Event Status</param>
		/// <param name="percentComplete">event percentComplete</param>
		/// <returns>boolean </returns>
        public bool Update(int esID, DateTime endDate, int status, int percentComplete)             
		{
			return true;
		}

		/// <summary>
		/// Updates the Event Stats
		/// </summary>
		/// <param name="esID">Event Stats ID</param>
		/// <param name="startDate">Start EventTime</param>
		/// <param name="endDate">End EventTime</param>
		/// <param name="status">Event Status</param>
		/// <param name="percentComplete">event percentComplete</param>
		/// <param name="attempted">event attempted</param>
		/// <param name="answered">event answered</param>
		/// <returns>boolean </returns>
        public bool Update(int esID, DateTime startDate, DateTime endDate, int status, int percentComplete, int attempted, int answered)             
		{
			return true;
		}

		#endregion
	}
}
