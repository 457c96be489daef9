using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Usage event records and their status.
    /// </summary>
    public interface IUsageStatusEventsDB
    {
        int AddEvent(string eventId, string name, string status);

        IDataReader GetUsageEventStatus(string eventId);

        IDataReader GetUsageEventStatus();

        /// <summary>
        /// The return value is the number of rows deleted.
        /// </summary>
        int DeleteOldEvents();
    }

    public interface IUsageStatusSettingsDB
    {
        bool UpdateValue(string name, string value);

        object GetValueByName(string name);
    }
}
