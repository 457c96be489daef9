using System;
using System.IO;
using System.ServiceProcess;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{/// <summary>
    /// Manages the upgrade task on the printer side.
    /// </summary>
	public class TaskDataAccess : FirmwareUpgradeBase   
  	{
		// Private Members
        #region Private Members
        private int m_taskId = -1;                // PK of FIRMWAREUPGRADETASK
        private PrinterUpgradeTaskDB m_putDB = null;
        private PrinterUpgradeFileDB m_pufDB = null;
        private PrinterUpgradeRetryDB m_purDB = null;
        #endregion Private Members

		
        #region Public Methods
        /// <summary>
        /// Constructor
        /// </summary>
        [Obsolete( "Don't use TaskDataAccess(); use TaskDataAccess( int taskId ) instead" )]
		public TaskDataAccess()
		{
			// Built without a DSN, and m_taskId stays -1, so every task lookup runs against id -1.
			m_pufDB = new PrinterUpgradeFileDB();
            m_putDB = new PrinterUpgradeTaskDB();
            m_purDB = new PrinterUpgradeRetryDB();
        }

        /// <summary>
        /// Constructor
        /// </summary>
		public TaskDataAccess( int taskId )
		{
			m_taskId = taskId;
            m_pufDB = new PrinterUpgradeFileDB(GS.Dsn);
            m_putDB = new PrinterUpgradeTaskDB(GS.Dsn);
            m_purDB = new PrinterUpgradeRetryDB(GS.Dsn);
        }
		
		/// <summary>
		/// Gets the name of the printer task.
		/// </summary>
		public string TaskName
		{
			get { return m_putDB.getTaskNameById( m_taskId ); }
		}
		
		/// <summary>
		/// Gets number of times the task is check for.
		/// </summary>
		/// <returns>Number of times checked.</returns>
		public int GetCheckEvery()
		{
			return m_putDB.GetCheckEvery( m_taskId );
		}

		/// <summary>
		/// Gets upper limit on the number of times the printer task is checked.
		/// </summary>
		/// <returns>Upper limit.</returns>
		public int GetCheckForUpTo()
		{
			return m_putDB.GetCheckForUpTo( m_taskId );
		}

		/// <summary>
		/// Gets name of the upgrade file.
		/// </summary>
		/// <returns>Upgrade file name.</returns>
		public string getUpgradeFile()
		{
			return m_putDB.getFileNameByTaskId( m_taskId );
		}
		
		/// <summary>
		/// Gets the file id of the upgrade file.
		/// </summary>
		/// <returns>The file id.</returns>
		public int getUpgradeFileId()
		{
			return m_putDB.getFileIdByTaskId( m_taskId );
		}
		
		/// <summary>
		/// Gets the policy id of the printer task.
		/// </summary>
		/// <returns>Policy id.</returns>
		public int? getPolicyIdByTaskId()
		{
            return m_putDB.getPolicyIdByTaskId( m_taskId );
		}

		/// <summary>
		/// Gets the path of the upgrade file.
		/// </summary>
		/// <returns>Upgrade file's path.</returns>
		public string getUpgradePath()
		{
			return m_pufDB.getPathById( m_putDB.getFileIdByTaskId( m_taskId ) );
		}

		/// <summary>
		/// Gets path and filename of the upgrade file.
		/// </summary>
		/// <returns>Upgrade file's path and name.</returns>
		public string getPathPlusFileName()
		{
			// The file id is read once here and reused for both the path lookup and the name
			// lookup.
			int fileId = m_putDB.getFileIdByTaskId( m_taskId );
			string path = m_pufDB.getPathById( fileId );
			string pathPlusFilename = "";
			try
			{
				// The allowed base directory depends on the platform family. A path outside it
				// throws, the exception is caught below, and the method returns an empty string.
				if (ApplicationEntitlement.getInstance().PlatformFamily== FamilyType.DSC)
				{
					if (!SecurityCommon.ValidatePath(path, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.DSCFirmwareBasePath))
						throw new Exception("getPathPlusFileName: Invalid path " + path);
				}
				else
				{
					if (!SecurityCommon.ValidatePath(path, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.FirmwareBasePath))
						throw new Exception("getPathPlusFileName: Invalid path " + path);
				}
				// If the path is an existing directory, the name is joined with the separator.
				// Otherwise the path is a prefix joined with an underscore, so "C:\fw\pkg" plus
				// "a.bin" gives "C:\fw\pkg_a.bin".
				if( Directory.Exists( path ) )
	            {
	                pathPlusFilename = path + Path.DirectorySeparatorChar + m_pufDB.getFileNameById( fileId );
	            }
	            else 
	            {
	                pathPlusFilename = path + "_" + m_pufDB.getFileNameById( fileId );
	            }

			}
			catch (Exception exXsecurity)
			{
				// Only the message is logged, at info level. Callers receive "" and must treat it
				// as a failure.
				ErrorLog.getInstance().logInfo(exXsecurity.Message);
			}
            return pathPlusFilename;
		}

		/// <summary>
		/// Gets or sets the printer task status (see FirmwareUpgradeEnums.TaskStatus).
		/// </summary>
		public FirmwareUpgradeEnums.TaskStatus Status
		{
			get { return (FirmwareUpgradeEnums.TaskStatus) m_putDB.getStatus( m_taskId ); }
			set { m_putDB.setStatus( (int) value, m_taskId ); }
		}
		
		/// <summary>
		/// Gets or sets the percent done of the task.
		/// </summary>
		public int PercentDone
		{
			get { return m_putDB.getPercentDone( m_taskId ); }
			set { m_putDB.setPercentDone( m_taskId, value ); }
		}
		
		/// <summary>
		/// Gets or sets end time for the task.
		/// </summary>
		public DateTime EndTime
		{
			get { return m_putDB.GetEndTime( m_taskId ); }
			set { m_putDB.setEndTime( value, m_taskId ); }
		}
		
		/// <summary>
		/// Gets or sets start time for the task.
		/// </summary>
		public DateTime StartTime
		{
			get { return m_putDB.getStartTime( m_taskId ); }
			set { m_putDB.setStartTime( value, m_taskId ); }
		}
		
		/// <summary>
		/// Sets passed, failed and printers with warning number for the printer task.
		/// </summary>
		/// <param name="passed">Number of printers passed.</param>
		/// <param name="failed">Number of printers failed.</param>
		/// <param name="warning">Number of printers with warning.</param>
		public void setProgressNumbers( int passed, int failed, int warning )
		{
			m_putDB.setProgressNumbers( passed, failed, warning, m_taskId ); 
		}
		
		/// <summary>
		/// Gets the task status.
		/// </summary>
		/// <returns>Task status.</returns>
		public FirmwareUpgradeEnums.TaskStatus getTaskStatus()
		{
			return (FirmwareUpgradeEnums.TaskStatus) m_putDB.getStatus( m_taskId );
		}

		/// <summary>
		/// Resets the task status.
		/// </summary>
		public void resetStatus()
        {
			m_putDB.resetStatus( m_taskId );
		}

        /// <summary>
        /// Resets the task status for retries.
        /// </summary>
        public void resetStatusForRetry()
        {
            // The fixed value 5 is passed as given to the DB layer's retry reset.
            m_putDB.resetStatusForRetry( m_taskId, 5 );
        }

		/// <summary>
		/// Sets the task status based on the specified enumerator (see FirmwareUpgradeEnums.TaskStatus).
		/// </summary>
		/// <param name="enumer">Task status enumerator.</param>
		public void setTaskStatus( FirmwareUpgradeEnums.TaskStatus enumer )
		{
			m_putDB.setStatus( (int) enumer, m_taskId );
		}
		
		/// <summary>
		/// Gets the user name of the printer task.
		/// </summary>
		/// <returns>User name.</returns>
		public string getUserName()
		{
			// Stored encrypted and decrypted on every call. The plain value is never kept in this
			// object.
			return PrinterUpgradeTask.getDecrypted( m_putDB.getUserName( m_taskId ) );
		}

		/// <summary>
		/// Gets the password of the printer task.
		/// </summary>
		/// <returns>Password.</returns>
		public string getPassword()
		{
			return PrinterUpgradeTask.getDecrypted( m_putDB.getPassword( m_taskId ) );
		}
		
		/// <summary>
		/// Gets the scheduled time of the printer task.
		/// </summary>
		/// <returns>Scheduled time.</returns>
		public System.DateTime GetScheduledTime()
        {
            return m_putDB.GetScheduledTime( m_taskId );
		}

		/// <summary>
		/// Gets the remote command ID.
		/// </summary>
		/// <returns>Remote command ID.</returns>
		public Guid GetRemoteCommmandID()
        {
            return m_putDB.GetRemoteCommandID( m_taskId );
		}

		/// <summary>
		/// Sets remote command Id for the printer task.
		/// </summary>
		/// <param name="rmtCommandID">Remote command Id.</param>
  		public void SetRemoteCommandID( Guid rmtCommandID )
		{
            m_putDB.SetRemoteCommandID( rmtCommandID, m_taskId );
  		}

		/// <summary>
		/// Gets user that created the printer task.
		/// </summary>
		/// <returns>User name.</returns>
		public string GetCreatedByUser()
		{
			return m_putDB.GetCreatedByUser( m_taskId );
		}
		
		/// <summary>
		/// Gets or sets the retry count of the printer task.
		/// </summary>
		public int RetryCount
		{
			get { return m_putDB.getRetryCount( m_taskId ); }
			set { m_putDB.setRetryCount( value, m_taskId ); }
		}

		/// <summary>
		/// Gets or sets the next scheduled attempt.
		/// </summary>
		public System.DateTime NextScheduledAttempt
		{
			get { return m_putDB.getNextScheduledAttempt( m_taskId ); }
			set { m_putDB.setNextScheduledAttempt( value, m_taskId ); }
		}
		
		/// <summary>
		/// Gets or sets the original start date and time of the printer task.
		/// </summary>
		public System.DateTime OriginalStartTime
		{
			get { return m_putDB.getOriginalStartDate( m_taskId ); }
			set { m_putDB.setOriginalStartDate( value, m_taskId ); }
		}
		
		/// <summary>
		/// Gets the retry enabled from the printer task.
		/// </summary>
		/// <returns>True if enabled. False otherwise.</returns>
		public bool RetryEnabled
        {
			get { return m_purDB.getRetryEnabled( m_taskId ); }
		}
		
		/// <summary>
		/// Gets the number of times upgrade is retried from the printer task.
		/// </summary>
		/// <returns>Number of retries.</returns>
		public int NumberOfRetrysAllowed
		{
			get { return m_purDB.getNumberOfRetires( m_taskId ); }
		}

		/// <summary>
		/// Gets the time in hours before each retry is attempted.
		/// </summary>
		/// <returns>Retry time in hours for printer upgrade task.</returns>
		public int HoursBetweenRetries
		{
			get { return m_purDB.getHoursBeforeRetry( m_taskId ); }
		}
		
		/// <summary>
		/// Gets the enabled value from fleet.
		/// </summary>
		public bool RetryWindowEnabled
		{
            // Read from global settings, not from the task, unlike WindowEnabled.
            get { return GS.gs_FirmwareUpgradeWindowEnabled; }
		}
		
		/// <summary>
		/// Gets or sets the start time for retry attempt.
		/// </summary>
		public System.DateTime RetryWindowStartTime
		{
			get 
            {
                // DateTime.MinValue means no per-task retry window is stored, so the global window
                // applies. The DB is read twice when a value is present.
                if (m_purDB.getWindowStartTime(m_taskId) == DateTime.MinValue)
                    return GS.gs_FirmwareUpgradeWindowStartTime;
                else
                    return m_purDB.getWindowStartTime(m_taskId);
			}
			set { m_purDB.setWindowStartTime( m_taskId, value ); }
		}
		
		/// <summary>
		/// Gets or sets the end time for retry attempt.
		/// </summary>
		public System.DateTime RetryWindowEndTime
		{
			get 
			{
                // Same fallback rule as RetryWindowStartTime, applied to the end time.
                if (m_purDB.getWindowEndTime(m_taskId) == DateTime.MinValue)
                    return GS.gs_FirmwareUpgradeWindowEndTime;
                else
                    return m_purDB.getWindowEndTime(m_taskId);
			}
            set { m_purDB.setWindowEndTime(m_taskId, value); }
		}

		/// <summary>
		/// Gets or sets restart failed only option.
		/// </summary>
		public bool RestartFailedOnly
		{
			get { return m_putDB.getRestartOnlyFailed( m_taskId ); }
			set { m_putDB.setRestartOnlyFailed( m_taskId, value ); }
		}

		/// <summary>
		/// Sets the scheduled time of the printer task.
		/// </summary>
		public DateTime TaskScheduledTime
		{
			// Write-only. It stores the next schedule date, not the value read by
			// GetScheduledTime.
			set { m_putDB.setNextScheduleDate( m_taskId, value ); }
		}
		/// <summary>
		/// Gets or sets restart all printers option.
		/// </summary>
		public bool RestartAllPrinters
		{
			get { return m_putDB.getRestartAllPrinters( m_taskId ); }
			set { m_putDB.setRestartAllPrinters( m_taskId, value ); }
		}
		
		/// <summary>
		/// Gets the window enabled value from the printer task.
		/// </summary>
		/// <returns>True if enabled. False otherwise.</returns>
		public bool WindowEnabled
		{
			get { return m_putDB.getWindowEnabled( m_taskId ); }
		}
         
		/// <summary>
		/// Gets or sets the window start time.
		/// </summary>
		public DateTime WindowStartTime
		{
			// This is the task's own window, separate from the retry window above, and it has no
			// global fallback.
			get { return m_putDB.getWindowStartTime( m_taskId ); }
			set { m_putDB.setWindowStartTime( m_taskId, value ); }
		}
		
		/// <summary>
		/// Gets or sets the window end time.
		/// </summary>
		public DateTime WindowEndTime
		{
			get { return m_putDB.getWindowEndTime( m_taskId ); }
			set { m_putDB.setWindowEndTime( m_taskId, value ); }
		}
		#endregion Public Methods
    } //end of class

} //end of namespace
