using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Diagnostics;
using System.Threading;

using Obrefen.CWW.logger;

namespace Obrefen.Scheduler
{
	/**
	<summary>Wrapper class for the Event Log</summary>
	*/
	public class XErrorLog
	{
		/// <summary>
		/// Lazily created single instance returned by Initialize; the check-then-create is not
		/// guarded, so two threads calling Initialize at once can each build an instance.
		/// </summary>
		private static XErrorLog m_init = null;
		/// <summary>
		/// Holds -1 and is never assigned within this class.
		/// </summary>
		private static int m_win2K_OS = -1;
		/// <summary>
		/// Backup file that ClearEventLog saves the log to before clearing it; the backup wait loop
		/// and ClearEventLog below both read it.
		/// </summary>
		private static string m_fullPathBackupLogFile = Path.Combine(Path.GetTempPath(), BACKUP_LOG_FILENAME);
		///////////////////////////////////////////////////////////////////////////
		//
		//	Local attributes
		// 
		///////////////////////////////////////////////////////////////////////////
		private CWWLog		m_log;								// pointer to log object
		/// <summary>
		/// Gates every *Verbose method; false until the Verbose property is set, so those calls log
		/// nothing by default.
		/// </summary>
		private bool			verbose;							// verbose logging
		private int			logType = (int)Obrefen.CWW.logger.LogType.Scheduler;	// log type for CWWLog

		///////////////////////////////////////////////////////////////////////////
		//
		//	Public constants
		// 
		///////////////////////////////////////////////////////////////////////////
		public const string DEFAULT_SOURCE = "Obrefen Scheduler";			// The default source for all the logging
		/// <summary>
		/// Shares its text with DEFAULT_SOURCE, so the log name and the source name are the same
		/// string.
		/// </summary>
		public const string LOG = "Obrefen Scheduler";


		///////////////////////////////////////////////////////////////////////////
		//
		//	WIN32 DEFINITIONS
		// 
		///////////////////////////////////////////////////////////////////////////
		private const string REGKEY_INSTALL_DIR	= "installdir";
		/// <summary>
		/// Name of the backup file, kept in the temp folder.
		/// </summary>
		private const string BACKUP_LOG_FILENAME  = "XSchedLg.evt";

		// Maximum # of seconds to wait for backup event log 
		// file to be created and released.
		private const int MAX_WAIT_FOR_FILE = 5;		
		
		/// <summary>
		/// OpenEventLog, CloseEventLog and ClearEventLog set the last Win32 error, which the
		/// callers turn into Win32Exception via Marshal.GetLastWin32Error.
		/// </summary>
		[DllImport("advapi32.dll", SetLastError=true)]
		public static extern IntPtr OpenEventLog(string server, string source);
		[DllImport("advapi32.dll", SetLastError=true)]
		public static extern bool CloseEventLog(IntPtr hEventLog);
		[DllImport("advapi32.dll", SetLastError=true)]
		public static extern bool ClearEventLog(IntPtr hEventLog, string lpBackupFileName);
		
		/******************************************************************
		Constructors
		*******************************************************************/

		/// <summary>private constructor, use to create a singleton</summary>
		private XErrorLog()
		{
			// create logger
			m_log = new CWWLog();
		}

		/// <summary>
		/// Returns the shared instance, creating it on first use; callers never get a fresh logger.
		/// </summary>
		public static XErrorLog Initialize()
		{
			if (m_init == null)
			{
				m_init = new XErrorLog();
			}
			return m_init;
		}

		/******************************************************************
		Attribute Accessors
		*******************************************************************/
		/// <summary>verbose flag</summary>
		public bool Verbose { get { return verbose; } set { verbose = value; } }
		/// <summary>log type handed to CWWLog; the Scheduler log unless set</summary>
		public int LogType { get { return logType; } set { logType = value; } }

