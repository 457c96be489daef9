namespace DBCreateNT.Business.WIX
{
	using System;
    using System.Windows.Forms;

    using Obrefen.Installer.Platform.InfoLogging;

	/// <summary>
	/// Implements the database delta exception handling.
	/// </summary>
    [Serializable] 
    public class DBdeltaException : Exception
	{
		public int ErrorNumber;

		/// <summary>
		/// Describes whether an exception must be displayed as a message box or not.
		/// </summary>
		public static bool DisplayExceptions = false;

		/// <summary>
		/// Initializes an instance of a DBdeltaException with a description, error number, inner exception, and logger.
		/// </summary>
		/// <param name="pvDescription">A description of the exception.</param>
		/// <param name="pvErrorNumber">An error number.</param>
		/// <param name="pvInnerException">The nested exception within the one being created.</param>
		/// <param name="Logger">A logger to log the exception.</param>
        public DBdeltaException(string pvDescription, int pvErrorNumber, Exception pvInnerException, HTMLLogger Logger)
			: base(pvDescription, pvInnerException)
		{
			// When the static flag is on, a message box blocks the installer until the user closes
			// it.
			if (DisplayExceptions)
				MessageBox.Show(pvDescription);

			ErrorNumber = pvErrorNumber;
			// Every construction writes to the supplied logger, so a null logger makes the
			// constructor itself throw instead of producing this exception.
			Logger.OutputError("[IDBdeltaException]" + pvDescription);
		}

		/// <summary>
		/// Initializes an instance of a DBdeltaException with a description, error number, and logger.
		/// </summary>
		/// <param name="pvDescription">A description of the exception.</param>
		/// <param name="pvErrorNumber">An error number.</param>
		/// <param name="Logger">A logger to log the exception.</param>
        public DBdeltaException(string pvDescription, int pvErrorNumber, HTMLLogger Logger)
			: base(pvDescription)
		{
			if (DisplayExceptions)
				MessageBox.Show(pvDescription);

			// The error number travels with the exception so a caller can turn it into an
			// installer exit code.
			ErrorNumber = pvErrorNumber;
			Logger.OutputError("[IDBdeltaException]" + pvDescription);
		}

		/// <summary>
		/// Formats an error message and error code to be exited to WIX.
		/// </summary>
		/// <param name="pvMessage">An error message.</param>
		/// <param name="pvErrorCode">An error code.</param>
		/// <param name="Logger">A logger to log the return message.</param>
		/// <returns>An exit code to the WIX installer.</returns>
        public static int ReturnErrorCode(string pvMessage, int pvErrorCode, HTMLLogger Logger)
		{
			// The code is returned unchanged, so the value the installer sees is exactly what the
			// caller passed in.
			Logger.OutputError("ExitCode Returned:" + pvErrorCode);
			Logger.OutputError("Error Message:" + pvMessage);
			return pvErrorCode;
		}

		/// <summary>
		/// Formats an error message and error code to be exited to WIX.
		/// </summary>
		/// <param name="pvMessage">An error message.</param>
		/// <param name="pvErrorCode">An error code.</param>
		/// <param name="err">An exception.</param>
		/// <param name="Logger">A logger to log the return message.</param>
        public static int ReturnErrorCode(string pvMessage, int pvErrorCode, Exception err, HTMLLogger Logger)
		{
			// Only the inner message is logged, not its stack trace; a null exception throws here
			// before the exit code is logged.
			Logger.OutputError("Inner Exception:" + err.Message);
			return ReturnErrorCode(pvMessage, pvErrorCode, Logger);
		}
	}
}
