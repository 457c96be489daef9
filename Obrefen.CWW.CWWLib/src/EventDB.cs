using System.Data;
using System;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for EventDB.
	/// </summary>
	public class EventDB : BaseDB, IEventDB
	{
		/// <summary>
		/// Set once in the constructor; it stays null when the created back end does not implement
		/// IEventDB.
		/// </summary>
		private IEventDB devDB = null;

		#region Constructor(s)
		public EventDB(string Dsn)
			: base(Dsn)
		{
			devDB = CreateDatabaseObject(typeof(Sql.EventDB), typeof(SqlCe.EventDB), null) as IEventDB;
		}
		#endregion

		#region IEventDB Members

		/// <summary>
		/// Events are deleted by name, while Exists and Get look them up by ID.
		/// </summary>
		public void Delete(string eventName)
		{
			devDB.Delete(eventName);
		}

		public bool Exists(int e_eventID)
		{
			return devDB.Exists(e_eventID);
		}

		public IDataReader Get(int e_eventID)
		{
			return devDB.Get(e_eventID);
		}

		public IDataReader GetAll()
		{
			return devDB.GetAll();
		}

		public int GetEventID(string eventName)
		{
			return devDB.GetEventID(eventName);
		}

		/// <summary>
		/// The event is found by its old name, so the old name must match an existing event.
		/// </summary>
		public void UpdateEventNameAndParam(string oldEventName, string newEventName, string wakeupParam, bool includeInSummary)
		{
			devDB.UpdateEventNameAndParam(oldEventName, newEventName, wakeupParam, includeInSummary);
		}

		public void UpdateIntervalType(string eventName, int intervalType)
		{
			devDB.UpdateIntervalType(eventName, intervalType);
		}

		#endregion

		/// <summary>
		/// Gets next scheduled time for event.
		/// Returns false if norw is empty.
		/// </summary>
		/// <param name="eventName"></param>
		/// <param name="nextScheduledTime"></param>
		public Boolean GetNextScheduledTime(string eventName, out DateTime nextScheduledTime)
		{
			// When the result is false, the value in nextScheduledTime should not be used.
			return devDB.GetNextScheduledTime(eventName, out nextScheduledTime);
		}

		/// <summary>
		/// Do one-time update of WeekDay and StartMonth for existing events
		/// that didn't have these fields before. This will allow MSFT upgrades
		/// to work correctly.
		/// </summary>
		public void UpdateExistingEventScheduleForUpgrade()
		{
			// This is meant to run once on upgrade, for events stored before WeekDay and
			// StartMonth existed.
			devDB.UpdateExistingEventScheduleForUpgrade();
		}
	}
}