		/// <summary>
		/// Reads "SchedulerKey" from the embedded SchedulerTaskRes resources; returns null when the
		/// resource exists but has no such entry.
		/// </summary>
		public static string GetSchedulerKey()
		{
			ResourceManager rm = new ResourceManager("Obrefen.Scheduler.SchedulerTaskRes", Assembly.GetExecutingAssembly());
			string key = rm.GetString("SchedulerKey");
			return key;
		}

		/*******************************************************************
		Public Methods
		*******************************************************************/

		/// <summary>log an error to the Obrefen Scheduler log</summary>
		/// <param name="msg">error message</param>
		public void LogError(string msg)
		{
			// All overloads below write through CWWLog with the LogType set on this logger; the two-argument
			// forms take the source first, then the message, which is the reverse of the CWWLog
			// argument order.
			m_log.logError( msg, logType );
		}

		/*
		<summary>
		log an error to the Obrefen Scheduler log
		</summary>

		<param name="msg">error message</param>
		<param name="Source">Source of the error</param>
		*/
		public void LogError(string source, string msg)
		{
			m_log.logError( msg, source, logType );
		}

		/*
		<summary>
		Log an information message to the Obrefen Scheduler log
		</summary>

		<param name="msg">message string</param>
		*/
		public void LogInfo(string msg)
		{
			m_log.logInfo( msg, logType );
		}

		/*
		<summary>
		Log an information message to the Obrefen Scheduler log
		</summary>

		<param name="msg">message string</param>
		<param name="Source">Source of the error</param>
		*/
		public void LogInfo(string source, string msg)
		{
			m_log.logInfo( msg, source, logType );
		}

		/*
		<summary>
		Log a warning message to the Obrefen Scheduler log
		</summary>

		<param name="msg">message string</param>
		*/
		public void LogWarning(string msg)
		{
			m_log.logWarning( msg, logType );
		}

		/*
		<summary>
		Log a warning message to the Obrefen Scheduler log
		</summary>

		<param name="msg">message string</param>
		<param name="Source">Source of the error</param>
		*/
		public void LogWarning(string source, string msg)
		{
			m_log.logWarning( msg, source, logType );
		}

		/*
        <summary>
        log an error to the Obrefen Scheduler log
        </summary>

        <param name="msg">error message</param>
        */
		public void LogErrorVerbose(string msg)
		{
			// Only logs when verbose is set; otherwise the message is dropped without notice.
			if (verbose)
				m_log.logError( msg, logType );
		}

		/*
        <summary>
        log an error to the Obrefen Scheduler log
        </summary>

        <param name="msg">error message</param>
		<param name="Source">Source of the error</param>
        */
		public void LogErrorVerbose(string source, string msg)
		{
			if (verbose)
				m_log.logError( msg, source, logType );
		}


		/*
		<summary>
		Log an information message to the Obrefen Scheduler log
		</summary>

		<param name="msg">message string</param>
		*/
		public void LogInfoVerbose(string msg)
		{
			if (verbose)
				m_log.logInfo( msg, logType );
		}

		/*
		<summary>
		Log an information message to the Obrefen Scheduler log
		</summary>

		<param name="msg">message string</param>
		<param name="Source">Source of the error</param>
		*/
		public void LogInfoVerbose(string source, string msg)
		{
			if (verbose)
				m_log.logInfo( msg, source, logType );
		}

		/*
		<summary>
		Log a warning message to the Obrefen Scheduler log
		</summary>
		<param name="msg">message string</param>
		*/
		public void LogWarningVerbose(string msg)
		{
			if (verbose)
				m_log.logWarning( msg, logType );
		}

		/*
		<summary>
		Log a warning message to the Obrefen Scheduler log
		</summary>

		<param name="msg">message string</param>
		<param name="Source">Source of the error</param>
		*/
		public void LogWarningVerbose(string source, string msg)
		{
			if (verbose)
				m_log.logWarning( msg, source, logType );
		}

