using System;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using Obrefen.DotNetServiced;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace Obrefen.Scheduler
{
	/// <summary>
	/// Process-wide logger reached through Initialize(); every public Log method passes 3 to CWWLog
	/// as its last argument.
	/// </summary>
	public class XErrorLog
	{
		private static	XErrorLog	m_init;
		private				CWWLog		m_log;
		private				bool			verbose;

		public const	string	DEFAULT_SOURCE	= "Obrefen Scheduler";
		public const string LOG					= DEFAULT_SOURCE;
		static private string m_fullPathBackupLogFile = Path.Combine( Path.GetTempPath(), DEFAULT_SOURCE + ".evt" );

		private XErrorLog()
		{
			m_log = new CWWLog();
		}

		/// <summary>
		/// By default the module name will be the DEFAULT_SOURCE.
		/// </summary>
		public static XErrorLog Initialize()
		{
			// Lazy creation without a lock, so two threads calling first at the same moment can
			// each build an instance; only one is kept.
			if (m_init == null)
				m_init = new XErrorLog();

			return m_init;
		}

		/// <summary>
		/// Verbose logging off -- this only writes errors to log file
		///	Verbose logging on -- this writes both errors and info to log file
		/// </summary>
		public bool Verbose
		{
			get
			{
				return	verbose;
			}
			set
			{
				verbose = value;
			}
		}

		const int MAX_WAIT_FOR_FILE = 5;

		[DllImport("advapi32.dll", SetLastError=true)]
		public static extern IntPtr OpenEventLog(string server, string source );

		[DllImport("advapi32.dll", SetLastError=true)]
		public static extern bool CloseEventLog( IntPtr hEventLog );

		[DllImport("advapi32.dll", SetLastError=true)]
		public static extern bool ClearEventLog( IntPtr hEventLog, string lpBackupFileName );

		/// <summary>
		/// Reads "SchedulerKey" from the SchedulerTaskRes resources of this assembly; the result is
		/// null if the key is absent.
		/// </summary>
		public static string GetSchedulerKey()
		{
			ResourceManager	rm = new ResourceManager("Obrefen.Scheduler.SchedulerTaskRes",
				Assembly.GetExecutingAssembly() );

			return	rm.GetString("SchedulerKey");
		}

		public void LogError(string msg)
		{
			m_log.logError(msg, 3);
		}

		public void LogError(string source, string msg)
		{
			m_log.logError( msg, source, 3 );
		}

		public void LogInfo(string msg)
		{
			m_log.logInfo( msg, 3 );
		}

		public void LogInfo(string source, string msg)
		{
			m_log.logInfo( msg, source, 3 );
		}

		public void LogWarning(string msg)
		{
			m_log.logWarning( msg, 3 );
		}
		
		public void LogWarning(string source, string msg)
		{
			m_log.logWarning( msg, source, 3 );
		}

		/// <summary>
		/// The Verbose variants write nothing unless Verbose is true, whatever the message type.
		/// </summary>
		public void LogErrorVerbose(string msg)
		{
			if ( verbose )
				m_log.logError( msg, 3 );
		}
		
		public void LogErrorVerbose(string source, string msg)
		{
			if ( verbose )
				m_log.logError( msg, source, 3 );
		}

		public void LogInfoVerbose(string msg)
		{
			if ( verbose )
				m_log.logInfo( msg, 3 );
		}

		public void LogInfoVerbose(string source, string msg)
		{
			if ( verbose )
				m_log.logInfo( msg, source, 3 );
		}

		public void LogWarningVerbose(string msg)
		{
			if ( verbose )
				m_log.logWarning( msg, 3 );
		}

		public void LogWarningVerbose(string source, string msg)
		{
			if ( verbose )
				m_log.logWarning( msg, source, 3 );
		}
		
		/// <summary>
		/// <Attempt to fix problems where the event logging becomes unusable.  On Win2K by
		/// default, the DotNetServiced uses the event logging API within the DLL's static
		/// constructor.  In order for this to work, an entry in the registry must exist
		/// on Win2K.
		/// This is a known problem and there is a workaround.  For XP and Win2003 Server,
		/// the registry entry is automatically created.  For Win2K, the registry entry must
		/// be created using a .reg file.  Once this is done, everything works.
		///
		/// If only the registry entry is created, the result is the same as an exception being
		/// thrown.  The calling app will not build up the static constructor (for that app) that
		/// calls the ELAPI initialization (ELAPI = Event Logging Application Interface I think).
		/// The log entry that is supposed to internally fire in a static constructor never fires
		/// since the static constructor fails the first time, thus all subsequent calls 
		/// to log into the event file fail.
		///
		/// The work around for this problem is to remove all the entries in the event log. 
		/// The content of the event log must be removed.  Unfortunately, after this happens, 
		/// every attempt to log, for some reason, fails.  What the DLL must to do is attempt 
		/// to log something before any entries are deleted (the registry entry fixes the 
		/// initialization of the static constructor).  If this initial attempt to log 
		/// succeeds, then all that us left is to remove the existing entries to the log file.
		/// Once this occurs, all logging functions executed later will succeed.
		/// </summary>
		public void FixInitialLog()
		{
			LogInfo( "Initial event logging test succeeded." );

			// Clearing is done only after the test entry above has been written, because clearing
			// first leaves later logging failing.
			EventLog	eLog = new EventLog(LOG);

			// Clear the log of entries
			eLog.Clear();
		}

		/// <summary>
		/// Do this if it is discovered that some exception occurred resulting in a low volume of logging.
		/// This function saves the existing log and thus clears it.  Its a quick way to make more room
		/// for more logging entries to be written.
		/// </summary>
		public void SaveAndClearEventLog(string source, string msg, EventLogEntryType type)
		{
			IntPtr	hELog	= IntPtr.Zero;

			// this opens a section where for the moment only one thread has exclusivity
			try
			{
				lock(this)
				{
					// try logging it first -- before attempting to delete anything, let the attempt to log
					// come first -- the .Net Framework Entry initialized the static constructor so that the
					// new process registered properly with .Net's event logging class by classes in the framework
					// for initialization.  Then its safe to delete the old manually created registry entries for
					// the .Net Framework created ones.  
					try
					{
						// Logging is tried first; the log is only cleared when this write throws,
						// so a working log is never emptied here.
						m_log.logInfo( msg, source, 3 );
					}
					catch(System.Exception)
					{
						// open a handle to the event log
						hELog	= OpenEventLog(null, LOG);
					
						// OpenEventLog returns a null handle on failure; the Win32 error is thrown
						// and caught by the outer handlers, so the caller never sees it.
						if ( hELog == IntPtr.Zero )
							throw new Win32Exception( Marshal.GetLastWin32Error() );

						// Deletion of an old backup is tried at most MAX_WAIT_FOR_FILE (5) times
						// with a one second pause after each failure, so this loop can stall about
						// five seconds.
						int tryCount = MAX_WAIT_FOR_FILE;
						// try to destroy the existing saved log if it exists
						while ( File.Exists(m_fullPathBackupLogFile) && tryCount > 0)
						{
							tryCount--;
							try
							{
								// Delete a file by using File class static method...
								File.Delete(m_fullPathBackupLogFile);
							}
							catch (System.ArgumentException e) 
							{
								Trace.WriteLine(e.ToString());
								System.Threading.Thread.Sleep(1000);
							}
							catch (System.IO.IOException e) 
							{
								Trace.WriteLine(e.ToString());
								System.Threading.Thread.Sleep(1000);
							}
							catch (System.NotSupportedException e) 
							{
								Trace.WriteLine(e.ToString());
								System.Threading.Thread.Sleep(1000);
							}
							catch (System.UnauthorizedAccessException e) 
							{
								Trace.WriteLine(e.ToString());
								System.Threading.Thread.Sleep(1000);
							}

						}// end while

						// ClearEventLog writes a backup to this path before clearing and fails if
						// a file is already there, which is why the old backup is deleted first.
						bool cleared = ClearEventLog( hELog, m_fullPathBackupLogFile );

						if ( cleared == false )
							throw new Win32Exception( Marshal.GetLastWin32Error() );
					}
				}
			}
			catch(System.ComponentModel.Win32Exception e)
			{
				Trace.WriteLine(e.ToString());
			}
			catch(System.ArgumentException e)
			{
				Trace.WriteLine(e.ToString());
			}
			catch(System.IO.IOException e)
			{
				Trace.WriteLine(e.ToString());
			}
			catch(System.NotSupportedException e)
			{
				Trace.WriteLine(e.ToString());
			}
			catch(System.UnauthorizedAccessException e)
			{
				Trace.WriteLine(e.ToString());
			}
			finally
			{
				// attempt to close the log -- its ok if this fails due to a bad handle here
				try
				{
					// Only a handle that was actually opened is closed; a failed close is traced
					// rather than thrown so it cannot mask the earlier outcome.
					if ( IntPtr.Zero != hELog )
					{
						bool closed	= CloseEventLog(hELog);

						if ( closed == false )
							throw new Win32Exception( Marshal.GetLastWin32Error() ); 
					}
				}
				catch(System.ComponentModel.Win32Exception e)
				{
					Trace.WriteLine(e.ToString());
				}
			}// end finally
		}
	}
}
