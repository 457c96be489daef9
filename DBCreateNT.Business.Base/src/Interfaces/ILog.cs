using System;

namespace DBCreateNT.Interfaces
{
    /// <summary>
    /// The log a database-creation run writes to.
    /// </summary>
    public interface ILog
    {
        String LogFileName { get; set; }

        bool EnableLog { get; set; }

        void WriteLog(String message);

        void WriteLogWarning(String message);

        void WriteLogError(String message);
    }
}
