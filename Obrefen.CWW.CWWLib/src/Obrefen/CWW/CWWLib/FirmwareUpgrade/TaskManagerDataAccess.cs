using System;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{	/// <summary>
	/// Establishes connections between the database and the service on task manager side.
	/// </summary>
	public class TaskManagerDataAccess : FirmwareUpgradeBase
    {
		// PRIVATE MEMBERS
		#region Private Members
		private PrinterUpgradeTaskDB putDB    = null;
		private EventStatsDB         eventStatsDB = null;
		#endregion Private Members
		
		
		// PUBLIC METHODS
		#region Public Methods
        /// <summary>
        /// Constructor
        /// </summary>
		public TaskManagerDataAccess()
        {
            // The DSN comes from shared settings, read at construction.
            putDB = new PrinterUpgradeTaskDB(GS.Dsn);
            eventStatsDB = new EventStatsDB(GS.Dsn);
		}

		/// <summary>
		/// Checks if task is running.
		/// </summary>
		/// <returns>True if task is running. False otherwise.</returns>
		public bool isTaskRunning()
		{
			return putDB.isTaskRunning();
		}
		
		/// <summary>
		/// Gets earliest pending task.
		/// </summary>
		/// <returns>Task Id.</returns>
		public int getEarliestPendingTask()
		{
			// Returns the id exactly as the DB layer reports it. The no-task case is defined
			// there.
			return putDB.getEarliestPendingTask();
		}

		/// <summary>
		/// Gets running task.
		/// </summary>
		/// <returns>Running task Id.</returns>
		public int getRunningTask()
		{
			return putDB.getRunningTask();
		}

		/// <summary>
		/// Insert into EVENTSTATUS table.
		/// </summary>
		/// <param name="startTime">Start time of the task.</param>
		/// <param name="status">Status of the task.</param>
		/// <param name="percentComplete">Percent completed in the task.</param>
		public void createEventStatusRow( DateTime startTime, int status, int percentComplete )
        {
            // Uses the same fixed event name, EVENTNAME, as the polling manager.
            eventStatsDB.Insert( "EVENTNAME", startTime, status, percentComplete );
        }
		
		/// <summary>
		/// Gets task id by status code.
		/// </summary>
		/// <param name="status">Status code to get task by.</param>
		/// <returns>Task Id for the given status code.</returns>
		public int getTaskIdByStatus(FirmwareUpgradeEnums.TaskStatus status)
		{
			// The enum is passed as its stored integer value.
			return putDB.getTaskIdByStatus( (int)status );
		}
		#endregion Public Methods
    } //end of class
} //end of namespace