		/// <summary>
		/// Writes a test entry first so the log is known to be writable, then clears the whole log;
		/// anything written before this call is lost.
		/// </summary>
		public void FixInitialLog()
		{
			LogInfo("Initial event logging test succeeded.");
			// re-open event log
			EventLog log = new EventLog(DEFAULT_SOURCE);
			// Clear throws if the log cannot be opened or cleared; nothing here catches it, so the
			// failure reaches the caller.
			log.Clear();			
		}

		/// <summary>
		/// Tries a normal write first; only when that throws does it back up the log to
		/// m_fullPathBackupLogFile and clear it. The type argument is not used.
		/// </summary>
		public void SaveAndClearEventLog(String source, String msg, EventLogEntryType type)
		{
			IntPtr hEventLog = IntPtr.Zero;

			try
			{
				// Serialises the fallback so two callers on this instance do not clear the log or
				// delete the backup file at the same time.
				lock (this)
				{	
					try
					{	// attempt to log the information				
						// use CWWLog to ensure proper file size
						m_log.logInfo(msg, source, logType);
					}
					catch (Exception)
					{  
										
						// open the event log
						hEventLog = OpenEventLog (null, DEFAULT_SOURCE);
						// A zero handle means the open failed; the Win32 error is reported and the
						// finally block skips CloseEventLog.
						if(IntPtr.Zero == hEventLog)
						{
							throw new Win32Exception(Marshal.GetLastWin32Error());
						}

						// Limits the delete loop to MAX_WAIT_FOR_FILE tries of about one second
						// each, so at most about 5 seconds are spent waiting.
						int wait = MAX_WAIT_FOR_FILE;

						// Make sure previous file creation actually finished:
						// [bugzilla 54109] Scheduler log undergoes cleanup at every iteration
						while (System.IO.File.Exists(m_fullPathBackupLogFile) && wait > 0)
						{
							// Counted before the attempt so a successful delete also uses one try;
							// the loop ends when the file is gone or the tries run out.
							--wait;
							try { File.Delete(m_fullPathBackupLogFile); }
							catch (System.ArgumentException e) 
							{ Trace.WriteLine(e.ToString()); Thread.Sleep(1000); }
							catch (System.IO.IOException e) { 
								Trace.WriteLine(e.ToString()); 
								Thread.Sleep(1000);
							}
							catch (System.NotSupportedException e) { 
								Trace.WriteLine(e.ToString()); 
								Thread.Sleep(1000);
							}
							catch (System.UnauthorizedAccessException e) 
							{ 
								Trace.WriteLine(e.ToString()); 
								Thread.Sleep(1000); 
							}
						}

						// ClearEventLog fails if the backup file already exists, which is why the
						// loop above removes it first; if it is still there after 5 tries this
						// call fails and the error is only traced.
						if(!ClearEventLog(hEventLog, m_fullPathBackupLogFile))
						{
							throw new Win32Exception(Marshal.GetLastWin32Error());
						}
					}
				}
			}
			catch (Win32Exception e) 
			{
				// Failures to back up and clear are only traced, never rethrown, so the caller
				// cannot tell whether the log was cleared.
				Trace.WriteLine(e.ToString());
			}
			catch (System.ArgumentException e)
			{
				Trace.WriteLine(e.ToString());
			}
			finally
			{
				try
				{
					// close the event log
					if (IntPtr.Zero != hEventLog &&
						!CloseEventLog(hEventLog))
					{
						// A close failure is traced in the catch below rather than propagated, so
						// cleanup never throws out of this method.
						throw new Win32Exception(Marshal.GetLastWin32Error());
					}
				}
				catch (Win32Exception e) 
				{
					Trace.WriteLine(e.ToString());
				}
				catch (DllNotFoundException e)
				{
					Trace.WriteLine(e.ToString());
				}
			}
		}
	} // XErrorLog Class
} // Obrefen.Scheduler Namespace
