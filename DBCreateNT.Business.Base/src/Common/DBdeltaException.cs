using System;
using System.Diagnostics;

namespace DBCreateNT.Business.Common
{
    /// <summary>
    /// A database-creation failure carrying the exit code the run ends with.
    /// </summary>
    [Serializable]
    public class DBdeltaException : Exception
    {
        public int ErrorNumber;

        public DBdeltaException(string pvDescription, int pvErrorNumber)
            : base(pvDescription)
        {
            ErrorNumber = pvErrorNumber;
            Trace.WriteLine("[DBdeltaException]" + pvDescription);
        }

        public DBdeltaException(string pvDescription, int pvErrorNumber, Exception pvInnerException)
            : base(pvDescription, pvInnerException)
        {
            ErrorNumber = pvErrorNumber;
            Trace.WriteLine("[DBdeltaException]" + pvDescription);
        }

        public static int ReturnErrorCode(string pvMessage, int pvErrorCode)
        {
            Trace.WriteLine("ExitCode Returned:" + pvErrorCode);
            Trace.WriteLine("Error Message:" + pvMessage);
            return pvErrorCode;
        }

        public static int ReturnErrorCode(string pvMessage, int pvErrorCode, Exception err)
        {
            Trace.WriteLine("Inner Exception:" + err.Message);
            return ReturnErrorCode(pvMessage, pvErrorCode);
        }
    }
}
