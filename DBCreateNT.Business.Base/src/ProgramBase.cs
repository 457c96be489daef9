using DBCreateNT.Business.Common;
using DBCreateNT.Interfaces;
using System;
using System.Data.SqlClient;
using System.Security;

namespace DBCreateNT.Business.Base
{
	/// <summary>
	/// Template for a run: read settings, optional extra setup, configure the logger, then connect
	/// and execute. T holds the settings and L is the log; both need parameterless constructors
	/// because they are created here.
	/// </summary>
	public abstract class ProgramBase<T, L> : IProgram<T, L>
		where L : ILog, new()
		where T : new()
	{
		public T dbReadParams;
		public L log;

		public ProgramBase()
		{
			dbReadParams = new T();
			log = new L();
		}

		#region IProgram<T> methods

		public abstract T GetRegistryData(T item);

		public abstract void InitializeLogger(ref L item, T source);

		public abstract string getSqlServerName(T item);

		public abstract void Execute(T item, SqlConnection conn);

		#endregion IProgram<T> methods

		#region Runtime processing

		public int Run()
		{
			// Logging is enabled before the settings are read, so a failure while reading them can
			// still be written to the log.
			SetupLog(log);
			int? retCode;
			// Each step returns null on success or an error code; the first non-null code ends the
			// run and becomes the result.
			if ((retCode = GetRegistryData(dbReadParams, log)) != null)
				return (int)retCode;

			if ((retCode = OtherSetupLogic(dbReadParams)) != null)
				return (int)retCode;

			// The logger is set up from the settings only after they have been read. Steps before
			// this line log with the default-constructed logger.
			InitializeLogger(ref log, dbReadParams);
			if ((retCode = CreateDatabase(dbReadParams, log)) != null)
				return (int)retCode;
			else
				retCode = 0;

			// Reached only after CreateDatabase returned null. As written, CreateDatabase always
			// returns a value, so in practice the run ends at the return above.
			return (int)retCode;
		}

		private void SetupLog(L log)
		{
			log.EnableLog = true;
		}

		private int? GetRegistryData(T item, L log)
		{
			try
			{
				// The abstract overload may return a new instance instead of filling in the one
				// passed, so the field is reassigned from the result.
				item = GetRegistryData(item);
				dbReadParams = item;
			}
			catch (Exception ex)
			{
				log.WriteLog(ex.ToString());
				return DBdeltaException.ReturnErrorCode("Failed to read Registry parameters", (int)DBdeltaErrorCodes.ERRORG_SETUP);
			}
			return null;
		}

		public virtual string getConnectionString(T dbReadParams)
		{
			// Connects to master with Windows authentication and pooling off. The target database
			// is selected later by the script processing, not by this connection.
			return string.Format("data source={0};language=English;database='master';Pooling='false';integrated security=sspi;Connect Timeout=15", getSqlServerName(dbReadParams));
		}

		// Connect to SQL Server and execute the processing *************************
		private int? CreateDatabase(T dbReadParams, L log)
		{
			SqlConnection conn = null;
			try
			{
				// SET CONNECTION STRING *************************************
				string connectionString = getConnectionString(dbReadParams);

				// OPEN CONNECTION TO DATABASE **********************************
				conn = new SqlConnection(connectionString);
				// Open failures map to code 3. Errors from Execute are caught by the outer
				// handlers instead, where most of them map to the software-error code.
				try
				{
					conn.Open();
					log.WriteLog("Opening Connection - Success");
				}
				catch (ArgumentNullException ex) { log.WriteLog(ex.ToString()); return DBdeltaException.ReturnErrorCode("Connection Failure (see inner exception)", 3, ex); }
				catch (ArgumentException ex) { log.WriteLog(ex.ToString()); return DBdeltaException.ReturnErrorCode("Connection Failure (see inner exception)", 3, ex); }
				catch (FormatException ex) { log.WriteLog(ex.ToString()); return DBdeltaException.ReturnErrorCode("Connection Failure (see inner exception)", 3, ex); }
				catch (InvalidOperationException ex) { log.WriteLog(ex.ToString()); return DBdeltaException.ReturnErrorCode("Connection Failure (see inner exception)", 3, ex); }
				catch (SqlException ex) { log.WriteLog(ex.ToString()); return DBdeltaException.ReturnErrorCode("Connection Failure (see inner exception)", 3, ex); }
				catch (System.Configuration.ConfigurationException ex) { log.WriteLog(ex.ToString()); return DBdeltaException.ReturnErrorCode("Connection Failure (see inner exception)", 3, ex); }

				Execute(dbReadParams, conn);
			}
			catch (DBdeltaException cre)
			{
				// DBdeltaException already carries its own code, so it is passed through without
				// logging it again.
				return cre.ErrorNumber;
			}
			catch (ArgumentNullException ex) { log.WriteLog(ex.ToString()); return DBdeltaException.ReturnErrorCode("Other Unknown Error (see log file)", (int)DBdeltaErrorCodes.ERRORG_SOFTWAREERROR, ex); }
			catch (ArgumentException ex) { log.WriteLog(ex.ToString()); return DBdeltaException.ReturnErrorCode("Connection Failure (see inner exception)", 3, ex); }
			catch (FormatException ex) { log.WriteLog(ex.ToString()); return DBdeltaException.ReturnErrorCode("Other Unknown Error (see log file)", (int)DBdeltaErrorCodes.ERRORG_SOFTWAREERROR, ex); }
			catch (InvalidOperationException ex) { log.WriteLog(ex.ToString()); return DBdeltaException.ReturnErrorCode("Other Unknown Error (see log file)", (int)DBdeltaErrorCodes.ERRORG_SOFTWAREERROR, ex); }
			catch (SqlException ex) { log.WriteLog(ex.ToString()); return DBdeltaException.ReturnErrorCode("Other Unknown Error (see log file)", (int)DBdeltaErrorCodes.ERRORG_SOFTWAREERROR, ex); }
			catch (System.Configuration.ConfigurationException ex) { log.WriteLog(ex.ToString()); return DBdeltaException.ReturnErrorCode("Other Unknown Error (see log file)", (int)DBdeltaErrorCodes.ERRORG_SOFTWAREERROR, ex); }
			finally
			{
				try
				{
					// The connection is disposed only when it is not already closed. Close errors
					// are swallowed so that cleanup cannot replace the result that is being
					// returned.
					if ((conn != null) && (conn.State != System.Data.ConnectionState.Closed))
					{
						conn.Close();
						conn.Dispose();
					}
				}
				catch (SqlException e)
				{
					string ex1 = e.Message.ToString();
					/*does nothing*/
				}
			}
			// Only reached when Execute completes without throwing, because every catch above
			// returns.
			log.WriteLog("DB Delta Completed Successfully)");
			return 0;
		}

		#endregion Runtime processing

		#region Other Setup Logic
		public virtual int? OtherSetupLogic(T dbReadParams)
		{
			// Returning null means "no error, continue"; overrides return a code to stop the run
			// before the database step.
			return default(int?);
		}
		#endregion Other Setup Logic
	}
}
